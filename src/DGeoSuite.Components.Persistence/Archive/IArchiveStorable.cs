namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Type defining data that can be stored in an <see cref="ArchiveStorage"/>.
    /// </summary>
    public interface IArchiveStorable
    {
        /// <summary>
        /// File name including path within the archive the data will be stored.
        /// </summary>
        string File { get; }

        /// <summary>
        /// Data to be stored in the file.
        /// </summary>
        string Data { get; }
    }
}
