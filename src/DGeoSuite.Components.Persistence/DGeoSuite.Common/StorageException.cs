using System;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Exception thrown when a storage could not be read or written.
    /// </summary>
    public class StorageException : Exception
    {
        /// <summary>
        /// Creates a new instance of <see cref="StorageException"/>.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        /// <param name="innerException">The exception that caused this exception.</param>
        public StorageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Exception thrown when a storage could not be read.
    /// </summary>
    public class StorageReadException : StorageException
    {
        /// <inheritdoc/>
        public StorageReadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Exception thrown when a storage could not be written.
    /// </summary>
    public class StorageWriteException : StorageException
    {
        /// <inheritdoc/>
        public StorageWriteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Exception thrown when a storage is handed a persistee it cannot store.
    /// </summary>
    public class NotSupportedPersisteeException : Exception
    {
        /// <summary>
        /// Creates a new instance of <see cref="NotSupportedPersisteeException"/>.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public NotSupportedPersisteeException(string message) : base(message)
        {
        }
    }
}
