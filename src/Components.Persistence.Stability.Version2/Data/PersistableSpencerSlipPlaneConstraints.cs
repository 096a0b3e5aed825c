/*
 * Bundles an on/off flag with two limits for Spencer slip planes: a minimum angle between slices
 * and a minimum thrust line percentage inside slices.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSpencerSlipPlaneConstraints
    {
        public bool IsEnabled { get; set; }
        public double MinimumAngleBetweenSlices { get; set; }
        public double MinimumThrustLinePercentageInsideSlices { get; set; }
    }
}
