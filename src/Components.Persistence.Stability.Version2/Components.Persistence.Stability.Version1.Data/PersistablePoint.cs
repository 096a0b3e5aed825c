/*
 * A value-type X and Z pair; it is copied on assignment and defaults to (0, 0).
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public struct PersistablePoint
    {
        public double X { get; set; }
        public double Z { get; set; }
    }
}
