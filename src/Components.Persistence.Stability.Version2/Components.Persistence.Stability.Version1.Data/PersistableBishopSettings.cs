/*
 * Labelled Bishop input holding one circle, which is null when none is given.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableBishopSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistableCircle Circle { get; set; }
    }
}
