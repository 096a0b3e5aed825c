/*
 * Bundles four search inputs: grid, tangent lines, grid enhancements and slip plane constraints.
 * Each is a reference that may be null.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableBishopBruteForceSettings
    {
        public PersistableSearchGrid SearchGrid { get; set; }
        public PersistableTangentLines TangentLines { get; set; }
        public PersistableGridEnhancements GridEnhancements { get; set; }
        public PersistableSlipPlaneConstraints SlipPlaneConstraints { get; set; }
    }
}
