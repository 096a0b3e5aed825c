/*
 * Gathers every assessment result in one collection per analysis kind and calculation type. The
 * six PersistableAnalysisType values, each with and without reliability, give these twelve
 * collections: a plain result and a reliability result for Bishop, Bishop brute force, Spencer,
 * Spencer genetic, Uplift-Van and Uplift-Van particle swarm. A collection that is never set is
 * null rather than empty, so readers must allow for both.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableAssessmentResults
    {
        public IEnumerable<PersistableBishopResult> BishopResults { get; set; }
        public IEnumerable<PersistableBishopReliabilityResult> BishopReliabilityResults { get; set; }
        public IEnumerable<PersistableBishopBruteForceResult> BishopBruteForceResults { get; set; }
        public IEnumerable<PersistableBishopBruteForceReliabilityResult> BishopBruteForceReliabilityResults { get; set; }
        public IEnumerable<PersistableSpencerResult> SpencerResults { get; set; }
        public IEnumerable<PersistableSpencerReliabilityResult> SpencerReliabilityResults { get; set; }
        public IEnumerable<PersistableSpencerGeneticResult> SpencerGeneticResults { get; set; }
        public IEnumerable<PersistableSpencerGeneticReliabilityResult> SpencerGeneticReliabilityResults { get; set; }
        public IEnumerable<PersistableUpliftVanResult> UpliftVanResults { get; set; }
        public IEnumerable<PersistableUpliftVanReliabilityResult> UpliftVanReliabilityResults { get; set; }
        public IEnumerable<PersistableUpliftVanParticleSwarmResult> UpliftVanParticleSwarmResults { get; set; }
        public IEnumerable<PersistableUpliftVanParticleSwarmReliabilityResult> UpliftVanParticleSwarmReliabilityResults { get; set; }
    }
}
