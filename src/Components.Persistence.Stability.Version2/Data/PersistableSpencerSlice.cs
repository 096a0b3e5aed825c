/*
 * Adds to the common slice a force, a Y value and an angle for each of its two sides, left and
 * right.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSpencerSlice : PersistableSlice
    {
        public double LeftForce { get; set; }
        public double LeftForceY { get; set; }
        public double LeftForceAngle { get; set; }
        public double RightForce { get; set; }
        public double RightForceY { get; set; }
        public double RightForceAngle { get; set; }
    }
}
