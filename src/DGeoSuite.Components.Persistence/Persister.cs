using System;
using DGeoSuite.Common;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// This class is responsible for persisting the Persistees to a Storage.
    /// </summary>
    public sealed class Persister : IPersister
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Persister"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="persistees">The persistees.</param>
        /// <exception cref="ArgumentNullException">Thrown when an input argument is <c>null</c>.</exception>
        public Persister(Storage storage, Persistees persistees)
        {
            // Checking here makes a null argument fail at construction rather than later inside
            // Persist or Dispose.
            Storage = storage ?? throw new ArgumentNullException(nameof(storage));
            Persistees = persistees ?? throw new ArgumentNullException(nameof(persistees));
        }

        /// <summary>
        /// Persists the project.
        /// </summary>
        public void Persist()
        {
            Persistee current = Persistees.Next();
            // Next signals exhaustion with null, so an empty collection stores nothing and the
            // loop stops at the first null.
            while (current != null)
            {
                Storage.Store(current);
                current = Persistees.Next();
            }
        }

        /// <summary>
        /// Releases all managed and unmanaged resources used by this <see cref="T:System.IDisposable"/> related to the various
        /// <see cref="Storage"/> instances. Includes final write of data to the storage file.
        /// </summary>
        public void Dispose()
        {
            // Disposing performs the final write, so Persist must come before Dispose.
            Storage.Dispose();
        }

        private Persistees Persistees { get; }

        private Storage Storage { get; }
    }
}
