/*
 * Checks that one nail-properties entry with one bond stress survives migration with every field
 * equal to its source value. Exact equality on the doubles holds because the migrator copies them
 * and does not compute anything from them.
 */
using Components.Persistence.Stability.Version1.Data;
using NUnit.Framework;
using PersistableNailPropertiesForSoil = Components.Persistence.Stability.Version1.Data.PersistableNailPropertiesForSoil;
using PersistableNailPropertiesForSoilCollection = Components.Persistence.Stability.Version1.Data.PersistableNailPropertiesForSoilCollection;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class NailPropertiesForSoilMigratorTest
    {
        [Test]
        public void MigrateNailPropertiesForSoils_NailPropertiesForSoilCollectionSet_ReturnNailPropertiesForSoil()
        {
            PersistableBondStress bondStress = new PersistableBondStress
            {
                Sigma = 1.64016997228,
                Tau = 6.18015554521
            };
            // BondStresses here, and NailPropertiesForSoils below, are filled by collection
            // initializers, so the Version1 types must create those lists themselves.
            PersistableNailPropertiesForSoil persistableNailPropertiesForSoil = new PersistableNailPropertiesForSoil
            {
                BondStresses =
                {
                    bondStress
                },
                CompressionRatio = 0.33842448796,
                RheologicalCoefficient = 0.96118151611,
                AreBondStressesActive = true,
                SoilId = "SoilId"
            };
            PersistableNailPropertiesForSoilCollection persistableNailPropertiesForSoilCollection = new PersistableNailPropertiesForSoilCollection
            {
                NailPropertiesForSoils =
                {
                    persistableNailPropertiesForSoil
                }
            };

            // No id creator, model or mapping is needed, because this migrator returns the
            // converted collection directly.
            var result = NailPropertiesForSoilMigrator.MigrateNailPropertiesForSoils(persistableNailPropertiesForSoilCollection);
            
            // Both the collection and its list must be non-null before the test indexes into them.
            Assert.IsNotNull(result);
            Assert.IsNotNull(result.NailPropertiesForSoils);
            var migratedNailPropertiesForSoils = result.NailPropertiesForSoils[0];
            Assert.AreEqual("SoilId", migratedNailPropertiesForSoils.SoilId);
            Assert.AreEqual(0.33842448796, migratedNailPropertiesForSoils.CompressionRatio);
            Assert.AreEqual(0.96118151611, migratedNailPropertiesForSoils.RheologicalCoefficient);
            Assert.AreEqual(true, migratedNailPropertiesForSoils.AreBondStressesActive);
            // Sigma and tau of the single bond stress must match their sources to the last digit.
            Assert.AreEqual(1.64016997228, migratedNailPropertiesForSoils.BondStresses[0].Sigma);
            Assert.AreEqual(6.18015554521, migratedNailPropertiesForSoils.BondStresses[0].Tau);
        }
    }
}
