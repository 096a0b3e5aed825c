/*
 * Declares the read-side counterpart to the storable factory: one abstract method per data model
 * section, each returning a readable entity typed to that section's content. Sections that the
 * iterator writes as a single object are typed as one object. These are project info, soils, soil
 * visualizations, nail properties and soil correlations. All other sections are typed as an
 * enumerable of elements. Subclasses supply the reading itself; no base behaviour or call order is
 * defined here.
 */
using System.Collections.Generic;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// A new data model section needs a method here to match the Create overload and the iterator
    /// section that write it.
    /// </summary>
    internal abstract class DataModelReadableFactory
    {
        public abstract ReadableEntity<PersistableProjectInfo> CreateProjectInfo();

        /// <summary>
        /// Read as an enumerable, matching the iterator, which writes one persistee per scenario.
        /// </summary>
        public abstract ReadableEntity<IEnumerable<PersistableScenario>> CreateScenarios();

        public abstract ReadableEntity<IEnumerable<PersistableGeometry>> CreateGeometry();

        public abstract ReadableEntity<IEnumerable<PersistableDecorations>> CreateDecorations();

        public abstract ReadableEntity<PersistableSoilCollection> CreateSoils();

        public abstract ReadableEntity<IEnumerable<PersistableSoilLayerCollection>> CreateSoilLayers();

        /// <summary>
        /// Typed as one collection object because the iterator writes soil visualizations as a
        /// single persistee.
        /// </summary>
        public abstract ReadableEntity<PersistableSoilVisualizationCollection> CreateSoilVisualizations();

        public abstract ReadableEntity<IEnumerable<PersistableWaternet>> CreateWaternets();

        public abstract ReadableEntity<IEnumerable<PersistableWaternetCreatorSettings>> CreateWaternetCreatorSettings();

        public abstract ReadableEntity<IEnumerable<PersistableWaterMesh>> CreateWaterMeshes();

        public abstract ReadableEntity<IEnumerable<PersistableState>> CreateStates();

        public abstract ReadableEntity<IEnumerable<PersistableStateCorrelationCollection>> CreateStateCorrelations();

        public abstract ReadableEntity<IEnumerable<PersistableLoads>> CreateLoads();

        public abstract ReadableEntity<IEnumerable<PersistableReinforcements>> CreateReinforcements();

        public abstract ReadableEntity<PersistableNailPropertiesForSoilCollection> CreateNailPropertiesForSoils();

        public abstract ReadableEntity<PersistableSoilCorrelationCollection> CreateSoilCorrelations();

        public abstract ReadableEntity<IEnumerable<PersistableCalculationSettings>> CreateCalculationSettings();

        /// <summary>
        /// Each result method covers one result list of the assessment results, and each list gets
        /// its own readable entity.
        /// </summary>
        public abstract ReadableEntity<IEnumerable<PersistableBishopResult>> CreateBishopResults();

        public abstract ReadableEntity<IEnumerable<PersistableBishopReliabilityResult>> CreateBishopReliabilityResults();

        public abstract ReadableEntity<IEnumerable<PersistableBishopBruteForceResult>> CreateBishopBruteForceResults();

        public abstract ReadableEntity<IEnumerable<PersistableBishopBruteForceReliabilityResult>> CreateBishopBruteForceReliabilityResults();

        public abstract ReadableEntity<IEnumerable<PersistableUpliftVanResult>> CreateUpliftVanResults();

        public abstract ReadableEntity<IEnumerable<PersistableUpliftVanReliabilityResult>> CreateUpliftVanReliabilityResults();

        public abstract ReadableEntity<IEnumerable<PersistableUpliftVanParticleSwarmReliabilityResult>> CreateUpliftVanParticleSwarmReliabilityResults();

        public abstract ReadableEntity<IEnumerable<PersistableUpliftVanParticleSwarmResult>> CreateUpliftVanParticleSwarmResults();

        public abstract ReadableEntity<IEnumerable<PersistableSpencerResult>> CreateSpencerResults();

        public abstract ReadableEntity<IEnumerable<PersistableSpencerReliabilityResult>> CreateSpencerReliabilityResults();

        public abstract ReadableEntity<IEnumerable<PersistableSpencerGeneticResult>> CreateSpencerGeneticResults();

        public abstract ReadableEntity<IEnumerable<PersistableSpencerGeneticReliabilityResult>> CreateSpencerGeneticReliabilityResults();
    }
}
