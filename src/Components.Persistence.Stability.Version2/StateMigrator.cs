/*
 * Turns a Version1 state into a Version2 state with fresh IDs, adds it to the temporary model and
 * returns its new ID. State point layer IDs are translated through the stage's LayerMapping, so
 * the layers must be mapped before this runs. Each migrated state point and state line point
 * records its old-to-new ID pair in StatePointMapping. Stresses are copied field by field, and the
 * stochastic POP parameter goes through MigrationHelpers.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;
    internal static class StateMigrator
    {
        public static string MigrateState(Version1.PersistableState oldState, TemporaryPersistableDataModel temporaryPersistableDataModel, IIdCreator idCreator, StageMigrationMapping stageMigrationMapping)
        {
            // A missing state adds nothing to the model and yields a null ID.
            if (oldState == null)
            {
                return null;
            }

            // The ToArray calls run the selectors at once, so IDs are drawn and StatePointMapping
            // is filled before the method returns, not on later enumeration. State lines
            // themselves get no ID; only their value points do.
            PersistableState persistableState = new PersistableState
            {
                Id = idCreator.Create(),
                StatePoints = oldState.StatePoints?.Select(sp =>
                {
                    // The LayerMapping lookup throws KeyNotFoundException if the layer was not
                    // mapped for this stage.
                    PersistableStatePoint persistableStatePoint = new PersistableStatePoint
                    {
                        Id = idCreator.Create(),
                        LayerId = stageMigrationMapping.LayerMapping[sp.LayerId],
                        Label = sp.Label,
                        Notes = sp.Notes,
                        IsProbabilistic = sp.IsProbabilistic,
                        Point = MigrationHelpers.CreatePoint(sp.Point),
                        Stress = CreateStress(sp.Stress)
                    };

                    // A state point without an old ID still gets a new one but leaves no mapping
                    // entry; a repeated old ID overwrites the earlier entry.
                    if (sp.Id != null)
                    {
                        stageMigrationMapping.StatePointMapping[sp.Id] = persistableStatePoint.Id;
                    }

                    return persistableStatePoint;
                }).ToArray(),
                StateLines = oldState.StateLines?.Select(sl => new PersistableStateLine
                {
                    Points = MigrationHelpers.CreatePoints(sl.Points),
                    Values = sl.Values?.Select(slv =>
                    {
                        PersistableStateLinePoint persistableStateLinePoint = new PersistableStateLinePoint
                        {
                            Id = idCreator.Create(),
                            Label = slv.Label,
                            Notes = slv.Notes,
                            X = slv.X,
                            IsProbabilistic = slv.IsProbabilistic,
                            IsAboveAndBelowCorrelated = slv.IsAboveAndBelowCorrelated,
                            Above = CreateStress(slv.Above),
                            Below = CreateStress(slv.Below)
                        };

                        // State line points write to the same StatePointMapping as state points,
                        // so one lookup serves both kinds.
                        if (slv.Id != null)
                        {
                            stageMigrationMapping.StatePointMapping[slv.Id] = persistableStateLinePoint.Id;
                        }
                        return persistableStateLinePoint;
                    }).ToArray()
                }).ToArray()
            };
            temporaryPersistableDataModel.States.Add(persistableState);

            return persistableState.Id;
        }

        /// <summary>
        /// Returns null for a null stress; otherwise copies the state type, POP, OCR and yield
        /// stress.
        /// </summary>
        private static PersistableStress CreateStress(Version1.PersistableStress persistableStress)
        {
            if (persistableStress == null)
            {
                return null;
            }

            return new PersistableStress
            {
                StateType = persistableStress.StateType,
                Pop = persistableStress.Pop,
                PopStochasticParameter = MigrationHelpers.CreateStochasticParameter(persistableStress.PopStochasticParameter),
                Ocr = persistableStress.Ocr,
                YieldStress = persistableStress.YieldStress
            };
        }
    }
}
