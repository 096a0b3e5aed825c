/*
 * A single member, Default, which is also the enum's zero value.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public enum PersistableGeneticOptionsType
    {
        Default
    }
}
