/*
 * Round-trips models through the archive persister and reader that PersistenceFactory creates,
 * with each test working on model.stix in a fresh temporary directory. The main test fills every
 * property of PersistableDataModel and PersistableAssessmentResults, saves, reads back and
 * compares each part as JSON. It then opens the zip to check entry names and the JSON format of a
 * color and an enum, and confirms that the checksum passes. Other tests cover a sparse model, an
 * entry edited after saving, a file that is not an archive, and a persistee the storage refuses.
 * Save and Read dispose what they create, so each step finds the file released.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;
using Newtonsoft.Json;
using NUnit.Framework;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class PersistenceFactoryTest
    {
        private string directory;
        private string path;

        [SetUp]
        public void SetUp()
        {
            directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            path = Path.Combine(directory, "model.stix");
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(directory, true);
        }

        [Test]
        public void PersistAndRead_ModelWithEveryPartAndEveryKindOfResult_ReadsTheSameModelBack()
        {
            PersistableDataModel model = CreateModelWithEveryPart();

            Save(model);
            PersistableDataModel read = Read();

            // Reflection walks the properties of both types, so a property added to either type is
            // compared without editing this loop. DeclaringType decides whether the value is read
            // from the model itself or from its AssessmentResults.
            foreach (var part in typeof(PersistableDataModel).GetProperties().Concat(typeof(PersistableAssessmentResults).GetProperties()))
            {
                object written = part.DeclaringType == typeof(PersistableDataModel) ? part.GetValue(model) : part.GetValue(model.AssessmentResults);
                object readBack = part.DeclaringType == typeof(PersistableDataModel) ? part.GetValue(read) : part.GetValue(read.AssessmentResults);
                // Every part must come back non-null, which is why CreateModelWithEveryPart sets
                // each property, even with bare objects such as new PersistableWaterMesh().
                Assert.IsNotNull(readBack, part.Name);
                // Comparing serialized JSON checks deep equality without relying on Equals of the
                // data classes; the part name in the message shows which one differs.
                Assert.AreEqual(JsonConvert.SerializeObject(written), JsonConvert.SerializeObject(readBack), part.Name);
            }

            // Color.FromArgb(0x80, 0x11, 0x22, 0x33) packs alpha, red, green and blue into
            // 0x80112233. That value is above int.MaxValue, so unchecked lets it compare as the
            // negative int ToArgb returns. Equality shows that the partial alpha survives the
            // round trip.
            Assert.AreEqual(unchecked((int) 0x80112233), read.SoilVisualizations.SoilVisualizations.Single().Color.ToArgb());
            // The layer's first point was built as PersistablePoint(1.5, -2.5), and -2.5 is
            // expected back as Z.
            Assert.AreEqual(-2.5, read.Geometry.First().Layers.Single().Points[0].Z);
            // The zip is opened directly to check how parts are laid out as entries, not just that
            // they read back.
            using (ZipArchive archive = ZipFile.OpenRead(path))
            {
                // IsSubsetOf only requires these names to be among the entries. The two geometries
                // are expected as geometry.json and geometry_1.json, so a repeated name gets a
                // numeric suffix. The checksum is expected as its own entry.
                CollectionAssert.IsSubsetOf(new[] { "projectinfo.json", "scenarios/scenario.json", "geometries/geometry.json", "geometries/geometry_1.json", "results/spencergeneticreliability/spencergeneticreliability.json", "checksum" },
                                            archive.Entries.Select(e => e.FullName));
                // The color is expected in the JSON as a hex string with alpha first, here
                // "#80112233", not as a packed integer.
                StringAssert.Contains("\"Color\":\"#80112233\"", ReadEntry(archive, "soilvisualizations.json"));
                // The analysis type is expected as its enum name, "Bishop", not its number.
                StringAssert.Contains("\"AnalysisType\":\"Bishop\"", ReadEntry(archive, "calculationsettings/calculationsettings.json"));
            }

            using (var source = new ArchiveSource(path))
            {
                // A freshly saved archive must pass the integrity check, so the stored checksum
                // matches the entries as written.
                Assert.IsTrue(source.IsIntegrityCheckSuccessful());
            }
        }

        [Test]
        public void Read_ArchiveWithOnlyProjectInfo_LeavesTheMissingPartsNull()
        {
            // Only Info is set; every other part of the written model is null.
            Save(new PersistableDataModel { Info = new PersistableProjectInfo { Project = "Dike" } });

            PersistableDataModel read = Read();

            Assert.AreEqual("Dike", read.Info.Project);
            // Parts missing from the archive read back as null rather than empty.
            Assert.IsNull(read.Soils);
            Assert.IsNull(read.Geometry);
            // AssessmentResults itself is expected to exist even though none was written, since
            // BishopResults is read through it without a null check.
            Assert.IsNull(read.AssessmentResults.BishopResults);
        }

        [Test]
        public void ReadAndCheck_EntryChangedOutsideTheLibrary_FailsIntegrityCheckAndReadingBrokenJsonThrows()
        {
            Save(CreateModelWithEveryPart());
            // Update mode rewrites soils.json in place, which stands for an edit made outside the
            // library; the checksum entry keeps its saved value.
            using (ZipArchive archive = ZipFile.Open(path, ZipArchiveMode.Update))
            using (Stream stream = archive.GetEntry("soils.json").Open())
            using (var writer = new StreamWriter(stream))
            {
                // Truncating first drops the old content, so only the new text remains; without it
                // the write would overwrite just the start of the old JSON.
                stream.SetLength(0);
                // An array that is never closed is invalid JSON, so reading this entry has to
                // fail.
                writer.Write("{\"Soils\": [");
            }

            using (var source = new ArchiveSource(path))
            {
                // The integrity check is expected to notice the edited entry.
                Assert.IsFalse(source.IsIntegrityCheckSuccessful());
            }

            // Assert.Throws requires exactly StorageReadException, so the JSON failure must arrive
            // wrapped in it rather than as the parser's own exception.
            Assert.Throws<StorageReadException>(() => Read());
        }

        [Test]
        public void CreateArchiveReader_FileIsNoArchive_ThrowsStorageReadException()
        {
            File.WriteAllText(path, "{}");

            // Creating the reader must already throw for text that is not a zip, before Read is
            // ever called.
            Assert.Throws<StorageReadException>(() => new PersistenceFactory().CreateArchiveReader(path));
        }

        [Test]
        public void Store_PersisteeThatIsNoArchiveStorable_ThrowsNotSupportedPersisteeException()
        {
            using (var storage = new ArchiveStorage(path))
            {
                // PlainPersistee adds nothing to Persistee, and ArchiveStorage is expected to
                // refuse it with NotSupportedPersisteeException.
                Assert.Throws<NotSupportedPersisteeException>(() => storage.Store(new PlainPersistee()));
            }
        }

        private void Save(PersistableDataModel model)
        {
            // The using block disposes the persister before Save returns, so the later steps open
            // the file after the persister is done with it.
            using (IPersister persister = new PersistenceFactory().CreateArchivePersister(path, model))
            {
                persister.Persist();
            }
        }

        private PersistableDataModel Read()
        {
            // Disposing the reader also disposes its Source, so the archive is released once Read
            // has returned the model.
            using (Reader<PersistableDataModel> reader = new PersistenceFactory().CreateArchiveReader(path))
            {
                return reader.Read();
            }
        }

        private static string ReadEntry(ZipArchive archive, string name)
        {
            // Reads the whole entry as text so assertions can search its JSON.
            using (var reader = new StreamReader(archive.GetEntry(name).Open()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Fills every property of the model and of its assessment results, since the round-trip
        /// test requires none to read back as null. Ids cross-reference as in a consistent model:
        /// stage to geometry, calculation to result, soil layer to layer and soil, and
        /// contributions to soil, state point and calculation.
        /// </summary>
        private static PersistableDataModel CreateModelWithEveryPart()
        {
            // This point's -2.5 is the Z value checked after reading.
            var point = new PersistablePoint(1.5, -2.5);
            // The points, circle and slice arrays are reused across many parts, so one set of
            // values is written and compared in each place that uses them.
            PersistablePoint[] points = { point, new PersistablePoint(3.0, 4.0) };
            var circle = new PersistableCircle { Center = point, Radius = 7.0 };
            PersistableSlice[] slices = { new PersistableSlice { Label = "Slice", Width = 0.5, OutputShearStress = 4.2, BottomLeft = point, ShearStrengthModelType = "C2" } };
            PersistableSpencerSlice[] spencerSlices = { new PersistableSpencerSlice { Label = "Slice", LeftForce = 3.5, TopRight = point } };
            PersistableSoilContribution[] soilContributions = { new PersistableSoilContribution { Property = "Cohesion", Alpha = 0.8, SoilId = "soil" } };
            PersistableStatePointContribution[] statePointContributions = { new PersistableStatePointContribution { Property = "Pop", Alpha = 0.3, StatePointId = "statepoint" } };
            PersistableStateLinePointContribution[] stateLinePointContributions = { new PersistableStateLinePointContribution { Property = "Pop", StateLinePointId = "statelinepoint" } };
            PersistableCalculationContribution[] calculationContributions = { new PersistableCalculationContribution { Property = "ModelFactor", CalculationId = "calculation" } };

            // Several results are bare new objects; they still count as non-null parts in the
            // round-trip loop.
            return new PersistableDataModel
            {
                Info = new PersistableProjectInfo { Project = "Dike", Created = new DateTime(2024, 3, 1, 9, 0, 0), IsDataValidated = true },
                Scenarios = new[] { new PersistableScenario { Id = "scenario", Label = "Daily", Stages = new[] { new PersistableStage { Id = "stage", GeometryId = "geometry" } }, Calculations = new[] { new PersistableCalculation { Id = "calculation", ResultId = "bishop" } } } },
                Geometry = new[] { new PersistableGeometry { Id = "geometry", Layers = new[] { new PersistableLayer { Id = "layer", Points = points } } }, new PersistableGeometry { Id = "geometry2" } },
                Decorations = new[] { new PersistableDecorations { Id = "decorations", Excavations = new[] { new PersistableExcavation { Label = "Ditch", Points = points } }, Elevations = new[] { new PersistableElevations { AddedLayerId = "layer", Points = points } } } },
                Soils = new PersistableSoilCollection { Soils = new[] { new PersistableSoil { Id = "soil", ShearStrengthModelTypeAbovePhreaticLevel = PersistableShearStrengthModelType.ModifiedC2MethodWithCTest, CohesionStochasticParameter = new PersistableStochasticParameter { Mean = 3.0 } } } },
                SoilLayers = new[] { new PersistableSoilLayerCollection { Id = "soillayers", SoilLayers = new[] { new PersistableSoilLayer { LayerId = "layer", SoilId = "soil" } } } },
                Waternets = new[] { new PersistableWaternet { Id = "waternet", PhreaticLineId = "headline", HeadLines = new[] { new PersistableHeadLine { Id = "headline", Points = points } }, ReferenceLines = new[] { new PersistableReferenceLine { Id = "referenceline", TopHeadLineId = "headline" } } } },
                WaternetCreatorSettings = new[] { new PersistableWaternetCreatorSettings { Id = "creatorsettings", DrainageConstruction = point, EmbankmentSoilScenario = "ClayDikeOnSand", DitchCharacteristics = new PersistableDitchCharacteristics { DitchLandSide = 2.0 } } },
                WaterMeshes = new[] { new PersistableWaterMesh() },
                States = new[] { new PersistableState { Id = "state", StatePoints = new[] { new PersistableStatePoint { Id = "statepoint", Point = point, Stress = new PersistableStress { StateType = "Pop", Pop = 10.0 } } }, StateLines = new[] { new PersistableStateLine { Points = points, Values = new[] { new PersistableStateLinePoint { Id = "statelinepoint", X = 2.0 } } } } } },
                Loads = new[] { new PersistableLoads { Id = "loads", Trees = new[] { new PersistableTree { Location = point } }, Earthquake = new PersistableEarthquake { Consolidations = new[] { new PersistableConsolidation { LayerId = "layer", Degree = 0.5 } } } } },
                Reinforcements = new[] { new PersistableReinforcements { Id = "reinforcements", Nails = new[] { new PersistableNail { Key = 1, Location = point, ShearStresses = new[] { new PersistableStressAtDistance { Distance = 1.0, Stress = 2.0 } } } } } },
                NailPropertiesForSoils = new PersistableNailPropertiesForSoilCollection { NailPropertiesForSoils = new[] { new PersistableNailPropertiesForSoil { SoilId = "soil", BondStresses = new[] { new PersistableBondStress { Sigma = 1.0, Tau = 2.0 } } } } },
                SoilCorrelations = new PersistableSoilCorrelationCollection { SoilCorrelations = new[] { new PersistableSoilCorrelation { CorrelatedSoilIds = new[] { "soil" } } } },
                StateCorrelations = new[] { new PersistableStateCorrelationCollection { Id = "statecorrelations", StateCorrelations = new[] { new PersistableStateCorrelation { CorrelatedStatePointIds = new[] { "statepoint" } } } } },
                CalculationSettings = new[] { new PersistableCalculationSettings { Id = "settings", AnalysisType = PersistableAnalysisType.Bishop, Bishop = new PersistableBishopSettings { Circle = circle }, UpliftVan = new PersistableUpliftVanSettings { SlipPlane = new PersistableTwoCirclesOnTangentLine { FirstCircleCenter = point } }, SpencerGenetic = new PersistableSpencerGeneticSettings { SlipPlaneA = points, OptionsType = PersistableGeneticOptionsType.Default } } },
                SoilVisualizations = new PersistableSoilVisualizationCollection { SoilVisualizations = new[] { new PersistableSoilVisualization { SoilId = "soil", Color = Color.FromArgb(0x80, 0x11, 0x22, 0x33) } } },
                AssessmentResults = new PersistableAssessmentResults
                {
                    BishopResults = new[] { new PersistableBishopResult { Id = "bishop", FactorOfSafety = 1.2, Points = points, Slices = slices, Circle = circle } },
                    BishopBruteForceResults = new[] { new PersistableBishopBruteForceResult { Id = "bishopbruteforce", FactorOfSafety = 1.3, Slices = slices, Circle = circle } },
                    BishopReliabilityResults = new[] { new PersistableBishopReliabilityResult { Id = "bishopreliability", FailureProbability = 1e-5, SoilContributions = soilContributions, StatePointContributions = statePointContributions, StateLinePointContributions = stateLinePointContributions, CalculationContributions = calculationContributions, Circle = circle } },
                    BishopBruteForceReliabilityResults = new[] { new PersistableBishopBruteForceReliabilityResult() },
                    UpliftVanResults = new[] { new PersistableUpliftVanResult { Id = "upliftvan", Slices = slices, LeftCenter = point, TangentLine = -3.0 } },
                    UpliftVanParticleSwarmResults = new[] { new PersistableUpliftVanParticleSwarmResult { Id = "upliftvanparticleswarm", Slices = slices, RightCenter = point } },
                    UpliftVanReliabilityResults = new[] { new PersistableUpliftVanReliabilityResult { Id = "upliftvanreliability", ReliabilityIndex = 4.2, CalculationContributions = calculationContributions, LeftCenter = point } },
                    UpliftVanParticleSwarmReliabilityResults = new[] { new PersistableUpliftVanParticleSwarmReliabilityResult() },
                    SpencerResults = new[] { new PersistableSpencerResult { Id = "spencer", Slices = spencerSlices, SlipPlane = points } },
                    SpencerGeneticResults = new[] { new PersistableSpencerGeneticResult { Id = "spencergenetic", Slices = spencerSlices, SlipPlane = points } },
                    SpencerReliabilityResults = new[] { new PersistableSpencerReliabilityResult { Id = "spencerreliability", Converged = true, SoilContributions = soilContributions, SlipPlane = points } },
                    SpencerGeneticReliabilityResults = new[] { new PersistableSpencerGeneticReliabilityResult() }
                }
            };
        }

        /// <summary>
        /// A Persistee with no further members, used only to reach the storage's
        /// unsupported-persistee path.
        /// </summary>
        private class PlainPersistee : Persistee
        {
        }
    }
}
