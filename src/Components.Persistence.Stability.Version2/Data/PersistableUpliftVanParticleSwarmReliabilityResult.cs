/*
 * Declares no members of its own; anything it carries is inherited from MetaInfo.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableUpliftVanParticleSwarmReliabilityResult : MetaInfo
    {
    }
}
