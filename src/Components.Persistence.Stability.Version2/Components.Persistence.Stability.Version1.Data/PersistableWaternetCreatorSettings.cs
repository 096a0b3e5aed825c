/*
 * Holds the settings that a stage selects through WaternetCreatorSettingsId: embankment and ditch
 * geometry, water levels, offsets, drainage, aquifer layer ids, leakage lengths and heads. Each
 * optional part is a flag next to its values. The values stay stored when the flag is off, so a
 * reader must check the flag first.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableWaternetCreatorSettings
    {
        public string Id { get; set; }
        public PersistableEmbankmentCharacteristics EmbankmentCharacteristics { get; set; }
        public PersistableDitchCharacteristics DitchCharacteristics { get; set; }
        public bool IsDitchPresent { get; set; }
        public string EmbankmentSoilScenario { get; set; }
        public double NormativeWaterLevel { get; set; }
        public double MeanWaterLevel { get; set; }
        public double WaterLevelHinterland { get; set; }
        public double InitialLevelEmbankmentTopWaterSide { get; set; }
        public double InitialLevelEmbankmentTopLandSide { get; set; }
        /// <summary>
        /// The four offsets below are stored whether or not defaults are used.
        /// </summary>
        public bool UseDefaultOffsets { get; set; }
        public double OffsetEmbankmentTopWaterSide { get; set; }
        public double OffsetEmbankmentTopLandSide { get; set; }
        public double OffsetShoulderBaseLandSide { get; set; }
        public double OffsetEmbankmentToeLandSide { get; set; }
        public bool IsDrainageConstructionPresent { get; set; }
        public PersistablePoint DrainageConstruction { get; set; }
        /// <summary>
        /// Plain strings, not checked against any layer here.
        /// </summary>
        public string AquiferLayerId { get; set; }
        public string AquiferInsideAquitardLayerId { get; set; }
        public bool AdjustForUplift { get; set; }
        public bool IsAquiferLayerInsideAquitard { get; set; }
        /// <summary>
        /// Leakage lengths come in pairs, outwards and inwards, for each of the two aquifer kinds.
        /// </summary>
        public double PleistoceneLeakageLengthOutwards { get; set; }
        public double AquiferLayerInsideAquitardLeakageLengthOutwards { get; set; }
        public double PleistoceneLeakageLengthInwards { get; set; }
        public double AquiferLayerInsideAquitardLeakageLengthInwards { get; set; }
        public double AquitardHeadWaterSide { get; set; }
        public double AquitardHeadLandSide { get; set; }
        public double IntrusionLength { get; set; }
    }
}
