/*
 * Holds the single flag for extrapolating the search space.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableGridEnhancements
    {
        public bool ExtrapolateSearchSpace { get; set; }
    }
}
