/*
 * Holds a waternet under an Id that PersistableStage.WaternetId names: the unit weight of water,
 * head lines, reference lines, and PhreaticLineId, which names the phreatic line by id.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableWaternet : MetaInfo
    {
        public string Id { get; set; }
        public double UnitWeightWater { get; set; }
        public IEnumerable<PersistableHeadLine> HeadLines { get; set; }
        public IEnumerable<PersistableReferenceLine> ReferenceLines { get; set; }
        public string PhreaticLineId { get; set; }
    }
}
