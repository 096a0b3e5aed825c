/*
 * Converts a Version1 calculation-settings object into its Version2 counterpart, stores it in the
 * temporary data model and returns its new id. MigrateCalculationSettings is the only entry point.
 * It draws one id from the IIdCreator, then builds each method block (Bishop, brute-force Bishop,
 * Uplift-Van, particle-swarm Uplift-Van, Spencer, genetic Spencer) through a private Create
 * helper. Each Create helper in this class returns null for a null input and otherwise copies
 * fields one to one, recursing into nested areas, grids, constraints and points, so an absent
 * block stays absent instead of becoming an empty object. Enumerations are carried across by
 * numeric cast, and points are rebuilt through MigrationHelpers.
 */
using System.Collections.Generic;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using PersistableAnalysisType = Components.Persistence.Stability.Version2.Data.PersistableAnalysisType;
using PersistableBishopBruteForceSettings = Components.Persistence.Stability.Version2.Data.PersistableBishopBruteForceSettings;
using PersistableBishopSettings = Components.Persistence.Stability.Version2.Data.PersistableBishopSettings;
using PersistableCalculationSettings = Components.Persistence.Stability.Version2.Data.PersistableCalculationSettings;
using PersistableCalculationType = Components.Persistence.Stability.Version2.Data.PersistableCalculationType;
using PersistableGeneticOptionsType = Components.Persistence.Stability.Version2.Data.PersistableGeneticOptionsType;
using PersistableGeneticSlipPlaneConstraints = Components.Persistence.Stability.Version1.Data.PersistableGeneticSlipPlaneConstraints;
using PersistableGridEnhancements = Components.Persistence.Stability.Version2.Data.PersistableGridEnhancements;
using PersistableParticleSwarmOptionsType = Components.Persistence.Stability.Version2.Data.PersistableParticleSwarmOptionsType;
using PersistablePoint = Components.Persistence.Stability.Version2.Data.PersistablePoint;
using PersistableSearchArea = Components.Persistence.Stability.Version2.Data.PersistableSearchArea;
using PersistableSearchGrid = Components.Persistence.Stability.Version2.Data.PersistableSearchGrid;
using PersistableSlipPlaneConstraints = Components.Persistence.Stability.Version2.Data.PersistableSlipPlaneConstraints;
using PersistableSpencerGeneticSettings = Components.Persistence.Stability.Version2.Data.PersistableSpencerGeneticSettings;
using PersistableSpencerSettings = Components.Persistence.Stability.Version2.Data.PersistableSpencerSettings;
using PersistableSpencerSlipPlaneConstraints = Components.Persistence.Stability.Version2.Data.PersistableSpencerSlipPlaneConstraints;
using PersistableTangentArea = Components.Persistence.Stability.Version2.Data.PersistableTangentArea;
using PersistableTangentLines = Components.Persistence.Stability.Version2.Data.PersistableTangentLines;
using PersistableTwoCirclesOnTangentLine = Components.Persistence.Stability.Version2.Data.PersistableTwoCirclesOnTangentLine;
using PersistableUpliftVanParticleSwarmSettings = Components.Persistence.Stability.Version2.Data.PersistableUpliftVanParticleSwarmSettings;
using PersistableUpliftVanSettings = Components.Persistence.Stability.Version2.Data.PersistableUpliftVanSettings;

