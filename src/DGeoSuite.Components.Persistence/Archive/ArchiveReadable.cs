using System;
using System.IO;
using System.IO.Compression;
using DGeoSuite.Common;
using Newtonsoft.Json;

namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Type defining an element that can be read from an archive.
    /// </summary>
    /// <typeparam name="T">The type this object carries.</typeparam>
    public sealed class ArchiveReadable<T> : ReadableEntity<T>, IArchiveReadable
    {
        public ArchiveReadable(string source)
        {
            Source = source;
        }

        public void ReadFrom(ArchiveSource source)
        {
            ZipArchiveEntry? file = source.GetEntry(Source);
            // A missing entry is not an error: Object keeps whatever value it already had, so
            // callers must check it.
            if (file == null)
            {
                return;
            }

            using (var reader = new StreamReader(file.Open()))
            {
                // Deserializes against the runtime type of T through the non-generic overload; a
                // JSON literal null leaves Object null.
                Object = (T?) JsonConvert.DeserializeObject(reader.ReadToEnd(), Type, new JsonFileSettings());
            }
        }

        private static Type Type => typeof(T);

        private string Source { get; }
    }

    /// <summary>
    /// Type defining an element that can be read from an archive.
    /// </summary>
    internal interface IArchiveReadable
    {
        /// <summary>
        /// Reads from the input source.
        /// </summary>
        /// <param name="source">The source to read from.</param>
        void ReadFrom(ArchiveSource source);
    }
}
