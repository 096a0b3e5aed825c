/*
 * Collects text entries in memory and writes them to a newly created zip archive only when
 * disposed. Store accepts IArchiveStorable persistees and records their path and data. A repeated
 * path gets a numeric suffix instead of overwriting the earlier data. Dispose writes each buffered
 * entry, then adds a "checksum" entry computed from the same path and text pairs, and then
 * disposes the archive, which completes the zip file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using DGeoSuite.Common;

namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Concrete storage instance to persist simple entities to an archive.
    /// </summary>
    public class ArchiveStorage : Storage
    {
        private readonly ZipArchive target;
        /// <summary>
        /// Maps each archive entry path to its text. Keys are unique, so each path becomes exactly
        /// one zip entry when flushed.
        /// </summary>
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();

        /// <summary>
        /// Create an instance of <see cref="ArchiveStorage"/> that will write to the file currently in place at the
        /// path.
        /// </summary>
        /// <param name="path">The path to the archive to be created.</param>
        public ArchiveStorage(string path)
        {
            try
            {
                // Create mode makes a new file and fails if one already exists at the path. That
                // failure and other open failures surface as StorageWriteException.
                target = ZipFile.Open(path, ZipArchiveMode.Create);
            }
            catch (SystemException exception)
            {
                throw new StorageWriteException(exception.Message, exception);
            }
        }
 
        /// <summary>
        /// Stores a persistee in archive.
        /// </summary>
        /// <param name="persistee">The persistee to store.</param>
        public override void Store(Persistee persistee)
        {
            if (!(persistee is IArchiveStorable storable))
            {
                throw new NotSupportedPersisteeException("Only IArchiveStorable instances can be stored.");
            }

            AddEntryData(storable.File, storable.Data);
        }

        protected override void Dispose(bool isDisposing)
        {
            // Flushing must come before disposing the archive, because entries cannot be added
            // once it is closed.
            Flush();
            target.Dispose();
            base.Dispose(isDisposing);
        }

        private void Flush()
        {
            foreach (KeyValuePair<string, string> kvp in entries)
            {
                using (var writer = new StreamWriter(target.CreateEntry(kvp.Key).Open()))
                {
                    writer.Write(kvp.Value);
                }
            }
            WriteChecksum();
        }

        private void WriteChecksum()
        {
            var checksumCalculator = new ChecksumCalculator();
            foreach (KeyValuePair<string, string> kvp in entries)
            {
                checksumCalculator.AddData(kvp.Key, kvp.Value);
            }
            // The checksum is computed from the buffered strings. These are the same path and text
            // pairs that ArchiveSource reads back from the entries for its integrity check.
            target.WriteChecksum(checksumCalculator.ComputeChecksum());
        }

        private void AddEntryData(string archiveEntry, string data)
        {
            if (entries.ContainsKey(archiveEntry))
            {
                archiveEntry = CreateNext(archiveEntry);
            }

            entries[archiveEntry] = data;
        }

        private string CreateNext(string archiveEntry)
        {
            // Tries suffixes from 1 upward until it finds a free path. For example, if
            // "layers/a.json" and "layers/a_1.json" are already stored, "layers/a_1.json" is
            // taken, so the loop returns "layers/a_2.json".
            var i = 1;
            string result = archiveEntry;
            var retry = true;
            while (retry)
            {
                result = CreateArchiveEntryPath(archiveEntry, i);
                retry = entries.ContainsKey(result);
                i++;
            }

            return result;
        }

        private static string CreateArchiveEntryPath(string archiveEntry, int i)
        {
            // GetDirectoryName may return platform separators, so they are turned back into "/" to
            // keep archive paths uniform. An entry with no folder gets only the indexed file name.
            string directoryName = System.IO.Path.GetDirectoryName(archiveEntry)?
                .Replace(System.IO.Path.DirectorySeparatorChar.ToString(), PersistenceConstants.ArchiveDirectorySeparator) ?? string.Empty;
            string fileName = System.IO.Path.GetFileNameWithoutExtension(archiveEntry) ?? string.Empty;
            string extension = System.IO.Path.GetExtension(archiveEntry) ?? string.Empty;
            string fileNameWithIndex = $"{fileName}_{i}{extension}";
            return string.IsNullOrEmpty(directoryName) ? fileNameWithIndex : $"{directoryName}/{fileNameWithIndex}";
        }
    }
}
