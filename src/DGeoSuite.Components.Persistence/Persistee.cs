using System;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Type describing an entity that can be persisted.
    /// </summary>
    public abstract class Persistee
    {
    }

    /// <summary>
    /// Collection of persistees. Internally manages next call to implement iterator.
    /// </summary>
    public abstract class Persistees
    {
        /// <summary>
        /// Returns the next persistee in the collection.
        /// </summary>
        /// <returns>The next persistee, or <c>null</c> when the collection is exhausted.</returns>
        public abstract Persistee Next();
    }
}
