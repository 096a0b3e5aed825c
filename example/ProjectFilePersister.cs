/*
 * Reads a Version 1 JSON model, converts it to the Version 2 model and writes it as an archive,
 * then reads that archive back. It does this through the base class's check, migrate and open
 * steps.
 */
using System.IO;
using Components.Persistence.Stability.Version2;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;
using Newtonsoft.Json;
using Version1 = Components.Persistence.Stability.Version1.Data;

namespace Example
{
    /// <summary>
    /// Migrates a Version 1 model file to a .stix archive and opens that archive, logging each outcome.
    /// </summary>
    public class ProjectFilePersister : FilePersister
    {
        public ProjectFilePersister(ILogger logger) : base(logger)
        {
        }

        public PersistableDataModel MigrateAndOpen(string version1Path, string archivePath)
        {
            var reader = new ArchiveModelReader();
            // The || short-circuits, so migration runs only when ShouldMigrate returns true. A
            // false from either call yields null. The same reader serves both the check and the
            // final open.
            if (!ShouldMigrate(reader, version1Path) || !Migrate(() => MigrateToArchive(version1Path, archivePath)))
            {
                return null;
            }

            return OpenFromFile(reader, archivePath);
        }

        private bool MigrateToArchive(string version1Path, string archivePath)
        {
            // The Version 1 text is deserialized with JsonFileSettings before Version1To2Migrator
            // converts it for the archive persister.
            var oldModel = JsonConvert.DeserializeObject<Version1.PersistableDataModel>(File.ReadAllText(version1Path), new JsonFileSettings());
            PersistToFile(new ArchivePersisterCreator(Version1To2Migrator.Migrate(oldModel)), archivePath);
            return true;
        }
    }
}
