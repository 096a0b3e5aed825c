/*
 * Opens a zip archive for reading and serves its entries to readable entities. Read checks that
 * the entity implements IArchiveReadable and passes itself to the entity's ReadFrom, which calls
 * back into GetEntry or GetEntries and deserializes the entry text. The archive stays open from
 * construction until Dispose, so entities must be read before the source is disposed.
 * IsIntegrityCheckSuccessful recomputes a checksum over every entry except "checksum" and compares
 * it with the value stored in that entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DGeoSuite.Common;
using Newtonsoft.Json;

namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Type that controls access to a specific instance of <see cref="ZipArchive"/>.
    /// </summary>
    public class ArchiveSource : Source
    {
        private readonly ZipArchive source;

        /// <summary>
        /// Create an instance of <see cref="ArchiveSource"/> from the given path.
        /// </summary>
        /// <param name="path">The path to the archive.</param>
        public ArchiveSource(string path)
        {
            // Open failures such as a missing file or denied access derive from SystemException
            // and are rethrown as StorageReadException. Path is set only after opening succeeds.
            try
            {
                source = ZipFile.Open(path, ZipArchiveMode.Read);
                Path = path;
            }
            catch (SystemException exception)
            {
                throw new StorageReadException(exception.Message, exception);
            }
        }

        public IEnumerable<ZipArchiveEntry> GetEntries(string directory)
        {
            return GetMatches(source.Entries, directory);
        }

        public ZipArchiveEntry? GetEntry(string path)
        {
            return source.GetEntry(path);
        }

        public override bool IsIntegrityCheckSuccessful()
        {
            var checksumCalculator = new ChecksumCalculator();
            AddDataToChecksumCalculator(checksumCalculator);
            // When the archive has no checksum entry, ReadChecksum gives null for the stored side
            // of the comparison.
            return source.ReadChecksum() == checksumCalculator.ComputeChecksum();
        }

        public override void Read(ReadableEntity entity)
        {
            if (!(entity is IArchiveReadable))
            {
                throw new NotSupportedException($"Cannot read entity of type {entity.GetType().Name}. Entity needs to implement " +
                                                $"{nameof(IArchiveReadable)} interface.");
            }

            try
            {
                // Only JsonException is wrapped here. Other exceptions raised while an entity
                // reads pass through unchanged.
                ReadFromArchiveFile(entity);
            }
            catch (JsonException exception)
            {
                throw new StorageReadException("Deserialization of file in archive failed.", exception);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            // Dispose archive.
            source.Dispose();
            base.Dispose(isDisposing);
        }

        private void AddDataToChecksumCalculator(ChecksumCalculator checksumCalculator)
        {
            // The checksum entry is skipped because it cannot cover itself. This matches
            // ArchiveStorage, which computes the checksum from its data entries before it writes
            // the checksum entry.
            foreach (ZipArchiveEntry entry in source.Entries.Where(e => e.FullName != "checksum"))
            {
                using (var reader = new StreamReader(entry.Open()))
                {
                    checksumCalculator.AddData(entry.FullName, reader.ReadToEnd());
                    reader.Close();
                }
            }
        }

        private void ReadFromArchiveFile(ReadableEntity entity)
        {
            var readable = (IArchiveReadable) entity;
            readable.ReadFrom(this);
        }

        private static IEnumerable<ZipArchiveEntry> GetMatches(IEnumerable<ZipArchiveEntry> entries, string directory)
        {
            // Keeps only direct children of the directory. Appending a separator makes
            // GetDirectoryName return the directory itself, so for "layers" the entry
            // "layers/a.json" matches but "layers/sub/b.json" does not. The empty file name test
            // drops the folder entry "layers/" itself.
            return entries.Where(e =>
                System.IO.Path.GetDirectoryName(e.FullName) ==
                System.IO.Path.GetDirectoryName(directory + System.IO.Path.DirectorySeparatorChar) &&
                !string.IsNullOrEmpty(System.IO.Path.GetFileNameWithoutExtension(e.FullName)));
        }
    }
}
