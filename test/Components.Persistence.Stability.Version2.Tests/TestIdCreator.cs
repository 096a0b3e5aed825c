using DGeoSuite.Common;

namespace Components.Persistence.Stability.Version2.Tests
{
    /// <summary>
    /// Creates the ids "Id1", "Id2", ... in order.
    /// </summary>
    public class TestIdCreator : IIdCreator
    {
        /// <summary>
        /// Starts at zero and is per instance, so each new creator starts again at "Id1".
        /// </summary>
        private int count;

        public string Create()
        {
            // Incremented before use, so the first id is "Id1", not "Id0".
            count++;
            return "Id" + count;
        }
    }
}
