/*
 * Flattens a persistable data model into a single pull-based stream of persistees, one per stored
 * object, for a caller that calls Next repeatedly. The constructor keeps a storable factory and
 * the data model and prepares one lazy enumerator over a fixed sequence of sections. That sequence
 * starts with project info, runs through scenarios, soils, geometry, water, states, loads and
 * settings, and ends with the assessment results. Each section method reads its data model
 * property only when iteration reaches it, and passes each element to the matching factory Create
 * overload. The sections are chained with LINQ Union, so a persistee equal to one already produced
 * is skipped, and Next returns null once the sequence is used up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Each instance walks the data model once. After the end, every further Next call returns null
    /// again, because MoveNext on the finished enumerator keeps returning false.
    /// </summary>
    internal class DataModelIterator : Persistees
    {
        /// <summary>
        /// Created once in the constructor and advanced only by Next; it is the only iteration
        /// state carried between calls.
        /// </summary>
        private readonly IEnumerator<Persistee> dataModelIterator;

        /// <summary>
        /// Both arguments are required and either being null throws ArgumentNullException; the data
        /// model's contents are not read here.
        /// </summary>
        public DataModelIterator(DataModelStorableFactory factory, PersistableDataModel dataModel)
        {
            Factory = factory ?? throw new ArgumentNullException(nameof(factory));
            DataModel = dataModel ?? throw new ArgumentNullException(nameof(dataModel));
            // GetEnumerator only sets up the deferred Union chain. No section method body runs and
            // no factory call is made until the first Next.
            dataModelIterator = IterateToNext().GetEnumerator();
        }

        public override Persistee Next()
        {
            // Each call yields one persistee, and null marks the end, so a caller loops until it
            // sees null. Example: a model with only Info and two scenarios set yields the info
            // persistee, scenario 1 and scenario 2, then null, provided the factory returns three
            // unequal persistees.
            return dataModelIterator.MoveNext() ? dataModelIterator.Current : null;
        }

        private DataModelStorableFactory Factory { get; }
        private PersistableDataModel DataModel { get; }

        private IEnumerable<Persistee> IterateToNext()
        {
            // The section order here is the emission order, and reordering the chain changes the
            // order in which persistees reach the caller. Union yields the first sequence and then
            // each later one, dropping any element that equals, under the default equality
            // comparer for Persistee, one already yielded; it keeps a set of the yielded items for
            // that check.
            return IterateInfo().Union(IterateStages())
                                .Union(IterateSoils())
                                .Union(IterateSoilLayers())
                                .Union(IterateSoilVisualizations())
                                .Union(IterateGeometry())
                                .Union(IterateDecorations())
                                .Union(IterateWaternets())
                                .Union(IterateWaternetCreatorSettings())
                                .Union(IterateWaterMeshes())
                                .Union(IterateStates())
                                .Union(IterateLoads())
                                .Union(IterateReinforcements())
                                .Union(IterateNailPropertiesForSoils())
                                .Union(IterateSoilCorrelations())
                                .Union(IterateCalculationSettings())
                                .Union(IterateStateCorrelations())
                                .Union(IterateResults());
        }

        private IEnumerable<Persistee> IterateResults()
        {
            // Results are emitted in this fixed order, which differs from the order of the method
            // declarations below. First come Bishop, Bishop brute force, Uplift-Van, Uplift-Van
            // particle swarm and its reliability variant, Spencer and Spencer genetic; the
            // remaining reliability results follow.
            return IterateBishopResults().Union(IterateBishopBruteForceResults())
                                         .Union(IterateUpliftVanResults())
                                         .Union(IterateUpliftVanParticleSwarmResults())
                                         .Union(IterateUpliftVanParticleSwarmReliabilityResults())
                                         .Union(IterateSpencerResults())
                                         .Union(IterateSpencerGeneticAlgorithmResults())
                                         .Union(IterateBishopReliabilityResults())
                                         .Union(IterateBishopBruteForceReliabilityResults())
                                         .Union(IterateUpliftVanReliabilityResults())
                                         .Union(IterateSpencerReliabilityResults())
                                         .Union(IterateSpencerGeneticReliabilityResults());
        }

        private IEnumerable<Persistee> IterateBishopResults()
        {
            // AssessmentResults may be null. The null-conditional read then gives null and the
            // section yields nothing, the same as a null result list. Every result method below
            // follows this pattern.
            IEnumerable<PersistableBishopResult> results = DataModel.AssessmentResults?.BishopResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableBishopResult result in results)
            {
                // The static type of the loop variable selects the PersistableBishopResult
                // overload of Create at compile time; null entries in the list are passed on
                // unchanged.
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateBishopReliabilityResults()
        {
            IEnumerable<PersistableBishopReliabilityResult> results = DataModel.AssessmentResults?.BishopReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableBishopReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateBishopBruteForceReliabilityResults()
        {
            IEnumerable<PersistableBishopBruteForceReliabilityResult> results = DataModel.AssessmentResults?.BishopBruteForceReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableBishopBruteForceReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateBishopBruteForceResults()
        {
            IEnumerable<PersistableBishopBruteForceResult> results = DataModel.AssessmentResults?.BishopBruteForceResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableBishopBruteForceResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateUpliftVanResults()
        {
            IEnumerable<PersistableUpliftVanResult> results = DataModel.AssessmentResults?.UpliftVanResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableUpliftVanResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateUpliftVanReliabilityResults()
        {
            IEnumerable<PersistableUpliftVanReliabilityResult> results = DataModel.AssessmentResults?.UpliftVanReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableUpliftVanReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateUpliftVanParticleSwarmResults()
        {
            IEnumerable<PersistableUpliftVanParticleSwarmResult> results = DataModel.AssessmentResults?.UpliftVanParticleSwarmResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableUpliftVanParticleSwarmResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateUpliftVanParticleSwarmReliabilityResults()
        {
            IEnumerable<PersistableUpliftVanParticleSwarmReliabilityResult> results = DataModel.AssessmentResults?.UpliftVanParticleSwarmReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableUpliftVanParticleSwarmReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateSpencerResults()
        {
            IEnumerable<PersistableSpencerResult> results = DataModel.AssessmentResults?.SpencerResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableSpencerResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateSpencerReliabilityResults()
        {
            IEnumerable<PersistableSpencerReliabilityResult> results = DataModel.AssessmentResults?.SpencerReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableSpencerReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateSpencerGeneticReliabilityResults()
        {
            IEnumerable<PersistableSpencerGeneticReliabilityResult> results = DataModel.AssessmentResults?.SpencerGeneticReliabilityResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableSpencerGeneticReliabilityResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateSpencerGeneticAlgorithmResults()
        {
            // Despite the longer method name, this section is the SpencerGeneticResults list and
            // feeds the PersistableSpencerGeneticResult overload.
            IEnumerable<PersistableSpencerGeneticResult> results = DataModel.AssessmentResults?.SpencerGeneticResults;

            if (results == null)
            {
                yield break;
            }

            foreach (PersistableSpencerGeneticResult result in results)
            {
                yield return Factory.Create(result);
            }
        }

        private IEnumerable<Persistee> IterateCalculationSettings()
        {
            // Collection sections use the same guard without the AssessmentResults step. A null
            // collection yields nothing, and so does an empty one.
            if (DataModel.CalculationSettings == null) yield break;

            foreach (PersistableCalculationSettings persistableCalculationSettings in DataModel.CalculationSettings)
            {
                yield return Factory.Create(persistableCalculationSettings);
            }
        }

        private IEnumerable<Persistee> IterateNailPropertiesForSoils()
        {
            // Single-object sections like this yield at most one persistee, created from the whole
            // collection object rather than from each element.
            if (DataModel.NailPropertiesForSoils != null)
            {
                yield return Factory.Create(DataModel.NailPropertiesForSoils);
            }
        }

        private IEnumerable<Persistee> IterateSoilCorrelations()
        {
            if (DataModel.SoilCorrelations != null)
            {
                yield return Factory.Create(DataModel.SoilCorrelations);
            }
        }

        private IEnumerable<Persistee> IterateReinforcements()
        {
            if (DataModel.Reinforcements == null) yield break;

            foreach (PersistableReinforcements persistableReinforcements in DataModel.Reinforcements)
            {
                yield return Factory.Create(persistableReinforcements);
            }
        }

        private IEnumerable<Persistee> IterateLoads()
        {
            if (DataModel.Loads == null) yield break;

            foreach (PersistableLoads persistableLoads in DataModel.Loads)
            {
                yield return Factory.Create(persistableLoads);
            }
        }

        private IEnumerable<Persistee> IterateStates()
        {
            if (DataModel.States == null) yield break;

            foreach (PersistableState persistableState in DataModel.States)
            {
                yield return Factory.Create(persistableState);
            }
        }

        /// <summary>
        /// Although declared next to States, this section is emitted after calculation settings in
        /// the chain, just before the results.
        /// </summary>
        private IEnumerable<Persistee> IterateStateCorrelations()
        {
            if (DataModel.StateCorrelations == null) yield break;

            foreach (PersistableStateCorrelationCollection persistableStateCorrelationCollection in DataModel.StateCorrelations)
            {
                yield return Factory.Create(persistableStateCorrelationCollection);
            }
        }

        private IEnumerable<Persistee> IterateWaternetCreatorSettings()
        {
            if (DataModel.WaternetCreatorSettings == null) yield break;

            foreach (PersistableWaternetCreatorSettings persistableWaternetCreatorSettings in DataModel.WaternetCreatorSettings)
            {
                yield return Factory.Create(persistableWaternetCreatorSettings);
            }
        }

        private IEnumerable<Persistee> IterateWaternets()
        {
            if (DataModel.Waternets == null) yield break;

            foreach (PersistableWaternet persistableWaternet in DataModel.Waternets)
            {
                yield return Factory.Create(persistableWaternet);
            }
        }

        private IEnumerable<Persistee> IterateWaterMeshes()
        {
            if (DataModel.WaterMeshes == null) yield break;

            foreach (PersistableWaterMesh persistableWaterMesh in DataModel.WaterMeshes)
            {
                yield return Factory.Create(persistableWaterMesh);
            }
        }

        private IEnumerable<Persistee> IterateDecorations()
        {
            if (DataModel.Decorations == null) yield break;

            foreach (PersistableDecorations persistableDecorations in DataModel.Decorations)
            {
                yield return Factory.Create(persistableDecorations);
            }
        }

        private IEnumerable<Persistee> IterateGeometry()
        {
            if (DataModel.Geometry == null) yield break;

            foreach (PersistableGeometry persistableGeometry in DataModel.Geometry)
            {
                yield return Factory.Create(persistableGeometry);
            }
        }

        private IEnumerable<Persistee> IterateSoilLayers()
        {
            if (DataModel.SoilLayers == null) yield break;

            // Each element is itself a soil layer collection, so one persistee covers one
            // collection, not one layer.
            foreach (PersistableSoilLayerCollection persistableSoilLayerCollection in DataModel.SoilLayers)
            {
                yield return Factory.Create(persistableSoilLayerCollection);
            }
        }

        private IEnumerable<Persistee> IterateSoilVisualizations()
        {
            // Behaves like the Soils section, yielding one persistee or none, written with an
            // early yield break instead of an if block.
            if (DataModel.SoilVisualizations == null) yield break;

            yield return Factory.Create(DataModel.SoilVisualizations);
        }

        private IEnumerable<Persistee> IterateSoils()
        {
            if (DataModel.Soils != null)
            {
                yield return Factory.Create(DataModel.Soils);
            }
        }

        private IEnumerable<Persistee> IterateStages()
        {
            // The scenarios form the stages section; each scenario becomes one persistee.
            if (DataModel.Scenarios == null) yield break;

            foreach (PersistableScenario persistableScenario in DataModel.Scenarios)
            {
                yield return Factory.Create(persistableScenario);
            }
        }

        private IEnumerable<Persistee> IterateInfo()
        {
            // Project info is the first persistee in the stream, emitted at most once.
            if (DataModel.Info != null)
            {
                yield return Factory.Create(DataModel.Info);
            }
        }
    }
}
