/*
 * Groups the settings of a brute-force Bishop calculation (search grid, tangent lines, grid
 * enhancements and slip plane constraints) as serializable properties.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableBishopBruteForceSettings
    {
        public PersistableSearchGrid SearchGrid { get; set; }

        public PersistableTangentLines TangentLines { get; set; }
        public PersistableGridEnhancements GridEnhancements { get; set; }
        public PersistableSlipPlaneConstraints SlipPlaneConstraints { get; set; }
    }
}
