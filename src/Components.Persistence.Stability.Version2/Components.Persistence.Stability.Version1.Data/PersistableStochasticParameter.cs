/*
 * Mean and standard deviation, kept even when IsProbabilistic is false.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableStochasticParameter
    {
        public bool IsProbabilistic { get; set; }
        public double Mean { get; set; }
        public double StandardDeviation { get; set; }
    }
}
