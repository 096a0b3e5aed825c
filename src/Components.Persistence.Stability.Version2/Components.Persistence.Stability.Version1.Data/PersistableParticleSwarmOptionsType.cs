/*
 * One member, Default, which equals zero and so is the default value.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public enum PersistableParticleSwarmOptionsType
    {
        Default
    }
}
