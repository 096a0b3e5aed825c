/*
 * Checks MigrateCalculationSettings in two cases. A null input must return null. A settings object
 * holding only Spencer settings must be stored in the model under the first id from TestIdCreator,
 * with its slip-plane point carried over.
 */
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using NUnit.Framework;
using PersistableCalculationSettings = Components.Persistence.Stability.Version1.Data.PersistableCalculationSettings;
using PersistableSpencerSettings = Components.Persistence.Stability.Version1.Data.PersistableSpencerSettings;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class CalculationSettingsMigratorTest
    {
        [Test]
        public void MigrateCalculationSettings_NoSettingsSet_ReturnNull()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();

            // Only the returned null is asserted; a null input returns before any id is drawn or
            // any entry is added.
            string result = CalculationSettingsMigrator.MigrateCalculationSettings(null, temporaryPersistableDataModel, 
                                                                                   testIdCreator);

            Assert.IsNull(result);
        }

        [Test]
        public void MigrateCalculationSettings_SettingsSet_ReturnIdInArray()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();
            // The Spencer block is the only one set, so its slip-plane list is the only nested
            // conversion exercised; every other helper receives null and returns null.
            PersistableSpencerSettings persistableSpencerSettings = new PersistableSpencerSettings();
            persistableSpencerSettings.SlipPlane = new PersistablePoint[]
            {
                new PersistablePoint()
                {
                    X = 10.0, Z = 20.0
                }
            };
            // The object initializer leaves every other block and both enum types unset, so the
            // migrated settings should hold nulls there.
            PersistableCalculationSettings persistableCalculationSettings = new PersistableCalculationSettings
            {
                Spencer = persistableSpencerSettings
            };

            string resultingId = CalculationSettingsMigrator.MigrateCalculationSettings(persistableCalculationSettings, 
                                                                                        temporaryPersistableDataModel, 
                                                                                        testIdCreator);

            // The asserts expect TestIdCreator to hand out Id1 first, and the returned id must
            // equal the stored one.
            Assert.AreEqual("Id1", temporaryPersistableDataModel.CalculationSettings[0].Id);
            Assert.AreEqual(resultingId, temporaryPersistableDataModel.CalculationSettings[0].Id);
            // The single point (10, 20) must come through MigrationHelpers.CreatePoints with both
            // coordinates unchanged and at the same index.
            Assert.AreEqual(10.0, temporaryPersistableDataModel.CalculationSettings[0].Spencer.SlipPlane[0].X);
            Assert.AreEqual(20.0, temporaryPersistableDataModel.CalculationSettings[0].Spencer.SlipPlane[0].Z);
        }
    }
}
