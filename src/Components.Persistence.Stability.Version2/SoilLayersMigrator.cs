/*
 * Migrates one stage's soil layer collection into the temporary model under a new id and returns
 * that id, or returns null when there is no collection.
 */
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Common;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    internal static class SoilLayersMigrator
    {
        public static string MigrateSoilLayers(Version1.PersistableSoilLayerCollection oldSoilLayers,
                                               TemporaryPersistableDataModel temporaryPersistableDataModel,
                                               IIdCreator idCreator,
                                               StageMigrationMapping stageMigrationMapping)
        {
            if (oldSoilLayers == null)
            {
                return null;
            }

            // Layer ids are translated through the stage mapping and soil ids are kept. For
            // example, if the mapping sends old layer "3" to "12", the entry {LayerId "3", SoilId
            // "5"} becomes {LayerId "12", SoilId "5"}. Every old LayerId must already be in the
            // mapping, and ToArray makes each lookup run now, not when the collection is
            // enumerated later.
            PersistableSoilLayerCollection soilLayersToAdd = new PersistableSoilLayerCollection
            {
                Id = idCreator.Create(),
                SoilLayers = oldSoilLayers.SoilLayers?.Select(sl => new PersistableSoilLayer
                {
                    LayerId = stageMigrationMapping.LayerMapping[sl.LayerId],
                    SoilId = sl.SoilId
                }).ToArray()
            };
            temporaryPersistableDataModel.SoilLayers.Add(soilLayersToAdd);

            return soilLayersToAdd.Id;
        }
    }
}
