/*
 * Maps each part of a stability data model to a readable entity that locates it inside an archive,
 * so a reader can ask the factory for one part at a time. Parts stored as a single document get an
 * ArchiveReadable keyed by a fixed .json file name. Parts that can occur many times get an
 * ArchiveFolderReadable keyed by a folder name and typed as a sequence. Every method builds a new
 * object on each call and keeps no state, so calls can come in any order. Each location has to
 * agree with where ArchiveStorableFactory writes the same part.
 */
using System.Collections.Generic;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;

namespace Components.Persistence.Stability.Version2.Archive
{
    /// <summary>
    /// Overrides the factory methods of DataModelReadableFactory. A new persistable part needs an
    /// override here with a location that matches the writing side, so that what is written can be
    /// read back.
    /// </summary>
    internal class ArchiveReadableFactory : DataModelReadableFactory
    {
        /// <summary>
        /// This is a single-document part. The name is the same literal that ArchiveStorableFactory
        /// writes project info under, so the two must change together.
        /// </summary>
        public override ReadableEntity<PersistableProjectInfo> CreateProjectInfo()
        {
            return new ArchiveReadable<PersistableProjectInfo>("projectinfo.json");
        }

        /// <summary>
        /// Scenarios can be many, so the result type is a sequence and the readable gets a folder
        /// name rather than a file name. The writing side names entries through
        /// ArchiveFileEntry.ScenarioFile, so this literal and that constant have to agree on
        /// location.
        /// </summary>
        public override ReadableEntity<IEnumerable<PersistableScenario>> CreateScenarios()
        {
            return new ArchiveFolderReadable<PersistableScenario>("scenarios");
        }

        public override ReadableEntity<IEnumerable<PersistableGeometry>> CreateGeometry()
        {
            return new ArchiveFolderReadable<PersistableGeometry>("geometries");
        }

        public override ReadableEntity<IEnumerable<PersistableDecorations>> CreateDecorations()
        {
            return new ArchiveFolderReadable<PersistableDecorations>("decorations");
        }

        /// <summary>
        /// Soils are one collection object, not a sequence, so a single file is enough. The same
        /// pattern holds for soil visualizations, nail properties and soil correlations below.
        /// </summary>
        public override ReadableEntity<PersistableSoilCollection> CreateSoils()
        {
            return new ArchiveReadable<PersistableSoilCollection>("soils.json");
        }

        /// <summary>
        /// Soil layers, by contrast, are a sequence of collections, so they come from a folder even
        /// though soils come from one file.
        /// </summary>
        public override ReadableEntity<IEnumerable<PersistableSoilLayerCollection>> CreateSoilLayers() =>
            new ArchiveFolderReadable<PersistableSoilLayerCollection>("soillayers");

        public override ReadableEntity<PersistableSoilVisualizationCollection> CreateSoilVisualizations() =>
            new ArchiveReadable<PersistableSoilVisualizationCollection>("soilvisualizations.json");

        public override ReadableEntity<IEnumerable<PersistableWaternet>> CreateWaternets()
        {
            return new ArchiveFolderReadable<PersistableWaternet>("waternets");
        }

        public override ReadableEntity<IEnumerable<PersistableWaternetCreatorSettings>> CreateWaternetCreatorSettings() =>
            new ArchiveFolderReadable<PersistableWaternetCreatorSettings>("waternetcreatorsettings");

        public override ReadableEntity<IEnumerable<PersistableWaterMesh>> CreateWaterMeshes()
        {
            return new ArchiveFolderReadable<PersistableWaterMesh>("watermeshes");
        }

        public override ReadableEntity<IEnumerable<PersistableState>> CreateStates()
        {
            return new ArchiveFolderReadable<PersistableState>("states");
        }

        public override ReadableEntity<IEnumerable<PersistableStateCorrelationCollection>> CreateStateCorrelations() =>
            new ArchiveFolderReadable<PersistableStateCorrelationCollection>("statecorrelations");

        public override ReadableEntity<IEnumerable<PersistableLoads>> CreateLoads()
        {
            return new ArchiveFolderReadable<PersistableLoads>("loads");
        }

        public override ReadableEntity<IEnumerable<PersistableReinforcements>> CreateReinforcements()
        {
            return new ArchiveFolderReadable<PersistableReinforcements>("reinforcements");
        }

