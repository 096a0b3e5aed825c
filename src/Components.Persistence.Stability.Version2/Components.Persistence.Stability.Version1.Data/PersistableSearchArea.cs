/*
 * A labelled rectangle from TopLeft with a width and height; TopLeft is nullable, so an absent
 * corner differs from (0, 0).
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSearchArea
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint? TopLeft { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
