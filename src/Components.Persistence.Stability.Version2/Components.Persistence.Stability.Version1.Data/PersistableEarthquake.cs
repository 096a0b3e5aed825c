/*
 * Earthquake settings: an enable flag, label, notes, three factors and per-layer consolidations.
 * IsEnabled defaults to false, and the consolidation list starts empty and cannot be swapped.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableEarthquake
    {
        public bool IsEnabled { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public double HorizontalFactor { get; set; }
        public double VerticalFactor { get; set; }
        public double FreeWaterFactor { get; set; }
        public List<PersistableConsolidation> Consolidations { get; } = new List<PersistableConsolidation>();
    }
}
