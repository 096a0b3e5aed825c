/*
 * Consolidation degrees tied to the layer named by LayerId.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableLayerLoad
    {
        public string LayerId { get; set; }
        public IEnumerable<PersistableConsolidation> Consolidations { get; set; }
    }
}
