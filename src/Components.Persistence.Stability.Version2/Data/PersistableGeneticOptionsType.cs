/*
 * Genetic search options, with Default as the only value.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public enum PersistableGeneticOptionsType
    {
        Default
    }
}
