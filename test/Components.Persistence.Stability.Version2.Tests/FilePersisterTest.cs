/*
 * Exercises FilePersister through a subclass that exposes its protected save, open and migrate
 * methods, and a logger that records each message in a list. Each test works in its own temporary
 * directory. The tests check four cases. Saving replaces an existing target without leaving a
 * ".tmp" file. A failed save logs one error and leaves the old bytes intact. Opening a file that
 * is not an archive logs an error and returns null. A migration that throws is reported as false
 * with its message logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;
using Example;
using NUnit.Framework;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class FilePersisterTest
    {
        private string directory;
        private string path;
        private TestLogger logger;
        private TestFilePersister filePersister;

        [SetUp]
        public void SetUp()
        {
            directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            path = Path.Combine(directory, "project.stix");
            logger = new TestLogger();
            filePersister = new TestFilePersister(logger);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(directory, true);
        }

        [Test]
        public void PersistToFileAndOpenFromFile_NewAndExistingTarget_ReplacesTheTargetAndLogsSuccess()
        {
            filePersister.Save(new ArchivePersisterCreator(CreateModel("First")), path);
            filePersister.Save(new ArchivePersisterCreator(CreateModel("Second")), path);
            PersistableDataModel opened = filePersister.Open(path);

            // The second save must replace the first, so the opened project is "Second".
            Assert.AreEqual("Second", opened.Info.Project);
            Assert.IsFalse(File.Exists(path + ".tmp"));
            CollectionAssert.IsEmpty(logger.Errors);
            // Three successes are expected for the two saves and the one open together, with no
            // errors.
            Assert.AreEqual(3, logger.Successes.Count);
        }

        [Test]
        public void PersistToFile_TemporaryFileCannotBeWritten_LogsErrorKeepsTheTargetAndALaterSaveStillSaves()
        {
            filePersister.Save(new ArchivePersisterCreator(CreateModel("First")), path);
            byte[] saved = File.ReadAllBytes(path);
            // A directory with the temporary file's name makes writing that file fail, which
            // drives the error path without touching the target.
            Directory.CreateDirectory(path + ".tmp");

            filePersister.Save(new ArchivePersisterCreator(CreateModel("Second")), path);

            Assert.AreEqual(1, logger.Errors.Count);
            // Byte-for-byte equality shows that the failed save left the earlier target exactly as
            // it was.
            CollectionAssert.AreEqual(saved, File.ReadAllBytes(path));

            // Removing the blocking directory shows the failure leaves no lasting state: the next
            // save succeeds and the error count stays at one.
            Directory.Delete(path + ".tmp");
            filePersister.Save(new ArchivePersisterCreator(CreateModel("Third")), path);

            Assert.AreEqual("Third", filePersister.Open(path).Info.Project);
            Assert.AreEqual(1, logger.Errors.Count);
        }

        [Test]
        public void OpenFromFile_FileIsNoArchive_LogsErrorAndReturnsNothing()
        {
            File.WriteAllText(path, "no archive");

            // Text that is not a zip must give null and one error, with no success logged.
            Assert.IsNull(filePersister.Open(path));
            Assert.AreEqual(1, logger.Errors.Count);
            CollectionAssert.IsEmpty(logger.Successes);
        }

        [Test]
        public void Migrate_ActionThrows_LogsErrorAndReturnsFalse()
        {
            // The action throws instead of returning, so Migrate is expected to catch it, return
            // false and log the exception message.
            Assert.IsFalse(filePersister.TryMigrate(() => throw new InvalidOperationException("Migration failed.")));
            StringAssert.Contains("Migration failed.", logger.Errors[0]);
        }

        private static PersistableDataModel CreateModel(string project)
        {
            return new PersistableDataModel { Info = new PersistableProjectInfo { Project = project } };
        }

        /// <summary>
        /// Only forwards to the protected members; it adds no behavior of its own.
        /// </summary>
        private class TestFilePersister : FilePersister
        {
            public TestFilePersister(ILogger logger) : base(logger)
            {
            }

            public void Save(IPersisterCreator persisterCreator, string filePath) => PersistToFile(persisterCreator, filePath);

            public PersistableDataModel Open(string filePath) => OpenFromFile(new ArchiveModelReader(), filePath);

            public bool TryMigrate(Func<bool> migrateAction) => Migrate(migrateAction);
        }

        private class TestLogger : ILogger
        {
            public List<string> Errors { get; } = new List<string>();
            public List<string> Successes { get; } = new List<string>();

            public void Error(string message) => Errors.Add(message);

            public void Success(string message) => Successes.Add(message);
        }
    }
}
