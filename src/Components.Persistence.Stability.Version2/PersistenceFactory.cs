/*
 * Creates the Version2 archive writer and reader. The persister walks a data model through a
 * DataModelIterator into archive storage at the given path, and the reader rebuilds a
 * PersistableDataModel from an archive source.
 */
using Components.Persistence.Stability.Version2.Archive;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;


namespace Components.Persistence.Stability.Version2
{
    public class PersistenceFactory : IPersistenceFactory
    {
        public IPersister CreateArchivePersister(string path, PersistableDataModel dataModel)
        {
            ArchiveStorage archiveStorage = new ArchiveStorage(path);

            try
            {
                return new Persister(archiveStorage, new DataModelIterator(new ArchiveStorableFactory(), dataModel));
            }
            catch
            {
                // If building the persister throws, the storage opened above is disposed before
                // rethrowing; on success it is passed to the Persister.
                archiveStorage.Dispose();
                throw;
            }
        }

        public Reader<PersistableDataModel> CreateArchiveReader(string path)
        {
            return new PersistableDataModelReader(new ArchiveSource(path), new ArchiveReadableFactory());
        }
    }
}
