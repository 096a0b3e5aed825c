/*
 * Verifies DecorationsMigrator for a null input and for one excavation plus one berm. It checks
 * that labels, notes and points are copied and that the berm's layer id is translated through the
 * stage mapping.
 */
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using NUnit.Framework;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class DecorationsMigratorTest
    {
        [Test]
        public void MigrateDecorations_NoDecorationsSet_ReturnNull()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();
        
            // An empty StageMigrationMapping is enough, because a null input returns before any
            // lookup.
            string result = DecorationsMigrator.MigrateDecorations(null, temporaryPersistableDataModel, testIdCreator, new StageMigrationMapping());
        
            Assert.IsNull(result);
        }
        
        [Test]
        public void MigrateDecorations_OneExcavationOneBerm_ReturnIdInArray()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();
            // Both outlines have two points. The excavation runs from (0, 10) to (10, 20) and the
            // berm from (30, 360) to (40, 370). The asserts sample Z of the second excavation
            // point and X of the first berm point.
            PersistablePoint[] excavationPoints =
            {
                new PersistablePoint
                {
                    X = 0.0,
                    Z = 10.0
                },
                new PersistablePoint
                {
                    X = 10.0,
                    Z = 20.0
                }
            };
            PersistablePoint[] bermPoints =
            {
                new PersistablePoint
                {
                    X = 30.0,
                    Z = 360.0
                },
                new PersistablePoint
                {
                    X = 40.0,
                    Z = 370.0
                }
            };
            // The mapping is filled by hand: old layer Soil42 maps to Soil24, which is the value
            // the berm's AddedLayerId must come out as.
            string bermLayerId = "Soil42";
            StageMigrationMapping stageMigrationMapping = new StageMigrationMapping
            {
                LayerMapping =
                {
                    [bermLayerId] = "Soil24"
                }
            };
            // Excavations and Berms are nested collection initializers, which call Add on the
            // lists the Version1 object already holds, so those properties must be non-null right
            // after construction.
            PersistableDecorations oldDecorations = new PersistableDecorations
            {
                Excavations =
                {
                    new PersistableExcavation
                    {
                        Label = "This is an excavation",
                        Notes = "These are the notes for an excavation",
                        Points = excavationPoints
                    }
                },
                Berms =
                {
                    new PersistableBerm
                    {
                        Label = "This is a berm",
                        Notes = "These are the notes for a berm",
                        Points = bermPoints,
                        AddedLayerId = bermLayerId
                    }
                }
            };
        
            // One id is drawn, for the decorations record itself.
            string result = DecorationsMigrator.MigrateDecorations(oldDecorations, temporaryPersistableDataModel, testIdCreator, stageMigrationMapping);
        
            // Id1 is the creator's first id, and the returned value must equal the stored one.
            Assert.AreEqual("Id1", temporaryPersistableDataModel.Decorations[0].Id);
            Assert.AreEqual(result, temporaryPersistableDataModel.Decorations[0].Id);
            Assert.AreEqual("This is an excavation", temporaryPersistableDataModel.Decorations[0].Excavations[0].Label);
            Assert.AreEqual("These are the notes for an excavation", temporaryPersistableDataModel.Decorations[0].Excavations[0].Notes);
            Assert.AreEqual(20.0, temporaryPersistableDataModel.Decorations[0].Excavations[0].Points[1].Z);
            Assert.AreEqual("This is a berm", temporaryPersistableDataModel.Decorations[0].Elevations[0].Label);
            Assert.AreEqual("These are the notes for a berm", temporaryPersistableDataModel.Decorations[0].Elevations[0].Notes);
            Assert.AreEqual(30.0,  temporaryPersistableDataModel.Decorations[0].Elevations[0].Points[0].X);
            // Soil24 rather than Soil42 shows that the berm's layer reference went through the
            // mapping instead of being copied.
            Assert.AreEqual("Soil24", temporaryPersistableDataModel.Decorations[0].Elevations[0].AddedLayerId);
        }
    }
}
