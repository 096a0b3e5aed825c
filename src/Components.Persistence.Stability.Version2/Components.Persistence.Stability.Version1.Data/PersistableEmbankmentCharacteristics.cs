/*
 * Five positions along an embankment profile, from the water-side toe to the land-side toe. Unset
 * values stay zero, which cannot be told apart from a real zero.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableEmbankmentCharacteristics
    {
        public double EmbankmentToeWaterSide { get; set; }
        public double EmbankmentTopWaterSide { get; set; }
        public double EmbankmentTopLandSide { get; set; }
        public double ShoulderBaseLandSide { get; set; }
        public double EmbankmentToeLandSide { get; set; }
    }
}