        public override ReadableEntity<PersistableNailPropertiesForSoilCollection> CreateNailPropertiesForSoils() =>
            new ArchiveReadable<PersistableNailPropertiesForSoilCollection>("nailpropertiesforsoils.json");

        public override ReadableEntity<PersistableSoilCorrelationCollection> CreateSoilCorrelations() =>
            new ArchiveReadable<PersistableSoilCorrelationCollection>("soilcorrelations.json");

        public override ReadableEntity<IEnumerable<PersistableCalculationSettings>> CreateCalculationSettings() =>
            new ArchiveFolderReadable<PersistableCalculationSettings>("calculationsettings");

        /// <summary>
        /// From here on, folder names come from ArchiveFileEntry directory constants instead of
        /// literals, one per analysis method and result kind. The names are therefore defined next
        /// to the file constants the writer uses.
        /// </summary>
        public override ReadableEntity<IEnumerable<PersistableBishopResult>> CreateBishopResults()
        {
            return new ArchiveFolderReadable<PersistableBishopResult>(ArchiveFileEntry.BishopResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableBishopReliabilityResult>> CreateBishopReliabilityResults()
        {
            return new ArchiveFolderReadable<PersistableBishopReliabilityResult>(ArchiveFileEntry.BishopReliabilityResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableUpliftVanReliabilityResult>> CreateUpliftVanReliabilityResults()
        {
            return new ArchiveFolderReadable<PersistableUpliftVanReliabilityResult>(ArchiveFileEntry.UpliftVanReliabilityResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableUpliftVanParticleSwarmReliabilityResult>> CreateUpliftVanParticleSwarmReliabilityResults()
        {
            return new ArchiveFolderReadable<PersistableUpliftVanParticleSwarmReliabilityResult>(ArchiveFileEntry.UpliftVanParticleSwarmReliabilityResultsDirectory);
        }

        /// <summary>
        /// Each result kind has its own directory constant and its own element type, so a reader
        /// asks for exactly one kind of result per call and no method mixes types.
        /// </summary>
        public override ReadableEntity<IEnumerable<PersistableUpliftVanParticleSwarmResult>> CreateUpliftVanParticleSwarmResults() =>
            new ArchiveFolderReadable<PersistableUpliftVanParticleSwarmResult>(ArchiveFileEntry.UpliftVanParticleSwarmResultsDirectory);

        public override ReadableEntity<IEnumerable<PersistableSpencerReliabilityResult>> CreateSpencerReliabilityResults()
        {
            return new ArchiveFolderReadable<PersistableSpencerReliabilityResult>(ArchiveFileEntry.SpencerReliabilityResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableSpencerGeneticResult>> CreateSpencerGeneticResults() =>
            new ArchiveFolderReadable<PersistableSpencerGeneticResult>(ArchiveFileEntry.SpencerGeneticResultsDirectory);

        public override ReadableEntity<IEnumerable<PersistableSpencerGeneticReliabilityResult>> CreateSpencerGeneticReliabilityResults()
        {
            return new ArchiveFolderReadable<PersistableSpencerGeneticReliabilityResult>(ArchiveFileEntry.SpencerGeneticReliabilityResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableBishopBruteForceReliabilityResult>> CreateBishopBruteForceReliabilityResults() =>
            new ArchiveFolderReadable<PersistableBishopBruteForceReliabilityResult>(ArchiveFileEntry.BishopBruteForceReliabilityResultsDirectory);

        public override ReadableEntity<IEnumerable<PersistableUpliftVanResult>> CreateUpliftVanResults()
        {
            return new ArchiveFolderReadable<PersistableUpliftVanResult>(ArchiveFileEntry.UpliftVanResultsDirectory);
        }

        public override ReadableEntity<IEnumerable<PersistableSpencerResult>> CreateSpencerResults() =>
            new ArchiveFolderReadable<PersistableSpencerResult>(ArchiveFileEntry.SpencerResultsDirectory);

        /// <summary>
        /// This is the last result folder. A new result kind needs both a directory constant here
        /// and a matching file constant on the writing side.
        /// </summary>
        public override ReadableEntity<IEnumerable<PersistableBishopBruteForceResult>> CreateBishopBruteForceResults() =>
            new ArchiveFolderReadable<PersistableBishopBruteForceResult>(ArchiveFileEntry.BishopBruteForceResultsDirectory);
    }
}
