/*
 * How one calculation input contributed to a reliability result, linked to its calculation by
 * CalculationId.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableCalculationContribution
    {
        public string Property { get; set; }
        public double Alpha { get; set; }
        public double UncorrelatedAlpha { get; set; }
        public double Value { get; set; }
        public string CalculationId { get; set; }
    }
}
