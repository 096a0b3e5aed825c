/*
 * Migrates Version1 loads into a Version2 loads record, stored in the temporary model under one
 * new id that is returned. Layer loads, uniform loads, line loads, trees and the earthquake are
 * converted field by field. Every layer reference, whether a layer load's own layer or a
 * consolidation's layer, is rewritten through the stage mapping that geometry migration fills, so
 * the geometry must be migrated first. Each null collection and a null earthquake stay null.
 */
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using DGeoSuite.Common;
using PersistableConsolidation = Components.Persistence.Stability.Version2.Data.PersistableConsolidation;
using PersistableEarthquake = Components.Persistence.Stability.Version2.Data.PersistableEarthquake;
using PersistableLayerLoad = Components.Persistence.Stability.Version2.Data.PersistableLayerLoad;
using PersistableLineLoad = Components.Persistence.Stability.Version2.Data.PersistableLineLoad;
using PersistableLoads = Components.Persistence.Stability.Version2.Data.PersistableLoads;
using PersistableTree = Components.Persistence.Stability.Version2.Data.PersistableTree;
using PersistableUniformLoad = Components.Persistence.Stability.Version2.Data.PersistableUniformLoad;

namespace Components.Persistence.Stability.Version2
{
    internal static class LoadsMigrator
    {
        public static string MigrateLoads(Components.Persistence.Stability.Version1.Data.PersistableLoads oldLoads,
                                          TemporaryPersistableDataModel temporaryPersistableDataModel,
                                          IIdCreator idCreator,
                                          StageMigrationMapping stageMigrationMapping)
        {
            if (oldLoads == null)
            {
                return null;
            }

            // Only one id is drawn here, for the record itself, because nested loads get no ids; a
            // creator that has not been used yet therefore yields Id1 for the whole record.
            var loadsToAdd = new PersistableLoads
            {
                Id = idCreator.Create(),
                LayerLoads = oldLoads.LayerLoads?.Select(ll => new PersistableLayerLoad
                {
                    Consolidations = CreateConsolidations(ll.Consolidations, stageMigrationMapping),
                    LayerId = stageMigrationMapping.LayerMapping[ll.LayerId]
                }).ToArray(),
                UniformLoads = oldLoads.UniformLoads?.Select(ul => new PersistableUniformLoad
                {
                    Label = ul.Label,
                    Notes = ul.Notes,
                    Start = ul.Start,
                    End = ul.End,
                    Magnitude = ul.Magnitude,
                    Spread = ul.Spread,
                    Consolidations = CreateConsolidations(ul.Consolidations, stageMigrationMapping)
                }).ToArray(),
                LineLoads = oldLoads.LineLoads?.Select(ll => new PersistableLineLoad
                {
                    Label = ll.Label,
                    Notes = ll.Notes,
                    Location = MigrationHelpers.CreatePoint(ll.Location),
                    Magnitude = ll.Magnitude,
                    Spread = ll.Spread,
                    Angle = ll.Angle,
                    Consolidations = CreateConsolidations(ll.Consolidations, stageMigrationMapping)
                }).ToArray(),
                Trees = oldLoads.Trees?.Select(t => new PersistableTree
                {
                    Label = t.Label,
                    Notes = t.Notes,
                    Force = t.Force,
                    RootZoneWidth = t.RootZoneWidth,
                    Spread = t.Spread,
                    Location = MigrationHelpers.CreatePoint(t.Location)
                }),
                Earthquake = CreateEarthquake(stageMigrationMapping, oldLoads)
            };
            // Adding to the model is what makes the loads part of the Version2 data, and the
            // returned id is how they are referenced.
            temporaryPersistableDataModel.Loads.Add(loadsToAdd);

            return loadsToAdd.Id;
        }

        /// <summary>
        /// Takes the whole Version1 loads object but reads only its earthquake. A null earthquake
        /// gives null. Otherwise the enable flag and the three factors are copied, and the
        /// consolidations are remapped like those of the other loads.
        /// </summary>
        private static PersistableEarthquake CreateEarthquake(StageMigrationMapping stageMigrationMapping, Components.Persistence.Stability.Version1.Data.PersistableLoads oldLoads)
        {
            Components.Persistence.Stability.Version1.Data.PersistableEarthquake oldEarthquake = oldLoads.Earthquake;
            if (oldEarthquake == null)
            {
                return null;
            }

            return new PersistableEarthquake()
            {
                IsEnabled = oldEarthquake.IsEnabled,
                Label = oldEarthquake.Label,
                Notes = oldEarthquake.Notes,
                HorizontalFactor = oldEarthquake.HorizontalFactor,
                VerticalFactor = oldEarthquake.VerticalFactor,
                FreeWaterFactor = oldEarthquake.FreeWaterFactor,
                Consolidations = CreateConsolidations(oldEarthquake.Consolidations, stageMigrationMapping)
            };
        }

        /// <summary>
        /// Shared by layer, uniform, line and earthquake loads. Each consolidation's layer id is
        /// replaced by its mapped Version2 id, and the degree is copied. For example, with a
        /// mapping from Id36 to Id11, a consolidation {Id36, 0.99} becomes {Id11, 0.99}. The lookup
        /// is a single step, not followed further. A null list stays null, and ToArray builds the
        /// result at once.
        /// </summary>
        private static IEnumerable<PersistableConsolidation> CreateConsolidations(IEnumerable<Components.Persistence.Stability.Version1.Data.PersistableConsolidation> persistableConsolidations, StageMigrationMapping stageMigrationMapping)
        {
            return persistableConsolidations?.Select(c => new PersistableConsolidation
            {
                LayerId = stageMigrationMapping.LayerMapping[c.LayerId],
                Degree = c.Degree
            }).ToArray();
        }
    }
}
