namespace DGeoSuite.Components.Persistence
{
    /// <summary>
    /// Defines a factory type that can create <see cref="IPersister"/> instances from a given file path.
    /// </summary>
    public interface IPersisterCreator
    {
        /// <summary>
        /// Create a <see cref="IPersister"/> that has the logic required to persist the collection of
        /// <see cref="Persistee"/> to the given file path.
        /// </summary>
        IPersister Create(string filePath);
    }
}
