using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Creates the persister and the reader of a stability model file.
    /// </summary>
    public interface IPersistenceFactory
    {
        /// <summary>
        /// Creates a persister that writes the data model as an archive at the given path.
        /// </summary>
        IPersister CreateArchivePersister(string path, PersistableDataModel dataModel);

        /// <summary>
        /// Creates a reader of the archive at the given path.
        /// </summary>
        Reader<PersistableDataModel> CreateArchiveReader(string path);
    }
}
