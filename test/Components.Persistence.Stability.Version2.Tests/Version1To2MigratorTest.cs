/*
 * Checks Version1To2Migrator against the example's Version 1 sample model, and
 * MigrationHelpers.FetchShearStrengthModelType against fixed cases. The sample is deserialized
 * with JsonFileSettings and migrated in one call. The tests then follow ids through the Version 2
 * model: stages to geometries, soil layers, states and state correlations, calculations to results
 * and settings, and contributions to state points, soils and calculations.
 */
using System.IO;
using System.Linq;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using Newtonsoft.Json;
using NUnit.Framework;

namespace Components.Persistence.Stability.Version2.Tests
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    [TestFixture]
    public class Version1To2MigratorTest
    {
        /// <summary>
        /// Reads the example's Version 1 model: two stages sharing a geometry, soil layers and a waternet; the second
        /// stage adds a state with a state point, a state correlation, loads, nails and a reliability result.
        /// </summary>
        private static Version1.PersistableDataModel ReadSampleModel()
        {
            string json = File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "model-v1.json"));
            // JsonFileSettings is used so the sample is read with the same serializer settings as
            // a real file.
            return JsonConvert.DeserializeObject<Version1.PersistableDataModel>(json, new JsonFileSettings());
        }

        [Test]
        public void Migrate_TwoStages_EachStageBecomesAScenarioWithCopiesOfItsStagesAndACalculationWithItsResult()
        {
            PersistableDataModel model = Version1To2Migrator.Migrate(ReadSampleModel());

            PersistableScenario[] scenarios = model.Scenarios.ToArray();
            // Each Version 1 stage becomes a scenario whose stages copy that stage and every stage
            // before it. Scenario one holds "Daily", and scenario two holds "Daily" then "High
            // water with traffic".
            Assert.AreEqual(2, scenarios.Length);
            CollectionAssert.AreEqual(new[] { "Daily" }, scenarios[0].Stages.Select(s => s.Label));
            PersistableStage[] stages = scenarios[1].Stages.ToArray();
            CollectionAssert.AreEqual(new[] { "Daily", "High water with traffic" }, stages.Select(s => s.Label));

            string[] firstLayerIds = model.Geometry.Single(g => g.Id == stages[0].GeometryId).Layers.Select(l => l.Id).ToArray();
            string[] secondLayerIds = model.Geometry.Single(g => g.Id == stages[1].GeometryId).Layers.Select(l => l.Id).ToArray();
            // The sample's two stages share one geometry, yet each migrated stage gets its own,
            // giving 1 + 2 = 3 geometries. The two stages of the second scenario share no layer
            // id.
            Assert.AreEqual(3, model.Geometry.Count());
            CollectionAssert.IsEmpty(firstLayerIds.Intersect(secondLayerIds));
            PersistableSoilLayerCollection soilLayers = model.SoilLayers.Single(sl => sl.Id == stages[1].SoilLayersId);
            // The copied stage's soil layers refer to its own geometry's new layer ids, in the
            // same order.
            CollectionAssert.AreEqual(secondLayerIds, soilLayers.SoilLayers.Select(sl => sl.LayerId));
            CollectionAssert.AreEqual(new[] { "soil1", "soil2" }, soilLayers.SoilLayers.Select(sl => sl.SoilId));

            PersistableStatePoint statePoint = model.States.Single(s => s.Id == stages[1].StateId).StatePoints.Single();
            // The state point is moved onto the first new layer id. The state correlation lists
            // the migrated state point id, as the StatePointMapping lookup in
            // StateCorrelationsMigrator produces.
            Assert.AreEqual(secondLayerIds[0], statePoint.LayerId);
            CollectionAssert.AreEqual(new[] { statePoint.Id },
                                      model.StateCorrelations.Single(sc => sc.Id == stages[1].StateCorrelationsId).StateCorrelations.Single().CorrelatedStatePointIds);
            Assert.IsNull(stages[0].StateId, "A part that the stage does not name migrates to null.");
            Assert.IsNull(stages[0].LoadsId);

            PersistableCalculation calculation = scenarios[1].Calculations.Single();
            PersistableBishopReliabilityResult result = model.AssessmentResults.BishopReliabilityResults.Single();
            // The reliability result is linked by id to the second scenario's calculation, and its
            // contributions are rewritten to the new state point and calculation ids.
            Assert.AreEqual(result.Id, calculation.ResultId);
            Assert.AreEqual(statePoint.Id, result.StatePointContributions.Single().StatePointId);
            Assert.AreEqual(calculation.Id, result.CalculationContributions.Single().CalculationId);
            Assert.AreEqual(0.05, model.CalculationSettings.Single(cs => cs.Id == calculation.CalculationSettingsId).ModelFactorStandardDeviation);
            // The first scenario's calculation points at the single Bishop result.
            Assert.AreEqual(model.AssessmentResults.BishopResults.Single().Id, scenarios[0].Calculations.Single().ResultId);

            CollectionAssert.AreEqual(new[] { "soil1", "soil2" }, model.Soils.Soils.Select(s => s.Id));
            // The soil types come through FetchShearStrengthModelType: the first soil is expected
            // as C2MethodTestWithCTest and the second keeps ModifiedC2MethodWithCTest.
            CollectionAssert.AreEqual(new[] { PersistableShearStrengthModelType.C2MethodTestWithCTest, PersistableShearStrengthModelType.ModifiedC2MethodWithCTest },
                                      model.Soils.Soils.Select(s => s.ShearStrengthModelTypeAbovePhreaticLevel));
            Assert.AreEqual(5.0, model.Soils.Soils.First().CohesionStochasticParameter.Mean);
            Assert.AreEqual("soil1", result.SoilContributions.Single().SoilId);
            Assert.AreEqual("soil1", model.NailPropertiesForSoils.NailPropertiesForSoils[0].SoilId);
            CollectionAssert.AreEqual(new[] { "soil1", "soil2" }, model.SoilCorrelations.SoilCorrelations.Single().CorrelatedSoilIds);
            // unchecked lets the ARGB value above int.MaxValue compare as the negative int that
            // ToArgb returns.
            Assert.AreEqual(unchecked((int) 0xFF8B5A2B), model.SoilVisualizations.SoilVisualizations.First().Color.ToArgb());
            Assert.AreEqual("Dike section 12", model.Info.Project);
        }

        [Test]
        public void Migrate_Nails_GetUniqueKeysAndKeepTheirOwnStressFlags()
        {
            PersistableDataModel model = Version1To2Migrator.Migrate(ReadSampleModel());

            PersistableNail[] nails = model.Reinforcements.Single().Nails.ToArray();
            // Nail keys are expected as 1 and 2 in order, so the migrated nails have distinct
            // keys.
            CollectionAssert.AreEqual(new[] { 1, 2 }, nails.Select(n => n.Key));
            // Each nail keeps its own UseShearStress and UseLateralStress values; the two nails
            // differ, so one shared flag would fail here.
            CollectionAssert.AreEqual(new[] { true, false }, nails.Select(n => n.UseShearStress));
            CollectionAssert.AreEqual(new[] { false, true }, nails.Select(n => n.UseLateralStress));
        }

        /// <summary>
        /// Only ModifiedC2MethodWithCTest with a dilatancy different from its friction angle
        /// becomes C2MethodTestWithCTest. With 30 and 0 it converts, with 30 and 30 it keeps its
        /// type, and C2MethodTestWithCTest stays as it is.
        /// </summary>
        [TestCase(Version1.PersistableShearStrengthModelType.ModifiedC2MethodWithCTest, 30.0, 0.0, PersistableShearStrengthModelType.C2MethodTestWithCTest)]
        [TestCase(Version1.PersistableShearStrengthModelType.ModifiedC2MethodWithCTest, 30.0, 30.0, PersistableShearStrengthModelType.ModifiedC2MethodWithCTest)]
        [TestCase(Version1.PersistableShearStrengthModelType.C2MethodTestWithCTest, 30.0, 0.0, PersistableShearStrengthModelType.C2MethodTestWithCTest)]
        public void FetchShearStrengthModelType_OnlyModifiedC2WithDilatancyUnequalToFrictionAngle_BecomesC2(
            Version1.PersistableShearStrengthModelType oldType, double frictionAngle, double dilatancy, PersistableShearStrengthModelType expected)
        {
            Assert.AreEqual(expected, MigrationHelpers.FetchShearStrengthModelType(oldType, frictionAngle, dilatancy));
        }
    }
}
