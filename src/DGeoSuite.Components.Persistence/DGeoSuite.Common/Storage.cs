using System;
using DGeoSuite.Components.Persistence;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Storage medium to which persistees are written.
    /// </summary>
    public abstract class Storage : IDisposable
    {
        /// <summary>
        /// Stores a persistee.
        /// </summary>
        /// <param name="persistee">The persistee to store.</param>
        public abstract void Store(Persistee persistee);

        /// <summary>
        /// Releases the storage, which completes the writing of its data.
        /// </summary>
        public void Dispose()
        {
            // Subclasses complete writing in Dispose(bool), so the stored data is only complete
            // once the storage has been disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of the storage.
        /// </summary>
        /// <param name="isDisposing">Whether the call comes from <see cref="Dispose()"/>.</param>
        protected virtual void Dispose(bool isDisposing)
        {
        }
    }
}
