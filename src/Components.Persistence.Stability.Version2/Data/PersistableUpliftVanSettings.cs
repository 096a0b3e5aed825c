/*
 * Holds an UpliftVan calculation's label, notes and a slip plane made of two circles on a tangent
 * line.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableUpliftVanSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistableTwoCirclesOnTangentLine SlipPlane { get; set; }
    }
}
