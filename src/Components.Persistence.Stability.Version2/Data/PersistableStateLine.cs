/*
 * Pairs a polyline of points with state line point values, each placed at an X position.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStateLine
    {
        public IEnumerable<PersistablePoint> Points { get; set; }
        public IEnumerable<PersistableStateLinePoint> Values { get; set; }
    }
}
