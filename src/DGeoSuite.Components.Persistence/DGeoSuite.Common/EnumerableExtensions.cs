using System;
using System.Collections.Generic;
using System.Linq;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Extension methods for <see cref="IEnumerable{T}"/>.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Gets the first key, built from 1 upward, that none of the items has.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="keyFactory">Builds a key from a number.</param>
        /// <param name="keySelector">Gets the key of an item.</param>
        /// <returns>The first key that is not taken.</returns>
        public static TKey GetUniqueKey<T, TKey>(this IEnumerable<T> items, Func<int, TKey> keyFactory, Func<T, TKey> keySelector)
        {
            // The taken keys are gathered once, so each candidate is checked in constant time.
            HashSet<TKey> takenKeys = items.Select(keySelector).ToHashSet();
            var i = 1;
            // With keys 1, 2 and 4 taken this returns keyFactory(3). keyFactory must give distinct
            // keys for distinct numbers and the same key on every call, or the loop may not end.
            while (takenKeys.Contains(keyFactory(i)))
            {
                i++;
            }

            return keyFactory(i);
        }
    }
}