namespace Components.Persistence.Stability.Version2
{
    /// <summary>
    /// Holds no fields. The only side effect is the entry the public method adds to the model it is
    /// given, so separate settings objects can be migrated independently.
    /// </summary>
    internal static class CalculationSettingsMigrator
    {
        /// <summary>
        /// Returns the id of the newly added Version2 settings, or null when there is nothing to
        /// migrate. Nested blocks get no ids of their own, so exactly one Create call is made on
        /// the creator for each non-null input.
        /// </summary>
        public static string MigrateCalculationSettings(Components.Persistence.Stability.Version1.Data.PersistableCalculationSettings oldCalculationSettings,
                                                        TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                        IIdCreator idCreator)
        {
            // A null input adds nothing to the model and draws no id, so the ids handed to later
            // migrations are not shifted.
            if (oldCalculationSettings == null)
            {
                return null;
            }

            // Object initializers run in the written order, so the id is drawn before any nested
            // conversion. The analysis and calculation types are cast by their underlying numeric
            // value, not by name, so the two versions' enum members must keep matching values; a
            // null nullable enum stays null through the cast.
            var calculationSettingsToAdd = new PersistableCalculationSettings
            {
                Id = idCreator.Create(),
                AnalysisType = (PersistableAnalysisType?) oldCalculationSettings.AnalysisType,
                CalculationType = (PersistableCalculationType?) oldCalculationSettings.CalculationType,
                ModelFactorMean = oldCalculationSettings.ModelFactorMean,
                ModelFactorStandardDeviation = oldCalculationSettings.ModelFactorStandardDeviation,
                Bishop = CreateBishopSettings(oldCalculationSettings.Bishop),
                BishopBruteForce = CreateBishopBruteForceSettings(oldCalculationSettings.BishopBruteForce),
                UpliftVan = CreateUpliftVanSettings(oldCalculationSettings.UpliftVan),
                UpliftVanParticleSwarm = CreateUpliftVanParticleSwarmSettings(oldCalculationSettings.UpliftVanParticleSwarm),
                Spencer = CreateSpencerSettings(oldCalculationSettings.Spencer),
                SpencerGenetic = CreateSpencerGenetic(oldCalculationSettings.SpencerGenetic)
            };
            // Adding to the model is what makes the migrated settings part of the Version2 data;
            // the returned id is the only handle the caller gets to find this entry again.
            temporaryPersistableDataModel.CalculationSettings.Add(calculationSettingsToAdd);

            return calculationSettingsToAdd.Id;
        }

        /// <summary>
        /// Builds the genetic Spencer block. Both slip-plane point lists go through the point-list
        /// overload of CreateSlipPlane, and the Version1 genetic constraints become the Version2
        /// Spencer constraint type.
        /// </summary>
        private static PersistableSpencerGeneticSettings CreateSpencerGenetic(Components.Persistence.Stability.Version1.Data.PersistableSpencerGeneticSettings persistableSpencerGeneticSettings)
        {
            if (persistableSpencerGeneticSettings == null)
            {
                return null;
            }

            // OptionsType is cast by numeric value in the same way as the enums in
            // MigrateCalculationSettings, and null stays null.
            return new PersistableSpencerGeneticSettings
            {
                Label = persistableSpencerGeneticSettings.Label,
                Notes = persistableSpencerGeneticSettings.Notes,
                SlipPlaneA = CreateSlipPlane(persistableSpencerGeneticSettings.SlipPlaneA),
                SlipPlaneB = CreateSlipPlane(persistableSpencerGeneticSettings.SlipPlaneB),
                SlipPlaneConstraints = CreateGeneticSlipPlaneConstraints(persistableSpencerGeneticSettings.SlipPlaneConstraints),
                OptionsType = (PersistableGeneticOptionsType?) persistableSpencerGeneticSettings.OptionsType
            };
        }

        /// <summary>
        /// Maps the Version1 genetic constraint type onto the differently named Version2 Spencer
        /// constraint type. The enable flag, minimum angle between slices and minimum thrust-line
        /// percentage are copied unchanged, with no unit or range conversion.
        /// </summary>
        private static PersistableSpencerSlipPlaneConstraints CreateGeneticSlipPlaneConstraints(PersistableGeneticSlipPlaneConstraints persistableGeneticSlipPlaneConstraints)
        {
            if (persistableGeneticSlipPlaneConstraints == null)
            {
                return null;
            }

            return new Components.Persistence.Stability.Version2.Data.PersistableSpencerSlipPlaneConstraints
            {
                IsEnabled = persistableGeneticSlipPlaneConstraints.IsEnabled,
                MinimumAngleBetweenSlices = persistableGeneticSlipPlaneConstraints.MinimumAngleBetweenSlices,
                MinimumThrustLinePercentageInsideSlices = persistableGeneticSlipPlaneConstraints.MinimumThrustLinePercentageInsideSlices
            };
        }

