/*
 * Holds a Spencer calculation's label, notes and slip plane, kept as an indexable IList of points.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSpencerSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public IList<PersistablePoint> SlipPlane { get; set; }
    }
}
