/*
 * A deterministic Spencer outcome: factor of safety, points, Spencer slices, and a slip plane
 * given as points rather than a circle.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSpencerResult
    {
        public string Id { get; set; }
        public double FactorOfSafety { get; set; }
        public IEnumerable<PersistablePoint> Points { get; set; }
        public IEnumerable<PersistableSpencerSlice> Slices { get; set; }
        public IEnumerable<PersistablePoint> SlipPlane { get; set; }
    }
}
