/*
 * Six analysis kinds, each with its own pair of result collections.
 */
namespace Components.Persistence.Stability.Version2.Data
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
