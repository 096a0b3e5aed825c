/*
 * Copies stability calculation results from a Version1 project model into the Version2 temporary
 * model during file migration. MigrateResults passes the old and new result containers to nine
 * creators, one per result list: Bishop, Uplift-Van and Spencer, each in a plain, a
 * search-algorithm and a reliability form. Each creator skips a null list, builds every new result
 * with a fresh id from the IIdCreator, appends it to the matching new list and then links it to a
 * calculation. The link goes from the old result to the one old stage whose ResultId equals the
 * result's id, then through ScenarioMigrationMapping to the migrated calculation, whose ResultId
 * is set to the new id. The scenario mapping and the migrated scenarios and calculations must
 * therefore exist before this runs. Shared helpers rebuild slices and contributions, and they
 * return null when given a null collection.
 */
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Class which is used to create new results model from the old model.
    /// </summary>
    static class ResultsMigrator
    {
        /// <summary>
        /// Migrates old data model to new data model.
        /// </summary>
        /// <param name="legacyDataModel">
        /// The <see cref="Version1.Data.PersistableDataModel"/> of the old project file.
        /// </param>
        /// <param name="temporaryPersistableDataModel">
        /// The <see cref="TemporaryPersistableDataModel"/> to which the new nodes need to be added.
        /// </param>
        /// <param name="idCreator">
        /// The <see cref="IIdCreator"/> that is used to generate new ids.
        /// </param>
        /// <param name="scenarioMigrationMapping">
        /// The <see cref="ScenarioMigrationMapping"/> that contains State Point id mappings.
        /// </param>
        public static void MigrateResults(Version1.Data.PersistableDataModel legacyDataModel,
                                          TemporaryPersistableDataModel temporaryPersistableDataModel,
                                          IIdCreator idCreator,
                                          ScenarioMigrationMapping scenarioMigrationMapping)
        {
            var oldAssessmentResults = legacyDataModel.AssessmentResults;
            // The new container is read before the null check, and every creator adds to its lists
            // without checking them. The new model must therefore already hold non-null result
            // lists whenever the old model has results of that type.
            var newAssessmentResults = temporaryPersistableDataModel.AssessmentResults;

            // A project without any results leaves the new model untouched. No ids are requested
            // and no calculation gets a ResultId.
            if (oldAssessmentResults == null)
            {
                return;
            }

            // The creators run in this fixed order, which is also the order in which idCreator is
            // asked for new ids. Each one checks only its own list, so a null list for one type
            // does not stop the others from migrating.
            CreateBishopResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateBishopBruteForceResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateBishopReliabilityResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateUpliftVanResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateUpliftVanParticleSwarmResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateUpliftVanReliabilityResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateSpencerResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateSpencerGeneticResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
            CreateSpencerReliabilityResults(legacyDataModel, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping, oldAssessmentResults, newAssessmentResults);
        }

        /// <summary>
        /// Migrates Spencer reliability results. Their contributions refer to state points and to
        /// the stage that produced them, so the owning stage is resolved before the new result is
        /// built. Its id is the key into both StageMigrationMappings and StageToCalculationMapping.
        /// </summary>
        private static void CreateSpencerReliabilityResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                            TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                            IIdCreator idCreator,
                                                            ScenarioMigrationMapping scenarioMigrationMapping,
                                                            Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                            TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.SpencerReliabilityResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.SpencerReliabilityResults)
            {
                // Single throws when no stage, or more than one stage, carries this result id.
                // Each old result must therefore belong to exactly one stage.
                var oldStage = legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id);
                // Probability, reliability index and convergence flag are copied unchanged. Soil
                // ids are kept as they are. State point and state line point ids are translated
                // through the stage's mappings, and every stage contribution is pointed at the
                // calculation the stage was migrated to. Null contribution lists stay null.
                var newResult = new PersistableSpencerReliabilityResult
                {
                    Id = idCreator.Create(),
                    FailureProbability = oldResult.FailureProbability,
                    ReliabilityIndex = oldResult.ReliabilityIndex,
                    Converged = oldResult.Converged,
                    SoilContributions = CreateSoilContributions(oldResult.SoilContributions),
                    StatePointContributions = CreateStatePointContributions(oldResult.StatePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    StateLinePointContributions = CreateStateLinePointContributions(oldResult.StateLinePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    CalculationContributions = CreateCalculationContributions(oldResult.StageContributions, scenarioMigrationMapping.StageToCalculationMapping[oldStage.Id]),
                    SlipPlane = MigrationHelpers.CreatePoints(oldResult.SlipPlane)
                };
                // The result is stored before its id is assigned to a calculation. The new list
                // keeps the same order as the old one.
                newAssessmentResults.SpencerReliabilityResults.Add(newResult);
                // Reuses the stage found above. The calculation that receives the id is therefore
                // the same one that the calculation contributions refer to.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, oldStage);
            }
        }

        /// <summary>
        /// Migrates Spencer genetic results by copying the factor of safety and rebuilding the
        /// points, Spencer slices and slip plane. The stage mapping is not needed for the content,
        /// only for finding the calculation that receives the new id.
        /// </summary>
        private static void CreateSpencerGeneticResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                        TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                        IIdCreator idCreator,
                                                        ScenarioMigrationMapping scenarioMigrationMapping,
                                                        Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                        TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.SpencerGeneticResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.SpencerGeneticResults)
            {
                // A fresh id is taken for every result, so the new id never depends on the old
                // one.
                var newResult = new PersistableSpencerGeneticResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSpencerSlices(oldResult.Slices),
                    SlipPlane = MigrationHelpers.CreatePoints(oldResult.SlipPlane)
                };
                newAssessmentResults.SpencerGeneticResults.Add(newResult);
                // The owning stage is the one whose ResultId equals the old result id. Single
                // needs exactly one such stage and throws otherwise.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Follows the same pattern as the genetic variant. Spencer results keep Spencer slices,
        /// which add left and right interslice forces to the common slice fields.
        /// </summary>
        private static void CreateSpencerResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                 TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                 IIdCreator idCreator,
                                                 ScenarioMigrationMapping scenarioMigrationMapping,
                                                 Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                 TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.SpencerResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.SpencerResults)
            {
                // Points and slip plane are converted by MigrationHelpers.CreatePoints. The slices
                // go through CreateSpencerSlices, not the common slice mapping.
                var newResult = new PersistableSpencerResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSpencerSlices(oldResult.Slices),
                    SlipPlane = MigrationHelpers.CreatePoints(oldResult.SlipPlane)
                };
                newAssessmentResults.SpencerResults.Add(newResult);
                // Links the new id to the calculation migrated from the stage that owned the old
                // result. If two results map to the same calculation, the one processed later
                // overwrites the earlier ResultId.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Migrates Uplift-Van reliability results in the same way as the Spencer reliability ones.
        /// Instead of a slip plane it copies the two circle centres and the tangent line. No points
        /// or slices are kept for this type.
        /// </summary>
        private static void CreateUpliftVanReliabilityResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                              TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                              IIdCreator idCreator,
                                                              ScenarioMigrationMapping scenarioMigrationMapping,
                                                              Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                              TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.UpliftVanReliabilityResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.UpliftVanReliabilityResults)
            {
                // The stage is needed before the result is built, because its id selects the state
                // point mappings and the target calculation.
                var oldStage = legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id);
                // Both centres are converted with MigrationHelpers.CreatePoint. TangentLine is
                // assigned directly from the old result without any conversion.
                var newResult = new PersistableUpliftVanReliabilityResult
                {
                    Id = idCreator.Create(),
                    FailureProbability = oldResult.FailureProbability,
                    ReliabilityIndex = oldResult.ReliabilityIndex,
                    Converged = oldResult.Converged,
                    SoilContributions = CreateSoilContributions(oldResult.SoilContributions),
                    StatePointContributions = CreateStatePointContributions(oldResult.StatePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    StateLinePointContributions = CreateStateLinePointContributions(oldResult.StateLinePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    CalculationContributions = CreateCalculationContributions(oldResult.StageContributions, scenarioMigrationMapping.StageToCalculationMapping[oldStage.Id]),
                    LeftCenter = MigrationHelpers.CreatePoint(oldResult.LeftCenter),
                    RightCenter = MigrationHelpers.CreatePoint(oldResult.RightCenter),
                    TangentLine = oldResult.TangentLine
                };
                newAssessmentResults.UpliftVanReliabilityResults.Add(newResult);
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, oldStage);
            }
        }

        /// <summary>
        /// Migrates Uplift-Van particle swarm results. They use the common slice mapping and copy
        /// both centres and the tangent line like the plain Uplift-Van result.
        /// </summary>
        private static void CreateUpliftVanParticleSwarmResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                                TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                                IIdCreator idCreator,
                                                                ScenarioMigrationMapping scenarioMigrationMapping,
                                                                Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                                TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.UpliftVanParticleSwarmResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.UpliftVanParticleSwarmResults)
            {
                // Factor of safety, points and slices are migrated the same way as for plain
                // Uplift-Van results. Only the target type and list differ.
                var newResult = new PersistableUpliftVanParticleSwarmResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSlices(oldResult.Slices),
                    LeftCenter = MigrationHelpers.CreatePoint(oldResult.LeftCenter),
                    RightCenter = MigrationHelpers.CreatePoint(oldResult.RightCenter),
                    TangentLine = oldResult.TangentLine
                };
                newAssessmentResults.UpliftVanParticleSwarmResults.Add(newResult);
                // The stage is looked up by ResultId and must be unique. Its migrated calculation
                // receives the new id.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Migrates plain Uplift-Van results: factor of safety, points, common slices, two centres
        /// and the tangent line.
        /// </summary>
        private static void CreateUpliftVanResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                   TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                   IIdCreator idCreator,
                                                   ScenarioMigrationMapping scenarioMigrationMapping,
                                                   Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                   TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.UpliftVanResults == null)
            {
                return;
            }

            
            // Each old result is converted, stored and linked in one pass. A stage lookup failure
            // for one result stops the whole migration.
            foreach (Version1.Data.PersistableUpliftVanResult oldResult in oldAssessmentResults.UpliftVanResults)
            {
                var newResult = new PersistableUpliftVanResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSlices(oldResult.Slices),
                    LeftCenter = MigrationHelpers.CreatePoint(oldResult.LeftCenter),
                    RightCenter = MigrationHelpers.CreatePoint(oldResult.RightCenter),
                    TangentLine = oldResult.TangentLine
                };
                newAssessmentResults.UpliftVanResults.Add(newResult);
                // Sets the new id on the calculation migrated from the stage that produced this
                // old result.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Migrates Bishop reliability results with the same contribution handling as the other
        /// reliability types. The slip surface is a single circle converted by
        /// MigrationHelpers.CreateCircle.
        /// </summary>
        private static void CreateBishopReliabilityResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                           TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                           IIdCreator idCreator,
                                                           ScenarioMigrationMapping scenarioMigrationMapping,
                                                           Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                           TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.BishopReliabilityResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.BishopReliabilityResults)
            {
                // The owning stage keys three lookups: the state point mappings, the
                // stage-to-calculation mapping, and the result id assignment below.
                var oldStage = legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id);
                // The contributions follow the same rules as for Spencer and Uplift-Van
                // reliability results. Only the geometry field differs.
                var newResult = new PersistableBishopReliabilityResult
                {
                    Id = idCreator.Create(),
                    FailureProbability = oldResult.FailureProbability,
                    ReliabilityIndex = oldResult.ReliabilityIndex,
                    Converged = oldResult.Converged,
                    SoilContributions = CreateSoilContributions(oldResult.SoilContributions),
                    StatePointContributions = CreateStatePointContributions(oldResult.StatePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    StateLinePointContributions = CreateStateLinePointContributions(oldResult.StateLinePointContributions, scenarioMigrationMapping.StageMigrationMappings[oldStage.Id]),
                    CalculationContributions = CreateCalculationContributions(oldResult.StageContributions, scenarioMigrationMapping.StageToCalculationMapping[oldStage.Id]),
                    Circle = MigrationHelpers.CreateCircle(oldResult.Circle)
                };
                newAssessmentResults.BishopReliabilityResults.Add(newResult);
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, oldStage);
            }
        }

        /// <summary>
        /// Migrates Bishop brute force results by copying the factor of safety and rebuilding the
        /// points, common slices and circle.
        /// </summary>
        private static void CreateBishopBruteForceResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                          TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                          IIdCreator idCreator,
                                                          ScenarioMigrationMapping scenarioMigrationMapping,
                                                          Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                          TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.BishopBruteForceResults == null)
            {
                return;
            }

            
            foreach (var oldResult in oldAssessmentResults.BishopBruteForceResults)
            {
                var newResult = new PersistableBishopBruteForceResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSlices(oldResult.Slices),
                    Circle = MigrationHelpers.CreateCircle(oldResult.Circle)
                };
                newAssessmentResults.BishopBruteForceResults.Add(newResult);
                // Exactly one old stage must carry this result id. Its migrated calculation
                // receives the new id.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Migrates plain Bishop results. It has the same content as the brute force variant but
        /// goes into the BishopResults list.
        /// </summary>
        private static void CreateBishopResults(Version1.Data.PersistableDataModel legacyDataModel,
                                                TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                IIdCreator idCreator,
                                                ScenarioMigrationMapping scenarioMigrationMapping,
                                                Version1.Data.PersistableAssessmentResults oldAssessmentResults,
                                                TemporaryPersistableAssessmentResults newAssessmentResults)
        {
            if (oldAssessmentResults.BishopResults == null)
            {
                return;
            }

            foreach (var oldResult in oldAssessmentResults.BishopResults)
            {
                var newResult = new PersistableBishopResult
                {
                    Id = idCreator.Create(),
                    FactorOfSafety = oldResult.FactorOfSafety,
                    Points = MigrationHelpers.CreatePoints(oldResult.Points),
                    Slices = CreateSlices(oldResult.Slices),
                    Circle = MigrationHelpers.CreateCircle(oldResult.Circle)
                };
                newAssessmentResults.BishopResults.Add(newResult);
                // The calculation migrated from the owning stage gets this result's new id as its
                // ResultId.
                AssignResultId(temporaryPersistableDataModel, scenarioMigrationMapping, newResult.Id, legacyDataModel.Stages.Single(s => s.ResultId == oldResult.Id));
            }
        }

        /// <summary>
        /// Rebuilds state point contributions for one stage. Each old state point id is replaced by
        /// the id of the state point created for it during scenario migration.
        /// </summary>
        private static IEnumerable<PersistableStatePointContribution> CreateStatePointContributions(IEnumerable<Version1.Data.PersistableStatePointContribution> statePointContributions,
                                                                                                    IEnumerable<StageMigrationMapping> stageMigrationMappings)
        {
            // Merges the state point mappings of all the stage's migration mappings into one
            // lookup. ToDictionary throws if the same old id appears in more than one mapping. The
            // lookup is built even when there are no contributions.
            var statePointsMapping = stageMigrationMappings
                                     .SelectMany(smm => smm.StatePointMapping)
                                     .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            // Example: with mappings {A→X} and {B→Y}, a contribution for state point B gets
            // StatePointId Y. An old id that is in no mapping makes the indexer throw. A null
            // input returns null, and the results are collected into an array at once.
            return statePointContributions?.Select(spc => new PersistableStatePointContribution
            {
                Property = spc.Property,
                Alpha = spc.Alpha,
                UncorrelatedAlpha = spc.UncorrelatedAlpha,
                Value = spc.Value,
                StatePointId = statePointsMapping[spc.StatePointId]
            }).ToArray();
        }

        /// <summary>
        /// Rebuilds state line point contributions for one stage. Old state line point ids are
        /// translated to new ids the same way as state point ids.
        /// </summary>
        private static IEnumerable<PersistableStateLinePointContribution> CreateStateLinePointContributions(IEnumerable<Version1.Data.PersistableStateLinePointContribution> stateLinePointContributions,
                                                                                                            IEnumerable<StageMigrationMapping> stageMigrationMappings)
        {
            // Built exactly like the lookup in CreateStatePointContributions, including the
            // exception when an old id appears in more than one mapping.
            var statePointsMapping = stageMigrationMappings
                                     .SelectMany(smm => smm.StatePointMapping)
                                     .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            // State line point ids are looked up in the same state point mapping. Each
            // StateLinePointId must appear there as a key, or the indexer throws.
            return stateLinePointContributions?.Select(spc => new PersistableStateLinePointContribution
            {
                Property = spc.Property,
                Alpha = spc.Alpha,
                UncorrelatedAlpha = spc.UncorrelatedAlpha,
                Value = spc.Value,
                StateLinePointId = statePointsMapping[spc.StateLinePointId]
            }).ToArray();
        }

        /// <summary>
        /// Turns old stage contributions into calculation contributions. A stage becomes a single
        /// calculation, so one calculation id stands in for the old stage reference.
        /// </summary>
        private static IEnumerable<PersistableCalculationContribution> CreateCalculationContributions(IEnumerable<Version1.Data.PersistableStageContribution> stageContributions,
                                                                                                      string newCalculationId)
        {
            // Every contribution gets the same calculation id. For example, three old
            // contributions become three entries whose CalculationId is the stage's migrated
            // calculation, each with its own property, alpha, uncorrelated alpha and value. A null
            // input gives null.
            return stageContributions?.Select(s => new PersistableCalculationContribution
            {
                Property = s.Property,
                Alpha = s.Alpha,
                UncorrelatedAlpha = s.UncorrelatedAlpha,
                Value = s.Value,
                CalculationId = newCalculationId
            })
                                      .ToArray();
        }

        /// <summary>
        /// Copies soil contributions one to one, keeping SoilId unchanged. No mapping is applied,
        /// so soil ids are the same in both models.
        /// </summary>
        private static IEnumerable<PersistableSoilContribution> CreateSoilContributions(IEnumerable<Version1.Data.PersistableSoilContribution> soilContributions)
        {
            // Returns null for a null input; otherwise the copies are collected into an array.
            return soilContributions?.Select(sc => new PersistableSoilContribution
            {
                Property = sc.Property,
                Alpha = sc.Alpha,
                UncorrelatedAlpha = sc.UncorrelatedAlpha,
                Value = sc.Value,
                SoilId = sc.SoilId
            }).ToArray();
        }

        /// <summary>
        /// Writes a new result id onto the calculation that the old stage was migrated to. This is
        /// how each migrated calculation is linked to its result.
        /// </summary>
        private static void AssignResultId(TemporaryPersistableDataModel temporaryPersistableDataModel,
                                           ScenarioMigrationMapping scenarioMigrationMapping,
                                           string newResultId,
                                           Version1.Data.PersistableStage oldStage)
        {
            // The mapping is keyed by the old stage id, and the value is the id of the calculation
            // created from that stage.
            var migratedCalculationId = scenarioMigrationMapping.StageToCalculationMapping[oldStage.Id];
            // Searches the calculations of every scenario together, so a calculation is found
            // whichever scenario holds it. Single throws unless exactly one calculation has the
            // id. Assigning ResultId overwrites any earlier value.
            temporaryPersistableDataModel.Scenarios
                                         .SelectMany(s => s.Calculations)
                                         .Single(c => c.Id == migratedCalculationId).ResultId = newResultId;
        }

        /// <summary>
        /// Maps common slices field by field and converts the four corners with
        /// MigrationHelpers.CreatePoint. Old ShearStress is stored as OutputShearStress.
        /// </summary>
        private static IEnumerable<PersistableSlice> CreateSlices(IEnumerable<Version1.Data.PersistableSlice> slices)
        {
            // The result is a lazy Select with no ToArray. Slices and their corner points are only
            // built when the sequence is enumerated, and built again on each enumeration. A null
            // input returns null.
            return slices?.Select(s => new PersistableSlice
            {
                ArcLength = s.ArcLength,
                BottomAngle = s.BottomAngle,
                BottomLeft = MigrationHelpers.CreatePoint(s.BottomLeft),
                BottomRight = MigrationHelpers.CreatePoint(s.BottomRight),
                TopLeft = MigrationHelpers.CreatePoint(s.TopLeft),
                TopRight = MigrationHelpers.CreatePoint(s.TopRight),
                CohesionInput = s.CohesionInput,
                DegreeOfConsolidationLoadPorePressure = s.DegreeOfConsolidationLoadPorePressure,
                DegreeOfConsolidationPorePressure = s.DegreeOfConsolidationPorePressure,
                EffectiveStress = s.EffectiveStress,
                HorizontalPorePressure = s.HorizontalPorePressure,
                HorizontalSoilQuakeStress = s.HorizontalSoilQuakeStress,
                HydrostaticPorePressure = s.HydrostaticPorePressure,
                Label = s.Label,
                LoadStress = s.LoadStress,
                MInput = s.MInput,
                NormalStress = s.NormalStress,
                Ocr = s.Ocr,
                PhiInput = s.PhiInput,
                PiezometricPorePressure = s.PiezometricPorePressure,
                Pop = s.Pop,
                OutputShearStress = s.ShearStress,
                SInput = s.SInput,
                SurfacePorePressure = s.SurfacePorePressure,
                TopAngle = s.TopAngle,
                TotalPorePressure = s.TotalPorePressure,
                TotalStress = s.TotalStress,
                VerticalPorePressure = s.VerticalPorePressure,
                VerticalSoilQuakeStress = s.VerticalSoilQuakeStress,
                WaterQuakeStress = s.WaterQuakeStress,
                Weight = s.Weight,
                Width = s.Width,
                YieldStress = s.YieldStress,
                CohesionOutput = s.CohesionOutput,
                DilatancyInput = s.DilatancyInput,
                PhiOutput = s.PhiOutput,
                SuOutput = s.SuOutput,
                UpliftFactor = s.UpliftFactor,
                ShearStrengthModelType = s.ShearStrengthModelType
            });
        }

        /// <summary>
        /// Maps Spencer slices with the same fields as CreateSlices, including the ShearStress to
        /// OutputShearStress rename. It also copies the left and right interslice force, its
        /// vertical position and its angle.
        /// </summary>
        private static IEnumerable<PersistableSpencerSlice> CreateSpencerSlices(IEnumerable<Version1.Data.PersistableSpencerSlice> slices)
        {
            // Like CreateSlices, this returns a lazy sequence that is rebuilt on each enumeration,
            // and returns null when given null.
            return slices?.Select(s => new PersistableSpencerSlice
            {
                ArcLength = s.ArcLength,
                BottomAngle = s.BottomAngle,
                BottomLeft = MigrationHelpers.CreatePoint(s.BottomLeft),
                BottomRight = MigrationHelpers.CreatePoint(s.BottomRight),
                TopLeft = MigrationHelpers.CreatePoint(s.TopLeft),
                TopRight = MigrationHelpers.CreatePoint(s.TopRight),
                CohesionInput = s.CohesionInput,
                DegreeOfConsolidationLoadPorePressure = s.DegreeOfConsolidationLoadPorePressure,
                DegreeOfConsolidationPorePressure = s.DegreeOfConsolidationPorePressure,
                EffectiveStress = s.EffectiveStress,
                HorizontalPorePressure = s.HorizontalPorePressure,
                HorizontalSoilQuakeStress = s.HorizontalSoilQuakeStress,
                HydrostaticPorePressure = s.HydrostaticPorePressure,
                Label = s.Label,
                LoadStress = s.LoadStress,
                MInput = s.MInput,
                NormalStress = s.NormalStress,
                Ocr = s.Ocr,
                PhiInput = s.PhiInput,
                PiezometricPorePressure = s.PiezometricPorePressure,
                Pop = s.Pop,
                OutputShearStress = s.ShearStress,
                SInput = s.SInput,
                SurfacePorePressure = s.SurfacePorePressure,
                TopAngle = s.TopAngle,
                TotalPorePressure = s.TotalPorePressure,
                TotalStress = s.TotalStress,
                VerticalPorePressure = s.VerticalPorePressure,
                VerticalSoilQuakeStress = s.VerticalSoilQuakeStress,
                WaterQuakeStress = s.WaterQuakeStress,
                Weight = s.Weight,
                Width = s.Width,
                YieldStress = s.YieldStress,
                CohesionOutput = s.CohesionOutput,
                DilatancyInput = s.DilatancyInput,
                PhiOutput = s.PhiOutput,
                SuOutput = s.SuOutput,
                UpliftFactor = s.UpliftFactor,
                ShearStrengthModelType = s.ShearStrengthModelType,
                LeftForce = s.LeftForce,
                LeftForceY = s.LeftForceY,
                LeftForceAngle = s.LeftForceAngle,
                RightForce = s.RightForce,
                RightForceY = s.RightForceY,
                RightForceAngle = s.RightForceAngle
            });
        }
    }
}
