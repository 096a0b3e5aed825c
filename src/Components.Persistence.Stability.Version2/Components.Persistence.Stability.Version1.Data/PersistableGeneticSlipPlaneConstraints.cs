/*
 * Two minimum limits guarded by IsEnabled; it defaults to false, so both limits start switched
 * off.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableGeneticSlipPlaneConstraints
    {
        public bool IsEnabled { get; set; }
        public double MinimumAngleBetweenSlices { get; set; }
        public double MinimumThrustLinePercentageInsideSlices { get; set; }
    }
}
