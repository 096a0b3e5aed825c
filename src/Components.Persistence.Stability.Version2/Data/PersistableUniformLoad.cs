/*
 * Describes a uniform load from Start to End with a magnitude and a spread, plus its consolidation
 * entries, a label and notes.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableUniformLoad
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public double Start { get; set; }
        public double End { get; set; }
        public double Magnitude { get; set; }
        public double Spread { get; set; }
        public IEnumerable<PersistableConsolidation> Consolidations { get; set; }
    }
}
