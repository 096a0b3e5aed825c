/*
 * Holds a state value at position X with its own Id, separate Above and Below stresses, and flags
 * for probabilistic use and for correlating Above with Below.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStateLinePoint
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public double X { get; set; }
        public bool IsProbabilistic { get; set; }
        public bool IsAboveAndBelowCorrelated { get; set; }
        public PersistableStress Above { get; set; }
        public PersistableStress Below { get; set; }
    }
}
