/*
 * A mutable X, Z struct that defaults to (0, 0); its nullable form marks points that may be
 * absent.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public struct PersistablePoint
    {
        public PersistablePoint(double x, double z)
        {
            X = x;
            Z = z;
        }

        public double X { get; set; }
        public double Z { get; set; }
    }
}
