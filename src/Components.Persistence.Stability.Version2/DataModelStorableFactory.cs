/*
 * Declares one abstract Create overload for each kind of persistable object, each turning a data
 * model object into a persistee for storage. The iterator calls it once per element of the
 * collection sections and once for each single-object section. The compiler picks the overload
 * from the static type of the argument.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Each parameter type appears in exactly one overload, so every Create call in the iterator
    /// binds to a single overload.
    /// </summary>
    internal abstract class DataModelStorableFactory
    {
        public abstract Persistee Create(PersistableProjectInfo info);

        public abstract Persistee Create(PersistableScenario scenario);

        public abstract Persistee Create(PersistableGeometry geometry);

        public abstract Persistee Create(PersistableDecorations decorations);

        /// <summary>
        /// Receives the whole soils collection in one call, because the iterator treats soils as a
        /// single object.
        /// </summary>
        public abstract Persistee Create(PersistableSoilCollection soils);

        /// <summary>
        /// Receives one element of the SoilLayers sequence, which is itself a collection, not the
        /// whole sequence.
        /// </summary>
        public abstract Persistee Create(PersistableSoilLayerCollection soilLayers);

        public abstract Persistee Create(PersistableSoilVisualizationCollection soilVisualizationCollection);

        public abstract Persistee Create(PersistableWaternet waternet);

        public abstract Persistee Create(PersistableWaterMesh waterMesh);

        public abstract Persistee Create(PersistableWaternetCreatorSettings waternetCreatorSettings);

        public abstract Persistee Create(PersistableState state);

        public abstract Persistee Create(PersistableLoads loads);

        public abstract Persistee Create(PersistableNailPropertiesForSoilCollection nailPropertiesForSoils);

        public abstract Persistee Create(PersistableSoilCorrelationCollection soilCorrelations);

        public abstract Persistee Create(PersistableStateCorrelationCollection stateCorrelations);

        public abstract Persistee Create(PersistableReinforcements reinforcements);

        public abstract Persistee Create(PersistableCalculationSettings calculationSettings);

        /// <summary>
        /// Result overloads receive one result at a time, taken from the assessment results lists.
        /// </summary>
        public abstract Persistee Create(PersistableBishopResult result);

        public abstract Persistee Create(PersistableBishopReliabilityResult result);

        public abstract Persistee Create(PersistableBishopBruteForceReliabilityResult result);

        public abstract Persistee Create(PersistableBishopBruteForceResult result);

        public abstract Persistee Create(PersistableUpliftVanResult result);

        public abstract Persistee Create(PersistableUpliftVanReliabilityResult result);

        public abstract Persistee Create(PersistableUpliftVanParticleSwarmResult result);

        public abstract Persistee Create(PersistableUpliftVanParticleSwarmReliabilityResult result);

        public abstract Persistee Create(PersistableSpencerResult result);

        public abstract Persistee Create(PersistableSpencerReliabilityResult result);

        public abstract Persistee Create(PersistableSpencerGeneticResult result);

        public abstract Persistee Create(PersistableSpencerGeneticReliabilityResult result);
    }
}
