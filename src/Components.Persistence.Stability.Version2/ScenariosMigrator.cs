/*
 * Every stage copy gets fresh ids from idCreator and its own StageMigrationMapping, and all its
 * parts are migrated anew, so n old stages produce n(n+1)/2 stage copies, e.g. 1 + 2 + 3 = 6 for
 * three stages. New scenarios, stages and parts go into the temporary model.
 * ScenarioMigrationMapping records, per old stage id, the new calculation id and the mappings of
 * that scenario's stage copies.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    /// <summary>
    /// Turns each stage of the old model into a scenario that holds a copy of that stage and of the stages before it,
    /// and one calculation with the stage's calculation settings.
    /// </summary>
    internal static class ScenariosMigrator
    {
        /// <summary>
        /// Adds one scenario per old stage, in stage order; a null stage list adds nothing and
        /// leaves both mappings untouched.
        /// </summary>
        public static void CopyScenarios(Version1.PersistableDataModel modelToMigrate,
                                         TemporaryPersistableDataModel temporaryPersistableDataModel,
                                         IIdCreator idCreator,
                                         ScenarioMigrationMapping scenarioMigrationMapping)
        {
            if (modelToMigrate.Stages == null)
            {
                return;
            }

            // Grows by one stage per pass and is never cleared, which is why each scenario repeats
            // all earlier stages: stages A, B, C yield scenarios holding [A], [A, B] and [A, B,
            // C].
            var stagesSoFar = new List<Version1.PersistableStage>();
            foreach (Version1.PersistableStage oldStage in modelToMigrate.Stages)
            {
                stagesSoFar.Add(oldStage);
                var scenario = new PersistableScenario
                {
                    Id = idCreator.Create(),
                    Label = oldStage.Label,
                    Notes = oldStage.Notes
                };

                // Holds one mapping per copied stage, in the order of scenario.Stages; the Select
                // below fills it.
                var stageMigrationMappings = new List<StageMigrationMapping>();
                // ToArray runs the Select at once, so the mapping list is complete before it is
                // stored at the end of the pass; a lazy sequence would leave it empty and would
                // migrate the stages again on each enumeration.
                scenario.Stages = stagesSoFar.Select(s =>
                {
                    var stageMigrationMapping = new StageMigrationMapping();
                    stageMigrationMappings.Add(stageMigrationMapping);
                    return CopyStage(modelToMigrate, s, temporaryPersistableDataModel, idCreator, stageMigrationMapping);
                }).ToArray();

                // Only the current old stage's calculation settings are migrated, so earlier
                // stages in the scenario bring no calculation of their own.
                var calculation = new PersistableCalculation
                {
                    Id = idCreator.Create(),
                    Label = oldStage.Label,
                    Notes = oldStage.Notes,
                    CalculationSettingsId = CalculationSettingsMigrator.MigrateCalculationSettings(
                        Find(modelToMigrate.CalculationSettings, cs => cs.Id, oldStage.CalculationSettingsId), temporaryPersistableDataModel, idCreator)
                };
                scenario.Calculations = new[] { calculation };

                temporaryPersistableDataModel.Scenarios.Add(scenario);
                // Both entries are keyed by the old stage id, which maps to this scenario's
                // calculation and to the mappings of all its stage copies.
                scenarioMigrationMapping.StageToCalculationMapping[oldStage.Id] = calculation.Id;
                scenarioMigrationMapping.StageMigrationMappings[oldStage.Id] = stageMigrationMappings;
            }
        }

        /// <summary>
        /// Migrates each part the old stage refers to, found by its reference id, into the
        /// temporary model; the id translations of this copy collect in the given mapping, which
        /// the reinforcements migrator does not receive.
        /// </summary>
        private static PersistableStage CopyStage(Version1.PersistableDataModel model,
                                                  Version1.PersistableStage oldStage,
                                                  TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                  IIdCreator idCreator,
                                                  StageMigrationMapping stageMigrationMapping)
        {
            // The geometry goes first, as it fills the layer mapping; the state goes before the state correlations,
            // as it fills the state point mapping.
            return new PersistableStage
            {
                Id = idCreator.Create(),
                Label = oldStage.Label,
                Notes = oldStage.Notes,
                GeometryId = GeometryMigrator.MigrateGeometry(Find(model.Geometry, p => p.Id, oldStage.GeometryId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                SoilLayersId = SoilLayersMigrator.MigrateSoilLayers(Find(model.SoilLayers, p => p.Id, oldStage.SoilLayersId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                DecorationsId = DecorationsMigrator.MigrateDecorations(Find(model.Decorations, p => p.Id, oldStage.DecorationsId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                WaternetId = WaternetMigrator.MigrateWaternet(Find(model.Waternets, p => p.Id, oldStage.WaternetId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                WaternetCreatorSettingsId = WaternetCreatorSettingsMigrator.MigrateWaternetCreatorSettings(Find(model.WaternetCreatorSettings, p => p.Id, oldStage.WaternetCreatorSettingsId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                StateId = StateMigrator.MigrateState(Find(model.States, p => p.Id, oldStage.StateId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                StateCorrelationsId = StateCorrelationsMigrator.MigrateStateCorrelations(Find(model.StateCorrelations, p => p.Id, oldStage.StateCorrelationsId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                LoadsId = LoadsMigrator.MigrateLoads(Find(model.Loads, p => p.Id, oldStage.LoadsId), temporaryPersistableDataModel, idCreator, stageMigrationMapping),
                ReinforcementsId = ReinforcementsMigrator.MigrateReinforcements(Find(model.Reinforcements, p => p.Id, oldStage.ReinforcementsId), temporaryPersistableDataModel, idCreator)
            };
        }

        /// <summary>
        /// Returns null for a null id or a null collection, otherwise the first part whose id is
        /// ordinally equal, or null if no part matches; with parts "1", "2", "2" and id "2" it
        /// returns the first "2".
        /// </summary>
        private static T Find<T>(IEnumerable<T> parts, Func<T, string> getId, string id) where T : class
        {
            return id == null ? null : parts?.FirstOrDefault(p => getId(p) == id);
        }
    }
}
