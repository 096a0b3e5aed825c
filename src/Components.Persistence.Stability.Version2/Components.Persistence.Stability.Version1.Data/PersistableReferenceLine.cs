/*
 * An identified and labelled point sequence that links to two other records through the string ids
 * TopHeadLineId and BottomHeadLineId, which are not checked here.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableReferenceLine
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public IEnumerable<PersistablePoint> Points { get; set; }
        public string TopHeadLineId { get; set; }
        public string BottomHeadLineId { get; set; }
    }
}
