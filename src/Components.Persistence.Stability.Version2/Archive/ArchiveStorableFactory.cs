/*
 * Turns each part of a stability data model into an ArchivePersistee. Each part is checked for
 * null, serialized to JSON text with Newtonsoft.Json, and paired with the name it is stored under
 * in the archive. DataModelStorableFactory declares one Create overload per part type, and the
 * override used is picked by the compile-time type of the argument. Single-collection parts use
 * fixed .json literals that mirror ArchiveReadableFactory, while repeating parts and all analysis
 * results use ArchiveFileEntry constants. Nothing is cached, so each call produces an independent
 * persistee.
 */
using System;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;
using Newtonsoft.Json;

namespace Components.Persistence.Stability.Version2.Archive
{
    /// <summary>
    /// Every override returns the base Persistee type, so callers see only that abstraction. The
    /// concrete object is also an IArchiveStorable carrying File and Data.
    /// </summary>
    internal class ArchiveStorableFactory : DataModelStorableFactory
    {
        public override Persistee Create(PersistableProjectInfo info)
        {
            // Fails fast with an ArgumentNullException for info, so a null part never reaches the
            // serializer and no persistee whose text is just null is produced.
            ArgumentNullException.ThrowIfNull(info, nameof(info));

            // A new JsonFileSettings instance is built on every call, so no settings object is
            // shared between overloads or threads. The name is the same literal
            // ArchiveReadableFactory reads project info from. Example: a project info object
            // becomes an ArchivePersistee with File projectinfo.json and Data holding its JSON
            // text.
            return new ArchivePersistee("projectinfo.json", JsonConvert.SerializeObject(info, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableScenario scenario)
        {
            ArgumentNullException.ThrowIfNull(scenario, nameof(scenario));

            // The name comes from ArchiveFileEntry.ScenarioFile, the same constant for every
            // scenario, so the returned persistee carries no per-scenario name. Two scenarios give
            // two persistees with equal File values.
            return new ArchivePersistee(ArchiveFileEntry.ScenarioFile, JsonConvert.SerializeObject(scenario, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableGeometry geometry)
        {
            ArgumentNullException.ThrowIfNull(geometry, nameof(geometry));

            return new ArchivePersistee(ArchiveFileEntry.GeometryFile, JsonConvert.SerializeObject(geometry, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableDecorations decorations)
        {
            ArgumentNullException.ThrowIfNull(decorations, nameof(decorations));

            return new ArchivePersistee(ArchiveFileEntry.DecorationsFile, JsonConvert.SerializeObject(decorations, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSoilCollection soils)
        {
            ArgumentNullException.ThrowIfNull(soils, nameof(soils));

            // Soils are one collection stored under a fixed literal that matches the single-file
            // readable for soils. Renaming it here requires the same change in
            // ArchiveReadableFactory.
            return new ArchivePersistee("soils.json", JsonConvert.SerializeObject(soils, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSoilLayerCollection soilLayers)
        {
            ArgumentNullException.ThrowIfNull(soilLayers, nameof(soilLayers));

            // Each call serializes one soil layer collection. That collection corresponds to a
            // single element of the sequence the reader returns from its soillayers folder.
            return new ArchivePersistee(ArchiveFileEntry.SoilLayersFile, JsonConvert.SerializeObject(soilLayers, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSoilVisualizationCollection soilVisualizationCollection)
        {
            ArgumentNullException.ThrowIfNull(soilVisualizationCollection, nameof(soilVisualizationCollection));

            // Visualizations, nail properties and soil correlations follow the soils pattern: one
            // object under one fixed .json name.
            return new ArchivePersistee("soilvisualizations.json", JsonConvert.SerializeObject(soilVisualizationCollection, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableWaternet waternet)
        {
            ArgumentNullException.ThrowIfNull(waternet, nameof(waternet));

            return new ArchivePersistee(ArchiveFileEntry.WaternetsFile, JsonConvert.SerializeObject(waternet, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableWaterMesh waterMesh)
        {
            ArgumentNullException.ThrowIfNull(waterMesh, nameof(waterMesh));

            return new ArchivePersistee(ArchiveFileEntry.WaterMeshesFile, JsonConvert.SerializeObject(waterMesh, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableWaternetCreatorSettings waternetCreatorSettings)
        {
            ArgumentNullException.ThrowIfNull(waternetCreatorSettings, nameof(waternetCreatorSettings));

            return new ArchivePersistee(ArchiveFileEntry.WaternetCreatorSettingsFile, JsonConvert.SerializeObject(waternetCreatorSettings, new JsonFileSettings()));
        }

        /// <summary>
        /// Like the other repeating parts, a state is serialized alone. A set of states is written
        /// by calling this overload once per state.
        /// </summary>
        public override Persistee Create(PersistableState state)
        {
            ArgumentNullException.ThrowIfNull(state, nameof(state));

            return new ArchivePersistee(ArchiveFileEntry.StatesFile, JsonConvert.SerializeObject(state, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableLoads loads)
        {
            ArgumentNullException.ThrowIfNull(loads, nameof(loads));

            return new ArchivePersistee(ArchiveFileEntry.LoadsFile, JsonConvert.SerializeObject(loads, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableNailPropertiesForSoilCollection nailPropertiesForSoils)
        {
            ArgumentNullException.ThrowIfNull(nailPropertiesForSoils, nameof(nailPropertiesForSoils));

            return new ArchivePersistee("nailpropertiesforsoils.json", JsonConvert.SerializeObject(nailPropertiesForSoils, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSoilCorrelationCollection soilCorrelations)
        {
            ArgumentNullException.ThrowIfNull(soilCorrelations, nameof(soilCorrelations));

            return new ArchivePersistee("soilcorrelations.json", JsonConvert.SerializeObject(soilCorrelations, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableStateCorrelationCollection stateCorrelations)
        {
            ArgumentNullException.ThrowIfNull(stateCorrelations, nameof(stateCorrelations));

            return new ArchivePersistee(ArchiveFileEntry.StateCorrelationsFile, JsonConvert.SerializeObject(stateCorrelations, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableReinforcements reinforcements)
        {
            ArgumentNullException.ThrowIfNull(reinforcements, nameof(reinforcements));

            return new ArchivePersistee(ArchiveFileEntry.ReinforcementsFile, JsonConvert.SerializeObject(reinforcements, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableCalculationSettings calculationSettings)
        {
            ArgumentNullException.ThrowIfNull(calculationSettings, nameof(calculationSettings));

            return new ArchivePersistee(ArchiveFileEntry.CalculationSettingsFile, JsonConvert.SerializeObject(calculationSettings, new JsonFileSettings()));
        }

        /// <summary>
        /// The result overloads share one shape: null check, serialize, then a name from an
        /// ArchiveFileEntry result-file constant. For example,
        /// Create((PersistableBishopResult)null) throws ArgumentNullException with parameter name
        /// result before any JSON is built.
        /// </summary>
        public override Persistee Create(PersistableBishopResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.BishopResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        /// <summary>
        /// The overload is chosen by the argument's compile-time type. A result held in a variable
        /// of a broader type does not bind to these overloads without a cast.
        /// </summary>
        public override Persistee Create(PersistableBishopReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.BishopReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableBishopBruteForceReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.BishopBruteForceReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableBishopBruteForceResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.BishopBruteForceResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableUpliftVanResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.UpliftVanResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableUpliftVanReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.UpliftVanReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableUpliftVanParticleSwarmResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.UpliftVanParticleSwarmResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableUpliftVanParticleSwarmReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.UpliftVanParticleSwarmReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSpencerResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.SpencerResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSpencerReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.SpencerReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        public override Persistee Create(PersistableSpencerGeneticResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.SpencerGeneticResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }

        /// <summary>
        /// This is the last result kind. Adding a new persistable part means an override here and a
        /// matching read method in ArchiveReadableFactory that uses the same location.
        /// </summary>
        public override Persistee Create(PersistableSpencerGeneticReliabilityResult result)
        {
            ArgumentNullException.ThrowIfNull(result, nameof(result));

            return new ArchivePersistee(ArchiveFileEntry.SpencerGeneticReliabilityResultFile, JsonConvert.SerializeObject(result, new JsonFileSettings()));
        }
    }
}
