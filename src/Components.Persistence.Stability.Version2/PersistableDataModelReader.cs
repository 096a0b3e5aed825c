/*
 * Builds a whole PersistableDataModel from one Source. For each part the factory supplies a
 * readable entity, the source reads into it, and the object the entity then holds goes into the
 * model. The seventeen top-level parts and then the twelve assessment result kinds are read one
 * after another in the order written. The results are grouped into a PersistableAssessmentResults
 * that is created whether or not the source holds any of them.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Reads a <see cref="PersistableDataModel"/> from a source, part by part; a part that the source lacks stays <c>null</c>.
    /// </summary>
    internal class PersistableDataModelReader : Reader<PersistableDataModel>
    {
        /// <summary>
        /// Supplies the readable entity for each part; Read asks it once per part.
        /// </summary>
        private readonly DataModelReadableFactory factory;

        /// <summary>
        /// The source goes to the base Reader, and Read&lt;T&gt; reaches it through Source.
        /// </summary>
        public PersistableDataModelReader(Source source, DataModelReadableFactory factory) : base(source)
        {
            this.factory = factory;
        }

        /// <summary>
        /// Object initializer assignments run in the order written, so parts are read from the
        /// source in that order; adding a part takes both a factory method and a matching line
        /// here.
        /// </summary>
        public override PersistableDataModel Read()
        {
            return new PersistableDataModel
            {
                Info = Read(factory.CreateProjectInfo()),
                Scenarios = Read(factory.CreateScenarios()),
                Geometry = Read(factory.CreateGeometry()),
                Decorations = Read(factory.CreateDecorations()),
                Soils = Read(factory.CreateSoils()),
                SoilLayers = Read(factory.CreateSoilLayers()),
                Waternets = Read(factory.CreateWaternets()),
                WaternetCreatorSettings = Read(factory.CreateWaternetCreatorSettings()),
                WaterMeshes = Read(factory.CreateWaterMeshes()),
                States = Read(factory.CreateStates()),
                Loads = Read(factory.CreateLoads()),
                Reinforcements = Read(factory.CreateReinforcements()),
                NailPropertiesForSoils = Read(factory.CreateNailPropertiesForSoils()),
                SoilCorrelations = Read(factory.CreateSoilCorrelations()),
                StateCorrelations = Read(factory.CreateStateCorrelations()),
                CalculationSettings = Read(factory.CreateCalculationSettings()),
                SoilVisualizations = Read(factory.CreateSoilVisualizations()),
                AssessmentResults = new PersistableAssessmentResults
                {
                    BishopResults = Read(factory.CreateBishopResults()),
                    BishopReliabilityResults = Read(factory.CreateBishopReliabilityResults()),
                    BishopBruteForceResults = Read(factory.CreateBishopBruteForceResults()),
                    BishopBruteForceReliabilityResults = Read(factory.CreateBishopBruteForceReliabilityResults()),
                    SpencerResults = Read(factory.CreateSpencerResults()),
                    SpencerReliabilityResults = Read(factory.CreateSpencerReliabilityResults()),
                    SpencerGeneticResults = Read(factory.CreateSpencerGeneticResults()),
                    SpencerGeneticReliabilityResults = Read(factory.CreateSpencerGeneticReliabilityResults()),
                    UpliftVanResults = Read(factory.CreateUpliftVanResults()),
                    UpliftVanReliabilityResults = Read(factory.CreateUpliftVanReliabilityResults()),
                    UpliftVanParticleSwarmResults = Read(factory.CreateUpliftVanParticleSwarmResults()),
                    UpliftVanParticleSwarmReliabilityResults = Read(factory.CreateUpliftVanParticleSwarmReliabilityResults())
                }
            };
        }

        /// <summary>
        /// Hands the entity to the source and returns whatever the entity holds afterwards; T comes
        /// from the entity type, which fixes the type of each model property it fills.
        /// </summary>
        private T Read<T>(ReadableEntity<T> entity)
        {
            Source.Read(entity);
            return entity.Object;
        }
    }
}
