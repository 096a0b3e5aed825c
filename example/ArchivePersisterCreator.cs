using Components.Persistence.Stability.Version2;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;

namespace Example
{
    /// <summary>
    /// Creates a persister that writes the given model as a .stix archive.
    /// </summary>
    public class ArchivePersisterCreator : IPersisterCreator
    {
        private readonly PersistableDataModel dataModel;

        public ArchivePersisterCreator(PersistableDataModel dataModel)
        {
            this.dataModel = dataModel;
        }

        public IPersister Create(string filePath)
        {
            return new PersistenceFactory().CreateArchivePersister(filePath, dataModel);
        }
    }
}
