/*
 * Stores a Spencer reliability result under its Id: failure probability, reliability index and a
 * convergence flag, contributions per soil, state point, state line point and calculation, and the
 * slip plane as points.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSpencerReliabilityResult : MetaInfo
    {
        public string Id { get; set; }
        /// <summary>
        /// FailureProbability and ReliabilityIndex are separate properties; nothing here derives
        /// one from the other, so both must be set.
        /// </summary>
        public double FailureProbability { get; set; }
        public double ReliabilityIndex { get; set; }
        public bool Converged { get; set; }
        public IEnumerable<PersistableSoilContribution> SoilContributions { get; set; }
        public IEnumerable<PersistableStatePointContribution> StatePointContributions { get; set; }
        public IEnumerable<PersistableStateLinePointContribution> StateLinePointContributions { get; set; }
        public IEnumerable<PersistableCalculationContribution> CalculationContributions { get; set; }
        public IEnumerable<PersistablePoint> SlipPlane { get; set; }
    }
}
