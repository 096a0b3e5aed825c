/*
 * Two circle centres, each of which may be absent, and the first circle's radius; no second radius
 * is stored.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableTwoCirclesOnTangentLine
    {
        public PersistablePoint? FirstCircleCenter { get; set; }
        public double FirstCircleRadius { get; set; }
        public PersistablePoint? SecondCircleCenter { get; set; }
    }
}
