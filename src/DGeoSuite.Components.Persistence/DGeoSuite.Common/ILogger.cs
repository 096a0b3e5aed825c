namespace DGeoSuite.Common
{
    /// <summary>
    /// Logger that reports the outcome of an action to the user.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        void Error(string message);

        /// <summary>
        /// Logs a success message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        void Success(string message);
    }
}
