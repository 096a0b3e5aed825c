/*
 * Stores one UpliftVan result under its Id: factor of safety, points, common slices, and the slip
 * plane given by left and right centers and a tangent line level.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableUpliftVanResult : MetaInfo
    {
        public string Id { get; set; }
        public double FactorOfSafety { get; set; }
        public IEnumerable<PersistablePoint> Points { get; set; }
        public IEnumerable<PersistableSlice> Slices { get; set; }
        public PersistablePoint LeftCenter { get; set; }
        public PersistablePoint RightCenter { get; set; }
        public double TangentLine { get; set; }
    }
}
