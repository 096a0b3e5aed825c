using System;
using DGeoSuite.Common;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Reads an object of the given type from a <see cref="Common.Source"/>.
    /// </summary>
    /// <typeparam name="T">The type of the object read.</typeparam>
    public abstract class Reader<T> : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Reader{T}"/> class.
        /// </summary>
        /// <param name="source">The source to read from.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="source"/> is <c>null</c>.</exception>
        protected Reader(Source source)
        {
            // The reader owns the source: disposing the reader disposes the source, so the source
            // must not be used after the reader is disposed.
            Source = source ?? throw new ArgumentNullException(nameof(source));
        }

        /// <summary>
        /// Gets the source to read from.
        /// </summary>
        protected Source Source { get; }

        /// <summary>
        /// Reads the object from the source.
        /// </summary>
        /// <returns>The object read.</returns>
        public abstract T Read();

        /// <summary>
        /// Closes the source.
        /// </summary>
        public void Dispose()
        {
            // Disposing twice calls Source.Dispose twice, so subclasses of Source must tolerate
            // repeated disposal.
            Source.Dispose();
        }
    }
}
