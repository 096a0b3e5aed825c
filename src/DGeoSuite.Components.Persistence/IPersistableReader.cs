namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Interface containing the logic required to read a file.
    /// </summary>
    public interface IPersistableReader<out T>
    {
        /// <summary>
        /// The data to be read from file.
        /// </summary>
        T? Data { get; }

        /// <summary>
        /// Read from the given file path.
        /// </summary>
        void Read(string filePath);

        /// <summary>
        /// Returns whether to be routed to migration of the given file.
        /// </summary>
        bool ShouldMigrate(string filePath);
    }
}
