/*
 * A search grid built from a nullable bottom left corner, a spacing and point counts in X and Z;
 * the counts and spacing are not checked here.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSearchGrid
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint? BottomLeft { get; set; }
        public double Space { get; set; }
        public int NumberOfPointsInX { get; set; }
        public int NumberOfPointsInZ { get; set; }
    }
}
