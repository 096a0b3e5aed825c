/*
 * Converts Version1 decorations into a Version2 decorations record, adds it to the temporary model
 * under a freshly created id and returns that id; a null input returns null and adds nothing.
 * Excavations keep their label, notes and points. Berms become elevations, and each berm's
 * added-layer id is translated through the stage mapping, so the geometry must already have been
 * migrated into the same mapping.
 */
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using PersistableBerm = Components.Persistence.Stability.Version1.Data.PersistableBerm;
using PersistableDecorations = Components.Persistence.Stability.Version2.Data.PersistableDecorations;
using PersistableElevations = Components.Persistence.Stability.Version2.Data.PersistableElevations;
using PersistableExcavation = Components.Persistence.Stability.Version1.Data.PersistableExcavation;

namespace Components.Persistence.Stability.Version2
{
    internal static class DecorationsMigrator
    {
        public static string MigrateDecorations(Components.Persistence.Stability.Version1.Data.PersistableDecorations oldDecorations, 
                                                TemporaryPersistableDataModel temporaryPersistableDataModel, 
                                                IIdCreator idCreator,
                                                StageMigrationMapping stageMigrationMapping)
        {
            if (oldDecorations == null)
            {
                return null;
            }

            // ToArray evaluates both projections at once, so every layer lookup happens during
            // this call against the mapping's current entries. A null Excavations or Berms list
            // stays null because of the ?. operator.
            var decorationsToAdd = new PersistableDecorations
            {
                Id = idCreator.Create(),
                Excavations = oldDecorations.Excavations?.Select(e => new Components.Persistence.Stability.Version2.Data.PersistableExcavation
                {
                    Label = e.Label,
                    Notes = e.Notes,
                    Points = MigrationHelpers.CreatePoints(e.Points)
                }).ToArray(),
                Elevations = oldDecorations.Berms?.Select(b => new PersistableElevations
                {
                    Label = b.Label,
                    Notes = b.Notes,
                    Points = MigrationHelpers.CreatePoints(b.Points),
                    AddedLayerId = stageMigrationMapping.LayerMapping[b.AddedLayerId]
                }).ToArray()
            };
            temporaryPersistableDataModel.Decorations.Add(decorationsToAdd);

            return decorationsToAdd.Id;
        }
    }
}
