/*
 * Two calculation modes; Deterministic is value 0 and therefore the default.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public enum PersistableCalculationType
    {
        Deterministic,
        Probabilistic
    }
}
