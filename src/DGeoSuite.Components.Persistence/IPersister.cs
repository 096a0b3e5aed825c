using System;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// An object that is able to persist after being created by a <see cref="IPersisterCreator"/>.
    /// </summary>
    public interface IPersister : IDisposable
    {
        /// <summary>
        /// Persists the collection of <see cref="Persistee"/> to some storage medium.
        /// </summary>
        void Persist();
    }
}
