/*
 * Converts a Version1 waternet creator settings object to Version2, appends it to the temporary
 * model and returns its new ID, or null when there is nothing to migrate. Most values (water
 * levels, offsets, leakage lengths, aquitard heads and flags) are copied as they are. The
 * embankment and ditch characteristics are rebuilt field by field, and the drainage construction
 * point goes through MigrationHelpers. The two aquifer layer IDs are translated through the
 * stage's LayerMapping, so the stage's layer mapping must be complete before this migrator is
 * called.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;
    internal static class WaternetCreatorSettingsMigrator
    {
        /// <summary>
        /// The caller gets only the new ID; the settings object itself reaches the output through
        /// temporaryPersistableDataModel.
        /// </summary>
        public static string MigrateWaternetCreatorSettings(Version1.PersistableWaternetCreatorSettings oldWaternetCreatorSettings, 
                                                            TemporaryPersistableDataModel temporaryPersistableDataModel, 
                                                            IIdCreator idCreator, 
                                                            StageMigrationMapping stageMigrationMapping)
        {
            // A null input adds nothing to the model and returns null instead of an ID.
            if (oldWaternetCreatorSettings == null)
            {
                return null;
            }

            // The new settings always get a fresh ID from idCreator, and no mapping entry is
            // written for them, unlike head lines and state points.
            PersistableWaternetCreatorSettings persistableWaternetCreatorSettings = new PersistableWaternetCreatorSettings
            {
                Id = idCreator.Create(),
                EmbankmentCharacteristics = CreateEmbankmentCharacteristics(oldWaternetCreatorSettings.EmbankmentCharacteristics),
                DitchCharacteristics = CreateDitchCharacteristics(oldWaternetCreatorSettings.DitchCharacteristics),
                IsDitchPresent = oldWaternetCreatorSettings.IsDitchPresent,
                EmbankmentSoilScenario = oldWaternetCreatorSettings.EmbankmentSoilScenario,
                NormativeWaterLevel = oldWaternetCreatorSettings.NormativeWaterLevel,
                MeanWaterLevel = oldWaternetCreatorSettings.MeanWaterLevel,
                WaterLevelHinterland = oldWaternetCreatorSettings.WaterLevelHinterland,
                InitialLevelEmbankmentTopWaterSide = oldWaternetCreatorSettings.InitialLevelEmbankmentTopWaterSide,
                InitialLevelEmbankmentTopLandSide = oldWaternetCreatorSettings.InitialLevelEmbankmentTopLandSide,
                UseDefaultOffsets = oldWaternetCreatorSettings.UseDefaultOffsets,
                OffsetEmbankmentTopWaterSide = oldWaternetCreatorSettings.OffsetEmbankmentTopWaterSide,
                OffsetEmbankmentTopLandSide = oldWaternetCreatorSettings.OffsetEmbankmentTopLandSide,
                OffsetShoulderBaseLandSide = oldWaternetCreatorSettings.OffsetShoulderBaseLandSide,
                OffsetEmbankmentToeLandSide = oldWaternetCreatorSettings.OffsetEmbankmentToeLandSide,
                IsDrainageConstructionPresent = oldWaternetCreatorSettings.IsDrainageConstructionPresent,
                DrainageConstruction = MigrationHelpers.CreatePoint(oldWaternetCreatorSettings.DrainageConstruction),
                AquiferLayerId = GetAquiferLayerId(oldWaternetCreatorSettings, stageMigrationMapping),
                AquiferInsideAquitardLayerId = GetAquiferInsideAquitardLayerId(oldWaternetCreatorSettings, stageMigrationMapping),
                AdjustForUplift = oldWaternetCreatorSettings.AdjustForUplift,
                IsAquiferLayerInsideAquitard = oldWaternetCreatorSettings.IsAquiferLayerInsideAquitard,
                PleistoceneLeakageLengthOutwards = oldWaternetCreatorSettings.PleistoceneLeakageLengthOutwards,
                AquiferLayerInsideAquitardLeakageLengthOutwards = oldWaternetCreatorSettings.AquiferLayerInsideAquitardLeakageLengthOutwards,
                PleistoceneLeakageLengthInwards = oldWaternetCreatorSettings.PleistoceneLeakageLengthInwards,
                AquiferLayerInsideAquitardLeakageLengthInwards = oldWaternetCreatorSettings.AquiferLayerInsideAquitardLeakageLengthInwards,
                AquitardHeadWaterSide = oldWaternetCreatorSettings.AquitardHeadWaterSide,
                AquitardHeadLandSide = oldWaternetCreatorSettings.AquitardHeadLandSide,
                IntrusionLength = oldWaternetCreatorSettings.IntrusionLength
            };

            // The object is added only after every field is built, so a failed layer lookup throws
            // before the model is changed.
            temporaryPersistableDataModel.WaternetCreatorSettings.Add(persistableWaternetCreatorSettings);

            return persistableWaternetCreatorSettings.Id;
        }

        /// <summary>
        /// A null layer ID stays null; a non-null one must be a key in LayerMapping, or the indexer
        /// throws KeyNotFoundException. For example, if LayerMapping holds "L1" → "N7", an old ID
        /// "L1" becomes "N7".
        /// </summary>
        private static string GetAquiferInsideAquitardLayerId(Version1.PersistableWaternetCreatorSettings oldWaternetCreatorSettings, StageMigrationMapping stageMigrationMapping)
        {
            return oldWaternetCreatorSettings.AquiferInsideAquitardLayerId == null ? null : stageMigrationMapping.LayerMapping[oldWaternetCreatorSettings.AquiferInsideAquitardLayerId];
        }

        /// <summary>
        /// Does the same translation for the main aquifer layer ID, with the same null pass-through
        /// and the same failure on a missing key.
        /// </summary>
        private static string GetAquiferLayerId(Version1.PersistableWaternetCreatorSettings oldWaternetCreatorSettings, StageMigrationMapping stageMigrationMapping)
        {
            return oldWaternetCreatorSettings.AquiferLayerId == null ? null : stageMigrationMapping.LayerMapping[oldWaternetCreatorSettings.AquiferLayerId];
        }

        /// <summary>
        /// Null stays null; otherwise the four ditch values are copied into a new Version2 object.
        /// </summary>
        private static PersistableDitchCharacteristics CreateDitchCharacteristics(Version1.PersistableDitchCharacteristics ditchCharacteristics)
        {
            if (ditchCharacteristics == null)
            {
                return null;
            }

            return new PersistableDitchCharacteristics
            {
                DitchEmbankmentSide = ditchCharacteristics.DitchEmbankmentSide,
                DitchBottomEmbankmentSide = ditchCharacteristics.DitchBottomEmbankmentSide,
                DitchBottomLandSide = ditchCharacteristics.DitchBottomLandSide,
                DitchLandSide = ditchCharacteristics.DitchLandSide
            };
        }

        /// <summary>
        /// Null stays null; otherwise the five embankment values, from the water-side toe to the
        /// land-side toe, are copied into a new Version2 object.
        /// </summary>
        private static PersistableEmbankmentCharacteristics CreateEmbankmentCharacteristics(Version1.PersistableEmbankmentCharacteristics embankmentCharacteristics)
        {
            if (embankmentCharacteristics == null)
            {
                return null;
            }

            return new PersistableEmbankmentCharacteristics
            {
                EmbankmentToeWaterSide = embankmentCharacteristics.EmbankmentToeWaterSide,
                EmbankmentTopWaterSide = embankmentCharacteristics.EmbankmentTopWaterSide,
                EmbankmentTopLandSide = embankmentCharacteristics.EmbankmentTopLandSide,
                ShoulderBaseLandSide = embankmentCharacteristics.ShoulderBaseLandSide,
                EmbankmentToeLandSide = embankmentCharacteristics.EmbankmentToeLandSide
            };
        }
    }
}
