/*
 * Slip plane limits in three groups, size, zone A and zone B, each with its own enable flag; the
 * numbers are stored whether or not their flag is set.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSlipPlaneConstraints
    {
        public bool IsSizeConstraintsEnabled { get; set; }
        public double MinimumSlipPlaneDepth { get; set; }
        public double MinimumSlipPlaneLength { get; set; }
        public bool IsZoneAConstraintsEnabled { get; set; }
        public double XLeftZoneA { get; set; }
        public double WidthZoneA { get; set; }
        public bool IsZoneBConstraintsEnabled { get; set; }
        public double XLeftZoneB { get; set; }
        public double WidthZoneB { get; set; }
    }
}
