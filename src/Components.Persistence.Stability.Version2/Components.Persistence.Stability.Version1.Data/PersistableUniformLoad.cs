/*
 * A uniform load from Start to End with a magnitude and spread, plus consolidation degrees per
 * layer.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableUniformLoad
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public double Start { get; set; }
        public double End { get; set; }
        public double Magnitude { get; set; }
        public double Spread { get; set; }
        /// <summary>
        /// Get-only and created empty, so it is never null; entries are added to it, not assigned.
        /// </summary>
        public List<PersistableConsolidation> Consolidations { get; } = new List<PersistableConsolidation>();
    }
}
