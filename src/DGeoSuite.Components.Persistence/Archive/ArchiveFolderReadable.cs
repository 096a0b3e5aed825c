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
    /// Class representing an archive folder which can be read from.
    /// </summary>
    /// <typeparam name="T">Entry type.</typeparam>
    public class ArchiveFolderReadable<T> : ReadableEntity<IEnumerable<T>>, IArchiveReadable
    {
        /// <summary>
        /// Creates a new instance of <see cref="ArchiveFolderReadable{T}"/>.
        /// </summary>
        /// <param name="source">The folder within the archive to read from.</param>
        public ArchiveFolderReadable(string source)
        {
            Source = source;
        }

        /// <summary>
        /// Reads all entries of the folder from the given archive source.
        /// </summary>
        /// <param name="source">The archive source to read from.</param>
        public void ReadFrom(ArchiveSource source)
        {
            // Only entries lying directly in the Source folder are read, not those in subfolders.
            IEnumerable<ZipArchiveEntry> entries = source.GetEntries(Source);
            SetObject(entries.Select(ReadEntry));
        }

        private static Type Type => typeof(T);

        private string Source { get; }

        /// <summary>
        /// Reads the whole entry as text and deserializes it to T with JsonFileSettings. The stream
        /// is closed per entry.
        /// </summary>
        private static T ReadEntry(ZipArchiveEntry file)
        {
            using (var reader = new StreamReader(file.Open()))
            {
                return (T) JsonConvert.DeserializeObject(reader.ReadToEnd(), Type, new JsonFileSettings())!;
            }
        }

        private void SetObject(IEnumerable<T> obj)
        {
            // Required because the result of 'System.Collections.Generic.IEnumerable<T>.Select<T, T>(Delegate)' 
            // (which is asigned to obj) is a lazily evaluated container.
            obj = obj.ToArray();
            // An empty folder yields default, which is null here, instead of an empty sequence, so
            // callers must check for null.
            Object = obj.Any() ? obj : default;
        }
    }
}