        /// <summary>
        /// Point-list overload, used for the genetic Spencer slip planes; the compiler picks
        /// between the two CreateSlipPlane overloads by the argument's static type. A null list
        /// stays null instead of being passed to MigrationHelpers.CreatePoints, while a non-null
        /// list, even an empty one, is converted.
        /// </summary>
        private static IEnumerable<PersistablePoint> CreateSlipPlane(IEnumerable<Components.Persistence.Stability.Version1.Data.PersistablePoint> slipPlane)
        {
            return slipPlane == null ? null : MigrationHelpers.CreatePoints(slipPlane);
        }

        /// <summary>
        /// Spencer settings carry only label, notes and one slip-plane point list. The null check
        /// on the list is written inline, but it behaves like the point-list CreateSlipPlane
        /// overload.
        /// </summary>
        private static PersistableSpencerSettings CreateSpencerSettings(Components.Persistence.Stability.Version1.Data.PersistableSpencerSettings persistableSpencerSettings)
        {
            if (persistableSpencerSettings == null)
            {
                return null;
            }

            return new PersistableSpencerSettings
            {
                Label = persistableSpencerSettings.Label,
                Notes = persistableSpencerSettings.Notes,
                SlipPlane = persistableSpencerSettings.SlipPlane == null ? null : MigrationHelpers.CreatePoints(persistableSpencerSettings.SlipPlane)
            };
        }

        /// <summary>
        /// The particle-swarm Uplift-Van block has two search areas, one tangent area and the
        /// shared size and zone constraints; it has no label or notes of its own to copy.
        /// </summary>
        private static PersistableUpliftVanParticleSwarmSettings CreateUpliftVanParticleSwarmSettings(Components.Persistence.Stability.Version1.Data.PersistableUpliftVanParticleSwarmSettings persistableUpliftVanParticleSwarmSettings)
        {
            if (persistableUpliftVanParticleSwarmSettings == null)
            {
                return null;
            }

            // The two search areas go through the same helper, so A and B are converted
            // identically and either may be null on its own.
            return new PersistableUpliftVanParticleSwarmSettings
            {
                SearchAreaA = CreateSearchArea(persistableUpliftVanParticleSwarmSettings.SearchAreaA),
                SearchAreaB = CreateSearchArea(persistableUpliftVanParticleSwarmSettings.SearchAreaB),
                TangentArea = CreateTangentArea(persistableUpliftVanParticleSwarmSettings.TangentArea),
                SlipPlaneConstraints = CreateSlipPlaneConstraints(persistableUpliftVanParticleSwarmSettings.SlipPlaneConstraints),
                OptionsType = (PersistableParticleSwarmOptionsType?)persistableUpliftVanParticleSwarmSettings.OptionsType
            };
        }

        /// <summary>
        /// The tangent area is reduced to label, notes, top level and height, which are all copied
        /// as given.
        /// </summary>
        private static PersistableTangentArea CreateTangentArea(Components.Persistence.Stability.Version1.Data.PersistableTangentArea persistableTangentArea)
        {
            if(persistableTangentArea == null)
            { 
                return null;
            }

            return new PersistableTangentArea
            {
                Label = persistableTangentArea.Label,
                Notes = persistableTangentArea.Notes,
                TopZ = persistableTangentArea.TopZ,
                Height = persistableTangentArea.Height
            };
        }

        /// <summary>
        /// Only label, notes and the slip plane are carried. The slip plane is converted by
        /// whichever CreateSlipPlane overload matches its Version1 type.
        /// </summary>
        private static PersistableUpliftVanSettings CreateUpliftVanSettings(Components.Persistence.Stability.Version1.Data.PersistableUpliftVanSettings persistableUpliftVanSettings)
        {
            if(persistableUpliftVanSettings == null)
            { 
                return null;
            }

            return new PersistableUpliftVanSettings
            {
                Label = persistableUpliftVanSettings.Label,
                Notes = persistableUpliftVanSettings.Notes,
                SlipPlane = CreateSlipPlane(persistableUpliftVanSettings.SlipPlane)
            };
        }

