namespace DGeoSuite.Components.Persistence.Compatibility
{
    /// <summary>
    /// Basic information which is stored as meta info when written under the supplied 
    /// native file format version.
    /// </summary>
    public interface IMetaInfo
    {
        /// <summary>
        /// Gets the content version.
        /// </summary>
        string? ContentVersion { get; }
    }
}
