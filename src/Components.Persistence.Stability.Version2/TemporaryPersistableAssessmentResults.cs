/*
 * Collects migrated assessment results in twelve lists, a plain result list and a reliability
 * result list for each of six analysis methods. Every list is created empty and has no setter, so
 * migrators add to it directly and no list is null. Version1To2Migrator then hands these same list
 * references to the final PersistableAssessmentResults.
 */
using Components.Persistence.Stability.Version2.Data;
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2
{
    public class TemporaryPersistableAssessmentResults
    {
        /// <summary>
        /// A result list added to this class must also be assigned by name in Version1To2Migrator,
        /// or its contents never reach the output model.
        /// </summary>
        public List<PersistableBishopResult> BishopResults { get; } = new List<PersistableBishopResult>();
        public List<PersistableBishopReliabilityResult> BishopReliabilityResults { get; } = new List<PersistableBishopReliabilityResult>();

        public List<PersistableBishopBruteForceResult> BishopBruteForceResults { get; } = new List<PersistableBishopBruteForceResult>();
        public List<PersistableBishopBruteForceReliabilityResult> BishopBruteForceReliabilityResults { get; } = new List<PersistableBishopBruteForceReliabilityResult>();

        public List<PersistableSpencerResult> SpencerResults { get; } = new List<PersistableSpencerResult>();
        public List<PersistableSpencerReliabilityResult> SpencerReliabilityResults { get; } = new List<PersistableSpencerReliabilityResult>();

        public List<PersistableSpencerGeneticResult> SpencerGeneticResults { get; } = new List<PersistableSpencerGeneticResult>();
        public List<PersistableSpencerGeneticReliabilityResult> SpencerGeneticReliabilityResults { get; } = new List<PersistableSpencerGeneticReliabilityResult>();

        public List<PersistableUpliftVanResult> UpliftVanResults { get; } = new List<PersistableUpliftVanResult>();
        public List<PersistableUpliftVanReliabilityResult> UpliftVanReliabilityResults { get; } = new List<PersistableUpliftVanReliabilityResult>();

        public List<PersistableUpliftVanParticleSwarmResult> UpliftVanParticleSwarmResults { get; } = new List<PersistableUpliftVanParticleSwarmResult>();
        public List<PersistableUpliftVanParticleSwarmReliabilityResult> UpliftVanParticleSwarmReliabilityResults { get; } = new List<PersistableUpliftVanParticleSwarmReliabilityResult>();
    }
}
