/*
 * Converts a Version1 waternet to Version2, appends it to the temporary model and returns its new
 * ID. Head lines get new IDs and record their old-to-new pairs in the stage's HeadLineMapping. The
 * reference lines and the phreatic line then resolve their head line references through that
 * mapping.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using System.Collections.Generic;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;
    internal static class WaternetMigrator
    {
        public static string MigrateWaternet(Version1.PersistableWaternet oldWaternet,
                                             TemporaryPersistableDataModel temporaryPersistableDataModel,
                                             IIdCreator idCreator,
                                             StageMigrationMapping stageMigrationMapping)
        {
            if (oldWaternet == null)
            {
                return null;
            }

            // Initializer assignments run in order, so HeadLines is built, and HeadLineMapping
            // filled by its ToArray, before ReferenceLines and PhreaticLineId look IDs up.
            // Swapping that order would make those lookups throw KeyNotFoundException.
            PersistableWaternet persistableWaternet = new PersistableWaternet
            {
                Id = idCreator.Create(),
                UnitWeightWater = oldWaternet.UnitWeightWater,
                HeadLines = CreateHeadLines(oldWaternet, stageMigrationMapping, idCreator),
                ReferenceLines = CreateReferenceLines(oldWaternet, stageMigrationMapping),
                PhreaticLineId = GetHeadLineId(stageMigrationMapping, oldWaternet.PhreaticLineId)
            };

            temporaryPersistableDataModel.Waternets.Add(persistableWaternet);

            return persistableWaternet.Id;
        }

        private static IEnumerable<PersistableReferenceLine> CreateReferenceLines(Version1.PersistableWaternet oldWaternet, StageMigrationMapping stageMigrationMapping)
        {
            // Reference lines keep their Version1 ID; only their head line references are
            // translated.
            return oldWaternet.ReferenceLines?.Select(rl => new PersistableReferenceLine
            {
                Id = rl.Id,
                Label = rl.Label,
                Notes = rl.Notes,
                Points = MigrationHelpers.CreatePoints(rl.Points),
                TopHeadLineId = GetHeadLineId(stageMigrationMapping, rl.TopHeadLineId),
                BottomHeadLineId = GetHeadLineId(stageMigrationMapping, rl.BottomHeadLineId)
            }).ToArray();
        }

        /// <summary>
        /// A null ID passes through as null; an ID with no mapping entry throws
        /// KeyNotFoundException.
        /// </summary>
        private static string GetHeadLineId(StageMigrationMapping stageMigrationMapping, string headLineId)
        {
            return headLineId == null ? null : stageMigrationMapping.HeadLineMapping[headLineId];
        }

        private static IEnumerable<PersistableHeadLine> CreateHeadLines(Version1.PersistableWaternet oldWaternet, StageMigrationMapping stageMigrationMapping, IIdCreator idCreator)
        {
            return oldWaternet.HeadLines?.Select(hl =>
            {
                PersistableHeadLine persistableHeadLine = new PersistableHeadLine
                {
                    Id = idCreator.Create(),
                    Label = hl.Label,
                    Notes = hl.Notes,
                    Points = MigrationHelpers.CreatePoints(hl.Points)
                };

                // The old head line ID must be non-null, since a null key makes the dictionary
                // indexer throw; a repeated old ID overwrites the earlier entry.
                stageMigrationMapping.HeadLineMapping[hl.Id] = persistableHeadLine.Id;
                return persistableHeadLine;
            }).ToArray();
        }
    }
}
