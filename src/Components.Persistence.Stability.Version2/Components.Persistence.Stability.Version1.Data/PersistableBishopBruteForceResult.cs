/*
 * One brute-force Bishop outcome: factor of safety, points, slices and circle. It has the same
 * shape as PersistableBishopResult but is a separate type.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableBishopBruteForceResult
    {
        public string Id { get; set; }
        public double FactorOfSafety { get; set; }
        public IEnumerable<PersistablePoint> Points { get; set; }
        public IEnumerable<PersistableSlice> Slices { get; set; }
        public PersistableCircle Circle { get; set; }
    }
}
