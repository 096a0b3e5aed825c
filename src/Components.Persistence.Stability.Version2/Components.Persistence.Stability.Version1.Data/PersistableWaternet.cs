/*
 * A waternet under one Id: the unit weight of water, its head lines and reference lines, and
 * PhreaticLineId held as a plain string reference.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableWaternet
    {
        public string Id { get; set; }
        public double UnitWeightWater { get; set; }
        public IEnumerable<PersistableHeadLine> HeadLines { get; set; }
        public IEnumerable<PersistableReferenceLine> ReferenceLines { get; set; }
        public string PhreaticLineId { get; set; }
    }
}
