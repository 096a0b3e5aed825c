/*
 * Migrates a whole Version1 data model to Version2. Project-wide data (info, soils, nail
 * properties, soil correlations and visualizations) is converted straight into a temporary model.
 * Scenarios and then results are migrated with one shared ID creator and one shared scenario
 * mapping, which carries any IDs recorded in the first step into the second. Finally every
 * temporary collection is placed into a new PersistableDataModel.
 */
using Components.Persistence.Stability.Version2.Archive;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence.Archive;


namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;
    public static class Version1To2Migrator
    {
        /// <summary>
        /// A null model fails with NullReferenceException on the first property read.
        /// </summary>
        public static PersistableDataModel Migrate(Version1.PersistableDataModel modelToMigrate)
        {
            // The initializer overrides the defaults of the five project-wide properties; every
            // other collection keeps its empty default until the steps below add to it.
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel
            {
                Info = ProjectInfoMigrator.MigrateProjectInfo(modelToMigrate.Info),
                Soils = SoilMigrator.MigrateSoils(modelToMigrate.Soils),
                NailPropertiesForSoils = NailPropertiesForSoilMigrator.MigrateNailPropertiesForSoils(modelToMigrate.NailPropertiesForSoils),
                SoilCorrelations = SoilCorrelationMigrator.MigrateSoilCorrelations(modelToMigrate.SoilCorrelations),
                SoilVisualizations = SoilVisualizationMigrator.MigrateSoilVisualizations(modelToMigrate.SoilVisualizations)
            };

            // A single IdCreator serves every step, so all new IDs in the migrated model come from
            // one source.
            IIdCreator idCreator = new IdCreator();
            ScenarioMigrationMapping scenarioMigrationMapping = new ScenarioMigrationMapping();
            // Order matters here. CopyScenarios runs first, and the same ScenarioMigrationMapping
            // object then goes to MigrateResults, so entries recorded while copying scenarios are
            // visible when results are migrated.
            ScenariosMigrator.CopyScenarios(modelToMigrate, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping);
            ResultsMigrator.MigrateResults(modelToMigrate, temporaryPersistableDataModel, idCreator, scenarioMigrationMapping);

            // Lists are handed over by reference, not copied, so the returned model shares them
            // with the temporary one. The temporary results are mapped onto
            // PersistableAssessmentResults one list at a time, and any list without an assignment
            // below is dropped.
            return new PersistableDataModel
            {
                Info = temporaryPersistableDataModel.Info,
                Scenarios = temporaryPersistableDataModel.Scenarios,
                Geometry = temporaryPersistableDataModel.Geometry,
                Decorations = temporaryPersistableDataModel.Decorations,
                Soils = temporaryPersistableDataModel.Soils,
                SoilLayers = temporaryPersistableDataModel.SoilLayers,
                Waternets = temporaryPersistableDataModel.Waternets,
                WaternetCreatorSettings = temporaryPersistableDataModel.WaternetCreatorSettings,
                States = temporaryPersistableDataModel.States,
                Loads = temporaryPersistableDataModel.Loads,
                Reinforcements = temporaryPersistableDataModel.Reinforcements,
                NailPropertiesForSoils = temporaryPersistableDataModel.NailPropertiesForSoils,
                SoilCorrelations = temporaryPersistableDataModel.SoilCorrelations,
                StateCorrelations = temporaryPersistableDataModel.StateCorrelations,
                CalculationSettings = temporaryPersistableDataModel.CalculationSettings,
                SoilVisualizations = temporaryPersistableDataModel.SoilVisualizations,
                AssessmentResults = new PersistableAssessmentResults
                {
                    BishopResults = temporaryPersistableDataModel.AssessmentResults.BishopResults,
                    BishopReliabilityResults = temporaryPersistableDataModel.AssessmentResults.BishopReliabilityResults,
                    BishopBruteForceResults = temporaryPersistableDataModel.AssessmentResults.BishopBruteForceResults,
                    BishopBruteForceReliabilityResults = temporaryPersistableDataModel.AssessmentResults.BishopBruteForceReliabilityResults,
                    SpencerResults = temporaryPersistableDataModel.AssessmentResults.SpencerResults,
                    SpencerReliabilityResults = temporaryPersistableDataModel.AssessmentResults.SpencerReliabilityResults,
                    SpencerGeneticResults = temporaryPersistableDataModel.AssessmentResults.SpencerGeneticResults,
                    SpencerGeneticReliabilityResults = temporaryPersistableDataModel.AssessmentResults.SpencerGeneticReliabilityResults,
                    UpliftVanResults = temporaryPersistableDataModel.AssessmentResults.UpliftVanResults,
                    UpliftVanReliabilityResults = temporaryPersistableDataModel.AssessmentResults.UpliftVanReliabilityResults,
                    UpliftVanParticleSwarmResults = temporaryPersistableDataModel.AssessmentResults.UpliftVanParticleSwarmResults,
                    UpliftVanParticleSwarmReliabilityResults = temporaryPersistableDataModel.AssessmentResults.UpliftVanParticleSwarmReliabilityResults
                }
            };
        }
    }
}
