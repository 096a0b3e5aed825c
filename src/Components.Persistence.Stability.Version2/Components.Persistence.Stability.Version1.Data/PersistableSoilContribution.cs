/*
 * One property's contribution for a soil id: alpha, uncorrelated alpha and value, all doubles.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilContribution
    {
        public string Property { get; set; }
        public double Alpha { get; set; }
        public double UncorrelatedAlpha { get; set; }
        public double Value { get; set; }
        public string SoilId { get; set; }
    }
}
