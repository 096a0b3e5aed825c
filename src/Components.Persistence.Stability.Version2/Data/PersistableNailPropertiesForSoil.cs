/*
 * Nail settings for the soil named by SoilId: compression ratio, rheological coefficient and a
 * Sigma–Tau bond stress list that is kept whether or not AreBondStressesActive is set.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableNailPropertiesForSoil
    {
        public string SoilId { get; set; }
        public double CompressionRatio { get; set; }
        public double RheologicalCoefficient { get; set; }
        public bool AreBondStressesActive { get; set; }
        public IList<PersistableBondStress> BondStresses { get; set; }
    }
}
