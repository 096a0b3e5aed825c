using System;
using DGeoSuite.Common;

namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// An entity which can be read.
    /// </summary>
    public abstract class ReadableEntity
    {
    }

    /// <summary>
    /// An entity which can be read and carries an object of the given type.
    /// </summary>
    /// <typeparam name="T">The type of the object.</typeparam>
    public abstract class ReadableEntity<T> : ReadableEntity
    {
        /// <summary>
        /// Gets or sets the object.
        /// </summary>
        public T? Object { get; set; }
    }
}
