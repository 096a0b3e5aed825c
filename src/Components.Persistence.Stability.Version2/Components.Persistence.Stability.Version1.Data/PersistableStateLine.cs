/*
 * Keeps a state line's trace points and its state values as two separate sequences.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableStateLine
    {
        public IEnumerable<PersistablePoint> Points { get; set; }
        public IEnumerable<PersistableStateLinePoint> Values { get; set; }
    }
}
