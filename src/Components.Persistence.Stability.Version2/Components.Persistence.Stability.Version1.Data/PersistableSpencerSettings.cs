/*
 * Holds the saved input for a Spencer slip plane: a label, free notes and the plane itself as a
 * sequence of points rather than a circle.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSpencerSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public IEnumerable<PersistablePoint> SlipPlane { get; set; }
    }
}
