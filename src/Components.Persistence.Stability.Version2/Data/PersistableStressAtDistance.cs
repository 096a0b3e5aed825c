/*
 * Pairs a stress value with the distance at which it applies.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStressAtDistance
    {
        public double Distance { get; set; }
        public double Stress { get; set; }
    }
}
