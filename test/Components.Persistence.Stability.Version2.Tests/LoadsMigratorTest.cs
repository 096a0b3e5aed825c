/*
 * Exercises LoadsMigrator with a null input and with a full loads object holding two of each list
 * type plus an earthquake. Every consolidation and layer-load layer id has a hand-written entry in
 * the stage mapping. The asserts check each copied field and each translated id, which pins down
 * which references are remapped and which values pass through unchanged.
 */
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using NUnit.Framework;
using PersistableLoads = Components.Persistence.Stability.Version1.Data.PersistableLoads;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class LoadsMigratorTest
    {
        [Test]
        public void MigrateLoads_NoLoadsSet_ReturnNull()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();

            // A null input must return null before any mapping lookup, so an empty mapping is
            // enough.
            string result = LoadsMigrator.MigrateLoads(null, temporaryPersistableDataModel, testIdCreator, new StageMigrationMapping());

            Assert.IsNull(result);
        }

        [Test]
        public void MigrateLoads_LoadsSet_ReturnIdInArray()
        {
            TemporaryPersistableDataModel temporaryPersistableDataModel = new TemporaryPersistableDataModel();
            IIdCreator testIdCreator = new TestIdCreator();
            // Both the layer load's own LayerId and its consolidation's LayerId are looked up:
            // Id25 must become Id12, and Id36 must become Id11.
            PersistableLayerLoad persistableLayerLoad1 = new PersistableLayerLoad
            {
                LayerId = "Id25",
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id36",
                        Degree = 0.99
                    }
                }
            };
            // In the second layer load, Id60 maps to Id5 and its consolidation Id9 maps to Id4.
            // Id9 is also the new id produced for Id43, so the asserts show the lookup is applied
            // once and never followed through a second entry.
            PersistableLayerLoad persistableLayerLoad2 = new PersistableLayerLoad
            {
                LayerId = "Id60",
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id9",
                        Degree = 0.78
                    }
                }
            };
            // Uniform loads copy start, end, magnitude and spread as given. Only the consolidation
            // id Id42 is translated, to Id10.
            PersistableUniformLoad persistableUniformLoad1 = new PersistableUniformLoad
            {
                Magnitude = 10.0,
                Start = 30.0,
                End = 40.0,
                Label = "First uniform load",
                Notes = "Uniform load 1",
                Spread = 50.0,
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id42",
                        Degree = 0.9
                    }
                }
            };
            // Every number is one higher than in the first uniform load, so a swap of the two
            // would show in the asserts. Its consolidation Id43 maps to Id9, which must stay Id9
            // rather than following the Id9 to Id4 entry.
            PersistableUniformLoad persistableUniformLoad2 = new PersistableUniformLoad
            {
                Magnitude = 11.0,
                Start = 31.0,
                End = 41.0,
                Label = "Second uniform load",
                Notes = "Uniform load 2",
                Spread = 51.0,
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id43",
                        Degree = 0.9
                    }
                }
            };
            // The line load's location is a point rebuilt by MigrationHelpers.CreatePoint. Angle,
            // magnitude and spread are copied, and consolidation Id20 maps to Id8.
            PersistableLineLoad persistableLineLoad1 = new PersistableLineLoad
            {
                Angle = 60.0,
                Location = new PersistablePoint
                {
                    X = 62.0,
                    Z = 63.0
                },
                Label = "First Line Load",
                Notes = "Line load 1",
                Magnitude = 33.0,
                Spread = 34.0,
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id20",
                        Degree = 0.75
                    }
                }
            };
            // In the second line load, consolidation Id21 maps to Id7, and every other value
            // differs from the first line load so the asserts can tell the two apart.
            PersistableLineLoad persistableLineLoad2 = new PersistableLineLoad
            {
                Angle = 62.0,
                Location = new PersistablePoint
                {
                    X = 63.0,
                    Z = 64.0
                },
                Label = "Second Line Load",
                Notes = "Line load 2",
                Magnitude = 36.0,
                Spread = 37.0,
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id21",
                        Degree = 0.85
                    }
                }
            };
            // Trees carry no consolidations or layer references, so they need no mapping entry;
            // only their location point is converted.
            PersistableTree persistableTree1 = new PersistableTree
            {
                Force = 89.0,
                RootZoneWidth = 188.0,
                Spread = 11.0,
                Location = new PersistablePoint
                {
                    X = 90.0,
                    Z = 91.0
                },
                Label = "First Tree",
                Notes = "Tree 1"
            };
            // The second tree's values differ from the first tree's, so the asserts can tell the
            // two apart by position.
            PersistableTree persistableTree2 = new PersistableTree
            {
                Force = 90.0,
                RootZoneWidth = 189.0,
                Spread = 12.0,
                Location = new PersistablePoint
                {
                    X = 92.0,
                    Z = 94.0
                },
                Label = "Second Tree",
                Notes = "Tree 2"
            };
            // The earthquake is disabled, and the test checks that the flag comes through as false
            // rather than the earthquake being dropped. Its consolidation Id160 maps to Id6.
            PersistableEarthquake persistableEarthquake = new PersistableEarthquake
            {
                IsEnabled = false,
                Label = "This earthquake waited for nothing to happen",
                Notes = "Apparently the design of your simulation is so perfect, no earthquake within a 100 mile radius could possibly hurt it",
                FreeWaterFactor = 0.5,
                VerticalFactor = 0.4,
                HorizontalFactor = 0.6,
                Consolidations =
                {
                    new PersistableConsolidation
                    {
                        LayerId = "Id160",
                        Degree = 0.1
                    }
                }
            };
            // All four lists are filled through collection initializers, which add to lists the
            // Version1 loads object already creates. Each holds two items in a known order.
            PersistableLoads oldLoads = new PersistableLoads
            {
                LayerLoads =
                {
                    persistableLayerLoad1,
                    persistableLayerLoad2
                },
                UniformLoads =
                {
                    persistableUniformLoad1,
                    persistableUniformLoad2
                },
                LineLoads =
                {
                    persistableLineLoad1,
                    persistableLineLoad2
                },
                Trees =
                {
                    persistableTree1,
                    persistableTree2
                },
                Earthquake = persistableEarthquake
            };

            // The mapping has nine entries, one for each distinct layer id referenced above. Every
            // one of them is needed, because the migrator reads each reference through the
            // mapping's indexer.
            StageMigrationMapping stageMigrationMapping = new StageMigrationMapping
            {
                LayerMapping =
                {
                    ["Id25"] = "Id12",
                    ["Id36"] = "Id11",
                    ["Id42"] = "Id10",
                    ["Id43"] = "Id9",
                    ["Id20"] = "Id8",
                    ["Id21"] = "Id7",
                    ["Id160"] = "Id6",
                    ["Id60"] = "Id5",
                    ["Id9"] = "Id4"
                }
            };
            
            string resultingId = LoadsMigrator.MigrateLoads(oldLoads, temporaryPersistableDataModel, testIdCreator, stageMigrationMapping);
            
            // Only the loads record takes an id, so the first value, Id1, is returned.
            Assert.AreEqual("Id1", resultingId);
            Assert.AreEqual(resultingId, temporaryPersistableDataModel.Loads[0].Id);
            // Layer loads keep their source order. Index 0 is the Id25 load, now Id12, with
            // consolidation Id11 and degree 0.99 unchanged.
            Assert.AreEqual("Id12", temporaryPersistableDataModel.Loads[0].LayerLoads[0].LayerId);
            Assert.AreEqual("Id11", temporaryPersistableDataModel.Loads[0].LayerLoads[0].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.99, temporaryPersistableDataModel.Loads[0].LayerLoads[0].Consolidations.ElementAt(0).Degree);
            // Index 1 is the Id60 load: now Id5, with consolidation Id4 and degree 0.78.
            Assert.AreEqual("Id5", temporaryPersistableDataModel.Loads[0].LayerLoads[1].LayerId);
            Assert.AreEqual("Id4", temporaryPersistableDataModel.Loads[0].LayerLoads[1].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.78, temporaryPersistableDataModel.Loads[0].LayerLoads[1].Consolidations.ElementAt(0).Degree);
            // Uniform-load fields pass straight through; the consolidation id is the only
            // translated value.
            Assert.AreEqual(10.0, temporaryPersistableDataModel.Loads[0].UniformLoads[0].Magnitude);
            Assert.AreEqual(30.0, temporaryPersistableDataModel.Loads[0].UniformLoads[0].Start);
            Assert.AreEqual(40.0, temporaryPersistableDataModel.Loads[0].UniformLoads[0].End);
            Assert.AreEqual("First uniform load", temporaryPersistableDataModel.Loads[0].UniformLoads[0].Label);
            Assert.AreEqual("Uniform load 1", temporaryPersistableDataModel.Loads[0].UniformLoads[0].Notes);
            Assert.AreEqual(50.0, temporaryPersistableDataModel.Loads[0].UniformLoads[0].Spread);
            Assert.AreEqual("Id10", temporaryPersistableDataModel.Loads[0].UniformLoads[0].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.9, temporaryPersistableDataModel.Loads[0].UniformLoads[0].Consolidations.ElementAt(0).Degree);
            Assert.AreEqual(11.0, temporaryPersistableDataModel.Loads[0].UniformLoads[1].Magnitude);
            Assert.AreEqual(31.0, temporaryPersistableDataModel.Loads[0].UniformLoads[1].Start);
            Assert.AreEqual(41.0, temporaryPersistableDataModel.Loads[0].UniformLoads[1].End);
            Assert.AreEqual("Second uniform load", temporaryPersistableDataModel.Loads[0].UniformLoads[1].Label);
            Assert.AreEqual("Uniform load 2", temporaryPersistableDataModel.Loads[0].UniformLoads[1].Notes);
            Assert.AreEqual(51.0, temporaryPersistableDataModel.Loads[0].UniformLoads[1].Spread);
            // This Id9 is the mapped value of Id43, which confirms that no second lookup turned it
            // into Id4.
            Assert.AreEqual("Id9", temporaryPersistableDataModel.Loads[0].UniformLoads[1].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.9, temporaryPersistableDataModel.Loads[0].UniformLoads[1].Consolidations.ElementAt(0).Degree);
            // For the line loads, the angle and both location coordinates come through unchanged
            // after the location is rebuilt as a Version2 point.
            Assert.AreEqual(60.0, temporaryPersistableDataModel.Loads[0].LineLoads[0].Angle);
            Assert.AreEqual(62.0, temporaryPersistableDataModel.Loads[0].LineLoads[0].Location.X);
            Assert.AreEqual(63.0, temporaryPersistableDataModel.Loads[0].LineLoads[0].Location.Z);
            Assert.AreEqual("First Line Load", temporaryPersistableDataModel.Loads[0].LineLoads[0].Label);
            Assert.AreEqual("Line load 1", temporaryPersistableDataModel.Loads[0].LineLoads[0].Notes);
            Assert.AreEqual(33.0, temporaryPersistableDataModel.Loads[0].LineLoads[0].Magnitude);
            Assert.AreEqual(34.0, temporaryPersistableDataModel.Loads[0].LineLoads[0].Spread);
            // Consolidation Id20 now reads Id8, and its degree 0.75 is kept.
            Assert.AreEqual("Id8", temporaryPersistableDataModel.Loads[0].LineLoads[0].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.75, temporaryPersistableDataModel.Loads[0].LineLoads[0].Consolidations.ElementAt(0).Degree);
            Assert.AreEqual(62.0, temporaryPersistableDataModel.Loads[0].LineLoads[1].Angle);
            Assert.AreEqual(63.0, temporaryPersistableDataModel.Loads[0].LineLoads[1].Location.X);
            Assert.AreEqual(64.0, temporaryPersistableDataModel.Loads[0].LineLoads[1].Location.Z);
            Assert.AreEqual("Second Line Load", temporaryPersistableDataModel.Loads[0].LineLoads[1].Label);
            Assert.AreEqual("Line load 2", temporaryPersistableDataModel.Loads[0].LineLoads[1].Notes);
            Assert.AreEqual(36.0, temporaryPersistableDataModel.Loads[0].LineLoads[1].Magnitude);
            Assert.AreEqual(37.0, temporaryPersistableDataModel.Loads[0].LineLoads[1].Spread);
            // Id21 becomes Id7 for the second line load, and its degree 0.85 is kept.
            Assert.AreEqual("Id7", temporaryPersistableDataModel.Loads[0].LineLoads[1].Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.85, temporaryPersistableDataModel.Loads[0].LineLoads[1].Consolidations.ElementAt(0).Degree);
            // Trees is read with ElementAt, so the test needs it only to be enumerable in source
            // order; force, root-zone width, spread and location are all copied.
            Assert.AreEqual(89.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Force);
            Assert.AreEqual(188.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).RootZoneWidth);
            Assert.AreEqual(11.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Spread);
            Assert.AreEqual(90.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Location.X);
            Assert.AreEqual(91.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Location.Z);
            Assert.AreEqual("First Tree", temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Label);
            Assert.AreEqual("Tree 1", temporaryPersistableDataModel.Loads[0].Trees.ElementAt(0).Notes);
            Assert.AreEqual(90.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Force);
            Assert.AreEqual(189.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).RootZoneWidth);
            Assert.AreEqual(12.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Spread);
            Assert.AreEqual(92.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Location.X);
            Assert.AreEqual(94.0, temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Location.Z);
            Assert.AreEqual("Second Tree", temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Label);
            Assert.AreEqual("Tree 2", temporaryPersistableDataModel.Loads[0].Trees.ElementAt(1).Notes);
            // False is copied as is, so the earthquake is migrated whether or not it is enabled.
            Assert.AreEqual(false, temporaryPersistableDataModel.Loads[0].Earthquake.IsEnabled);
            Assert.AreEqual("This earthquake waited for nothing to happen", temporaryPersistableDataModel.Loads[0].Earthquake.Label);
            Assert.AreEqual("Apparently the design of your simulation is so perfect, no earthquake within a 100 mile radius could possibly hurt it", temporaryPersistableDataModel.Loads[0].Earthquake.Notes);
            Assert.AreEqual(0.5, temporaryPersistableDataModel.Loads[0].Earthquake.FreeWaterFactor);
            Assert.AreEqual(0.4, temporaryPersistableDataModel.Loads[0].Earthquake.VerticalFactor);
            Assert.AreEqual(0.6, temporaryPersistableDataModel.Loads[0].Earthquake.HorizontalFactor);
            // The earthquake's consolidation goes through the same mapping: Id160 becomes Id6, and
            // its degree 0.1 is kept.
            Assert.AreEqual("Id6", temporaryPersistableDataModel.Loads[0].Earthquake.Consolidations.ElementAt(0).LayerId);
            Assert.AreEqual(0.1, temporaryPersistableDataModel.Loads[0].Earthquake.Consolidations.ElementAt(0).Degree);
        }
    }
}
