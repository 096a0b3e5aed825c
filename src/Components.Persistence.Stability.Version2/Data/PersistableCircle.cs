/*
 * A centre and a radius; an unset centre holds the struct default (0, 0).
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableCircle
    {
        public PersistablePoint Center { get; set; }
        public double Radius { get; set; }
    }
}
