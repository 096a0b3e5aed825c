/*
 * Four ditch positions, from the embankment side to the land side, stored without any ordering
 * check.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableDitchCharacteristics
    {
        public double DitchEmbankmentSide { get; set; }
        public double DitchBottomEmbankmentSide { get; set; }
        public double DitchBottomLandSide { get; set; }
        public double DitchLandSide { get; set; }
    }
}
