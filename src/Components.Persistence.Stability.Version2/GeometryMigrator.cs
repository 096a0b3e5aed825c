/*
 * Copies Version1 geometry into Version2, giving the geometry and each of its layers a new id and
 * recording every old-to-new layer id pair in the stage mapping. The decorations and loads
 * migrators read that mapping to translate layer references, so this migration has to run before
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using PersistableGeometry = Components.Persistence.Stability.Version2.Data.PersistableGeometry;
using PersistableLayer = Components.Persistence.Stability.Version2.Data.PersistableLayer;

namespace Components.Persistence.Stability.Version2
{
    internal static class GeometryMigrator
    {
        public static string MigrateGeometry(Components.Persistence.Stability.Version1.Data.PersistableGeometry oldGeometry,
                                             TemporaryPersistableDataModel temporaryPersistableDataModel, 
                                             IIdCreator idCreator,
                                             StageMigrationMapping stageMigrationMapping)
        {
            if (oldGeometry == null)
            {
                return null;
            }

            // The geometry id is drawn before any layer id. With a creator that counts upward, the
            // geometry gets Id1 and its first layer gets Id2.
            var geometryToAdd = new PersistableGeometry
            {
                Id = idCreator.Create(),
                Layers = CopyLayers(oldGeometry.Layers, idCreator, stageMigrationMapping)
            };
            temporaryPersistableDataModel.Geometry.Add(geometryToAdd);

            return geometryToAdd.Id;
        }

        private static IEnumerable<PersistableLayer> CopyLayers(IEnumerable<Components.Persistence.Stability.Version1.Data.PersistableLayer> layers, IIdCreator idCreator, StageMigrationMapping stageMigrationMapping)
        {
            // ToArray runs the projection immediately, so the mapping entries exist as soon as
            // this returns and each layer draws exactly one id. A deferred query would draw new
            // ids every time it was enumerated. A null layer list stays null and records nothing.
            return layers?.Select(layer => {
                
                var id = idCreator.Create();
                stageMigrationMapping.LayerMapping[layer.Id] = id;
                
                return new PersistableLayer
                {
                    Id = id,                    
                    Label = layer.Label,
                    Notes = layer.Notes,
                    Points = MigrationHelpers.CreatePoints(layer.Points)
                };
            }).ToArray();
        }
    }
}
