/*
 * Pairs a file name with its text content as an immutable persistee that is also an
 * IArchiveStorable; both values are set once in the constructor.
 */
using DGeoSuite.Components.Persistence;
using DGeoSuite.Components.Persistence.Archive;

namespace Components.Persistence.Stability.Version2.Archive
{
    internal class ArchivePersistee : Persistee, IArchiveStorable
    {
        public ArchivePersistee(string file, string data)
        {
            File = file;
            Data = data;
        }

        public string File { get; }
        public string Data { get; }
    }
}
