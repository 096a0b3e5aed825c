/*
 * Tests GeometryMigrator with a null geometry and with a single layer. It checks the ids handed
 * out, the copied layer fields and the old-to-new entry written into the stage mapping.
 */
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using NUnit.Framework;
using PersistableGeometry = Components.Persistence.Stability.Version1.Data.PersistableGeometry;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class GeometryMigratorTest
    {
        [Test]
        public void MigrateGeometry_NoGeometrySet_ReturnNull()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();

            // A null input returns before it touches the mapping or draws from the creator.
            string result = GeometryMigrator.MigrateGeometry(null, temporaryPersistableDataModel, testIdCreator, new StageMigrationMapping());

            Assert.IsNull(result);
        }

        [Test]
        public void MigrateGeometry_OneLayerSet_ReturnIdInArray()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();
            // Starts empty; after migration it must hold exactly the one entry produced for the
            // layer.
            StageMigrationMapping stageMigrationMapping = new StageMigrationMapping();
            PersistablePoint[] points =
            {
                new PersistablePoint
                {
                    X = 1.0,
                    Z = 2.0
                },
                new PersistablePoint
                {
                    X = 4.0,
                    Z = 3.0
                }
            };
            // Layers uses a collection initializer, so the Version1 geometry must create its layer
            // list itself.
            PersistableGeometry oldGeometry = new PersistableGeometry
            {
                Layers =
                {
                    new PersistableLayer
                    {
                        Id = "Soil1",
                        Label = "This is a label",
                        Notes = "These are my notes on this layer",
                        Points = points
                    }
                }
            };

            string resultingId = GeometryMigrator.MigrateGeometry(oldGeometry, temporaryPersistableDataModel, testIdCreator, stageMigrationMapping);

            // The id order follows the migrator: the geometry takes Id1 first, then the layer
            // takes Id2.
            Assert.AreEqual("Id1", resultingId);
            Assert.AreEqual(resultingId, temporaryPersistableDataModel.Geometry[0].Id);
            Assert.AreEqual("Id2", temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Id);
            Assert.AreEqual("This is a label", temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Label);
            Assert.AreEqual("These are my notes on this layer", temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Notes);
            // The first point, (1, 2), is compared against the source array rather than against
            // literals.
            Assert.AreEqual(points[0].X, temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Points[0].X);
            Assert.AreEqual(points[0].Z, temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Points[0].Z);
            // The mapping must equal the single pair Soil1 to Id2, built from the source layer's
            // id and the migrated layer's id. An extra entry or a different new id fails the
            // comparison.
            Assert.AreEqual(stageMigrationMapping.LayerMapping, new Dictionary<string, string>{{
                oldGeometry.Layers[0].Id, temporaryPersistableDataModel.Geometry[0].Layers.ElementAt(0).Id
            }});
        }
    }
}
