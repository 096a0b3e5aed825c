namespace DGeoSuite.Common
{
    /// <summary>
    /// Creates ids.
    /// </summary>
    public interface IIdCreator
    {
        /// <summary>
        /// Creates a new id.
        /// </summary>
        /// <returns>An id that this creator did not return before.</returns>
        string Create();
    }
}
