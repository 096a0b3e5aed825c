/*
 * Consolidations applied for one layer id; the list starts empty and cannot be replaced.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableLayerLoad
    {
        public string LayerId { get; set; }
        public List<PersistableConsolidation> Consolidations { get; } = new List<PersistableConsolidation>();
    }
}