        /// <summary>
        /// Two-circle overload. Each circle centre is a nullable point, so a missing centre stays
        /// null and a present one is rebuilt by CreateNullablePoint; the first radius is copied
        /// unchanged.
        /// </summary>
        private static PersistableTwoCirclesOnTangentLine CreateSlipPlane(Components.Persistence.Stability.Version1.Data.PersistableTwoCirclesOnTangentLine persistableTwoCirclesOnTangentLine)
        {
            if (persistableTwoCirclesOnTangentLine == null)
            {
                return null;
            }

            return new PersistableTwoCirclesOnTangentLine
            {
                FirstCircleCenter = CreateNullablePoint(persistableTwoCirclesOnTangentLine.FirstCircleCenter),
                FirstCircleRadius = persistableTwoCirclesOnTangentLine.FirstCircleRadius,
                SecondCircleCenter = CreateNullablePoint(persistableTwoCirclesOnTangentLine.SecondCircleCenter)
            };
        }
        
        /// <summary>
        /// The brute-force Bishop block consists entirely of nested objects, each converted by its
        /// own helper, so any one of them can be null independently of the others.
        /// </summary>
        private static PersistableBishopBruteForceSettings CreateBishopBruteForceSettings(Components.Persistence.Stability.Version1.Data.PersistableBishopBruteForceSettings persistableBishopBruteForceSettings)
        {
            if(persistableBishopBruteForceSettings == null)
            {
                return null;
            }

            return new PersistableBishopBruteForceSettings
            {
                SearchGrid = CreateSearchGrid(persistableBishopBruteForceSettings.SearchGrid),
                TangentLines = CreateTangentLines(persistableBishopBruteForceSettings.TangentLines),
                GridEnhancements = CreateGridEnhancements(persistableBishopBruteForceSettings.GridEnhancements),
                SlipPlaneConstraints = CreateSlipPlaneConstraints(persistableBishopBruteForceSettings.SlipPlaneConstraints)
            };
        }

        /// <summary>
        /// Wraps the single extrapolation flag. A null enhancements object stays null rather than
        /// turning into an object whose flag defaults to false.
        /// </summary>
        private static PersistableGridEnhancements CreateGridEnhancements(Components.Persistence.Stability.Version1.Data.PersistableGridEnhancements persistableGridEnhancements)
        {
            if(persistableGridEnhancements == null)
            {
                return null;
            }

            return new PersistableGridEnhancements
            {
                ExtrapolateSearchSpace = persistableGridEnhancements.ExtrapolateSearchSpace
            };
        }

        /// <summary>
        /// Tangent lines are carried as their bottom level, spacing and count, copied unchanged
        /// together with label and notes.
        /// </summary>
        private static PersistableTangentLines CreateTangentLines(Components.Persistence.Stability.Version1.Data.PersistableTangentLines persistableTangentLines)
        {
            if (persistableTangentLines == null)
            {
                return null;
            }

            return new PersistableTangentLines
            {
                Label = persistableTangentLines.Label,
                Notes = persistableTangentLines.Notes,
                BottomTangentLineZ = persistableTangentLines.BottomTangentLineZ,
                Space = persistableTangentLines.Space,
                NumberOfTangentLines = persistableTangentLines.NumberOfTangentLines
            };
        }

