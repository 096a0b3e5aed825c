/*
 * Counts up per instance from zero, so the first id is "1". Numbers are formatted with the
 * invariant culture, so no locale changes the text.
 */
using System.Globalization;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Creates ids by counting: "1", "2", ...
    /// </summary>
    public class IdCreator : IIdCreator
    {
        private int lastId;

        /// <inheritdoc/>
        public string Create()
        {
            lastId++;
            return lastId.ToString(CultureInfo.InvariantCulture);
        }
    }
}
