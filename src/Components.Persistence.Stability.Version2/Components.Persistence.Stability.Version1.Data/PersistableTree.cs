/*
 * A tree's input: its location, force, root zone width and spread, with a label and notes.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableTree
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public double Force { get; set; }
        public double RootZoneWidth { get; set; }
        public double Spread { get; set; }
        public PersistablePoint Location { get; set; }
    }
}
