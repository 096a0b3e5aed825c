using System;
using DGeoSuite.Components.Persistence;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Source from which readable entities are read.
    /// </summary>
    public abstract class Source : IDisposable
    {
        /// <summary>
        /// Gets the path of the source.
        /// </summary>
        public string Path { get; protected set; } = string.Empty;

        /// <summary>
        /// Checks whether the content of the source matches its stored checksum.
        /// </summary>
        /// <returns><c>true</c> when the content is unchanged; otherwise <c>false</c>.</returns>
        public abstract bool IsIntegrityCheckSuccessful();

        /// <summary>
        /// Reads the entity from the source.
        /// </summary>
        /// <param name="entity">The entity to read.</param>
        public abstract void Read(ReadableEntity entity);

        /// <summary>
        /// Releases the source.
        /// </summary>
        public void Dispose()
        {
            // Subclasses release their resources by overriding Dispose(bool). SuppressFinalize
            // skips finalization for any subclass that declares a finalizer, since the resources
            // are already released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of the source.
        /// </summary>
        /// <param name="isDisposing">Whether the call comes from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose(bool isDisposing)
        {
        }
    }
}
