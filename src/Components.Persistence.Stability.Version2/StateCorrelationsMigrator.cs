/*
 * Rebuilds a Version 1 state correlation collection as a Version 2 one under a freshly created id,
 * and rewrites each correlated state point id through the stage migration mapping. It adds the
 * result to the temporary model and hands back only its id.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    internal static class StateCorrelationsMigrator
    {
        public static string MigrateStateCorrelations(Version1.PersistableStateCorrelationCollection oldStateCorrelations,
                                                      TemporaryPersistableDataModel temporaryPersistableDataModel,
                                                      IIdCreator idCreator,
                                                      StageMigrationMapping stageMigrationMapping)
        {
            // A null input adds nothing to the temporary model and yields a null id.
            if (oldStateCorrelations == null)
            {
                return null;
            }

            // Each old state point id is replaced by its entry in StatePointMapping, so the
            // correlations point at the migrated state points rather than the Version 1 ones.
            PersistableStateCorrelationCollection stateCorrelationsToAdd = new PersistableStateCorrelationCollection
            {
                Id = idCreator.Create(),
                StateCorrelations = oldStateCorrelations.StateCorrelations?.Select(sc => new PersistableStateCorrelation
                {
                    CorrelatedStatePointIds = sc.CorrelatedStatePointIds?.Select(id => stageMigrationMapping.StatePointMapping[id]).ToArray()
                }).ToArray()
            };
            // The collection lives in the temporary model; the caller refers to it only through
            // the returned id.
            temporaryPersistableDataModel.StateCorrelations.Add(stateCorrelationsToAdd);

            return stateCorrelationsToAdd.Id;
        }
    }
}
