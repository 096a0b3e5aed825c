namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Generic class that contains common constants.
    /// </summary>
    public static class PersistenceConstants
    {
        /// <summary>
        /// Defines the concept of a folder within an archive.
        /// </summary>
        public const string ArchiveDirectorySeparator = "/";
    }
}
