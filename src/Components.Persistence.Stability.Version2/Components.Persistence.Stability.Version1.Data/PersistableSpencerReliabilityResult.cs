/*
 * A probabilistic Spencer outcome with the same fields as the Bishop reliability result, except
 * that a slip-plane point sequence replaces the circle. Converged defaults to false, and the
 * sequences stay null until assigned.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSpencerReliabilityResult
    {
        public string Id { get; set; }
        public double FailureProbability { get; set; }
        public double ReliabilityIndex { get; set; }
        public bool Converged { get; set; }
        public IEnumerable<PersistableSoilContribution> SoilContributions { get; set; }
        public IEnumerable<PersistableStatePointContribution> StatePointContributions { get; set; }
        public IEnumerable<PersistableStateLinePointContribution> StateLinePointContributions { get; set; }
        public IEnumerable<PersistableStageContribution> StageContributions { get; set; }
        public IEnumerable<PersistablePoint> SlipPlane { get; set; }
    }
}
