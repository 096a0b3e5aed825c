/*
 * An editable point outline of one layer; its Id is what LayerId fields elsewhere name.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableLayer
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public IList<PersistablePoint> Points { get; set; }
    }
}