        /// <summary>
        /// The search grid is defined by its bottom-left corner, spacing and point counts in X and
        /// Z. Only the corner needs conversion, because it is a nullable point; the numbers are
        /// copied as they are.
        /// </summary>
        private static PersistableSearchGrid CreateSearchGrid(Components.Persistence.Stability.Version1.Data.PersistableSearchGrid persistableSearchGrid)
        {
            if (persistableSearchGrid == null)
            {
                return null;
            }

            return new PersistableSearchGrid
            {
                Label = persistableSearchGrid.Label,
                Notes = persistableSearchGrid.Notes,
                BottomLeft = CreateNullablePoint(persistableSearchGrid.BottomLeft),
                Space = persistableSearchGrid.Space,
                NumberOfPointsInX = persistableSearchGrid.NumberOfPointsInX,
                NumberOfPointsInZ = persistableSearchGrid.NumberOfPointsInZ
            };
        }

        /// <summary>
        /// Bishop settings copy label and notes, and the circle is rebuilt by
        /// MigrationHelpers.CreateCircle.
        /// </summary>
        private static PersistableBishopSettings CreateBishopSettings(Components.Persistence.Stability.Version1.Data.PersistableBishopSettings persistableBishopSettings)
        {
            if(persistableBishopSettings == null)
            {
                return null;
            }

            return new PersistableBishopSettings
            {
                Label = persistableBishopSettings.Label,
                Notes = persistableBishopSettings.Notes,
                Circle = MigrationHelpers.CreateCircle(persistableBishopSettings.Circle)
            };
        }

        /// <summary>
        /// Shared by the brute-force Bishop and particle-swarm Uplift-Van blocks. The size
        /// constraint and the A and B zone constraints each have their own enable flag, and the
        /// limit values are copied even when their flag is off, so disabled limits survive the
        /// migration.
        /// </summary>
        private static PersistableSlipPlaneConstraints CreateSlipPlaneConstraints(Components.Persistence.Stability.Version1.Data.PersistableSlipPlaneConstraints slipPlaneConstraints)
        {
            if (slipPlaneConstraints == null)
            {
                return null;
            }

            return new PersistableSlipPlaneConstraints
            {
                IsSizeConstraintsEnabled = slipPlaneConstraints.IsSizeConstraintsEnabled,
                MinimumSlipPlaneDepth = slipPlaneConstraints.MinimumSlipPlaneDepth,
                MinimumSlipPlaneLength = slipPlaneConstraints.MinimumSlipPlaneLength,
                IsZoneAConstraintsEnabled = slipPlaneConstraints.IsZoneAConstraintsEnabled,
                XLeftZoneA = slipPlaneConstraints.XLeftZoneA,
                WidthZoneA = slipPlaneConstraints.WidthZoneA,
                IsZoneBConstraintsEnabled = slipPlaneConstraints.IsZoneBConstraintsEnabled,
                XLeftZoneB = slipPlaneConstraints.XLeftZoneB,
                WidthZoneB = slipPlaneConstraints.WidthZoneB
            };
        }

        /// <summary>
        /// A search area is a top-left corner plus width and height. The corner is nullable and
        /// goes through CreateNullablePoint; width and height are copied.
        /// </summary>
        private static PersistableSearchArea CreateSearchArea(Components.Persistence.Stability.Version1.Data.PersistableSearchArea persistableSearchArea)
        {
            if (persistableSearchArea == null)
            {
                return null;
            }

            return new PersistableSearchArea
            {
                Label = persistableSearchArea.Label,
                Notes = persistableSearchArea.Notes,
                TopLeft = CreateNullablePoint(persistableSearchArea.TopLeft),
                Width = persistableSearchArea.Width,
                Height = persistableSearchArea.Height
            };
        }

        /// <summary>
        /// The Version1 point here is a nullable value type. Null is checked explicitly so that
        /// .Value is read only when a value exists; reading .Value on an empty nullable throws
        /// InvalidOperationException.
        /// </summary>
        private static PersistablePoint? CreateNullablePoint(Components.Persistence.Stability.Version1.Data.PersistablePoint? point)
        {
            // The cast on null gives both branches of the conditional the same type, which the
            // conditional operator needs because a bare null has no type of its own.
            return point == null ? (PersistablePoint?) null : MigrationHelpers.CreatePoint(point.Value);
        }
    }
}
