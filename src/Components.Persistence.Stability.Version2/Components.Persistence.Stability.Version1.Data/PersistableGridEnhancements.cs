/*
 * One flag, ExtrapolateSearchSpace, which is off by default because a bool defaults to false.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableGridEnhancements
    {
        public bool ExtrapolateSearchSpace { get; set; }
    }
}
