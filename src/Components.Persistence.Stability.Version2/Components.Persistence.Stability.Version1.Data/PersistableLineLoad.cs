/*
 * A labelled load at one point with a magnitude, spread and angle, plus per-layer consolidations.
 * Location defaults to (0, 0), and the consolidation list starts empty and is never null.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableLineLoad
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint Location { get; set; }
        public double Magnitude { get; set; }
        public double Spread { get; set; }
        public double Angle { get; set; }
        public List<PersistableConsolidation> Consolidations { get; } = new List<PersistableConsolidation>();
    }
}
