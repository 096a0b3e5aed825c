using System.IO;
using Components.Persistence.Stability.Version2;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;

namespace Example
{
    /// <summary>
    /// Reads a model from a .stix archive; a file that exists but is no archive is routed to migration.
    /// </summary>
    public class ArchiveModelReader : IPersistableReader<PersistableDataModel>
    {
        public PersistableDataModel Data { get; private set; }

        public void Read(string filePath)
        {
            using (Reader<PersistableDataModel> reader = new PersistenceFactory().CreateArchiveReader(filePath))
            {
                Data = reader.Read();
            }
        }

        public bool ShouldMigrate(string filePath)
        {
            try
            {
                using (new ArchiveSource(filePath))
                {
                    return false;
                }
            }
            catch (StorageReadException) when (File.Exists(filePath))
            {
                return true;
            }
        }
    }
}
