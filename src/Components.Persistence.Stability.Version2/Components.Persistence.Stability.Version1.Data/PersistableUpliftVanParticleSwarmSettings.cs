/*
 * Particle swarm search input: search areas A and B, a tangent area, slip plane constraints and an
 * options type that may be left null.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableUpliftVanParticleSwarmSettings
    {
        public PersistableSearchArea SearchAreaA { get; set; }
        public PersistableSearchArea SearchAreaB { get; set; }
        public PersistableTangentArea TangentArea { get; set; }
        public PersistableSlipPlaneConstraints SlipPlaneConstraints { get; set; }
        public PersistableParticleSwarmOptionsType? OptionsType { get; set; }
    }
}
