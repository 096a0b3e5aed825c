/*
 * Six analysis kinds, numbered 0 to 5 in declaration order, so Bishop is the default value.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public enum PersistableAnalysisType
    {
        Bishop,
        BishopBruteForce,
        Spencer,
        SpencerGenetic,
        UpliftVan,
        UpliftVanParticleSwarm
    }
}
