/*
 * Converts version-1 reinforcements into a version-2 record and registers it in a shared temporary
 * data model. The caller gets back only the new record's id. Forbidden lines, geotextiles and
 * nails are copied field by field, and points are rebuilt through MigrationHelpers.CreatePoint.
 * Nail stress lists go through CreateStressAtDistances. Any nail left with a zero Key is then
 * given a unique key. The record is added to the model before its id is returned, so the id refers
 * to an entry the model already holds.
 */
using Components.Persistence.Stability.Version1.Data;
using System.Collections.Generic;
using System.Linq;
using DGeoSuite.Common;
using PersistableForbiddenLine = Components.Persistence.Stability.Version2.Data.PersistableForbiddenLine;
using PersistableGeotextile = Components.Persistence.Stability.Version2.Data.PersistableGeotextile;
using PersistableNail = Components.Persistence.Stability.Version2.Data.PersistableNail;
using PersistableReinforcements = Components.Persistence.Stability.Version2.Data.PersistableReinforcements;
using PersistableStressAtDistance = Components.Persistence.Stability.Version2.Data.PersistableStressAtDistance;

namespace Components.Persistence.Stability.Version2;

internal static class ReinforcementsMigrator
{
    /// <summary>
    /// Returns null and adds nothing to the model when there are no old reinforcements; otherwise
    /// returns the id that idCreator generated for the stored record.
    /// </summary>
    public static string MigrateReinforcements(Version1.Data.PersistableReinforcements oldReinforcements, TemporaryPersistableDataModel temporaryPersistableDataModel, IIdCreator idCreator)
    {
        if (oldReinforcements == null)
        {
            return null;
        }

        // Each collection uses null-conditional Select, so a null version-1 list becomes a null
        // version-2 list instead of an empty array. ToArray materializes the nails, which lets the
        // key loop below change the stored objects rather than copies from a rerun query.
        var reinforcements = new PersistableReinforcements
        {
            Id = idCreator.Create(),

            ForbiddenLines = oldReinforcements.ForbiddenLines?.Select(fl => new PersistableForbiddenLine
            {
                Label = fl.Label,
                Notes = fl.Notes,
                Start = MigrationHelpers.CreatePoint(fl.Start),
                End = MigrationHelpers.CreatePoint(fl.End)
            }).ToArray(),

            Geotextiles = oldReinforcements.Geotextiles?.Select(gt => new PersistableGeotextile
            {
                Label = gt.Label,
                Notes = gt.Notes,
                Start = MigrationHelpers.CreatePoint(gt.Start),
                End = MigrationHelpers.CreatePoint(gt.End),
                TensileStrength = gt.TensileStrength,
                ReductionArea = gt.ReductionArea
            }).ToArray(),

            Nails = oldReinforcements.Nails?.Select(n => new PersistableNail
            {
                Label = n.Label,
                Notes = n.Notes,
                Location = MigrationHelpers.CreatePoint(n.Location),
                Direction = n.Direction,
                HorizontalSpacing = n.HorizontalSpacing,
                Length = n.Length,
                Diameter = n.Diameter,
                GroutDiameter = n.GroutDiameter,
                CriticalAngle = n.CriticalAngle,
                MaxPullForce = n.MaxPullForce,
                PlasticMoment = n.PlasticMoment,
                BendingStiffness = n.BendingStiffness,
                UseFacing = n.UseFacing,
                UseLateralStress = n.UseLateralStress,
                UseShearStress = n.UseShearStress,
                LateralStresses = CreateStressAtDistances(n.LateralStresses),
                ShearStresses = CreateStressAtDistances(n.ShearStresses)
            }).ToArray()
        };

        // Nail Key is not copied from the old data, so zero marks a nail still without a key.
        if (reinforcements.Nails != null)
        {
            foreach (PersistableNail nail in reinforcements.Nails)
            {
                if (nail.Key == 0)
                {
                    // Keys are assigned one nail at a time, so each GetUniqueKey call sees the
                    // keys already given to earlier nails in the same array.
                    nail.Key = reinforcements.Nails.GetUniqueKey(i => i, n => n.Key);
                }
            }
        }

        // Adding to the shared model is the method's side effect; callers keep only the returned
        // id.
        temporaryPersistableDataModel.Reinforcements.Add(reinforcements);

        return reinforcements.Id;
    }

    private static IEnumerable<PersistableStressAtDistance> CreateStressAtDistances(IEnumerable<Version1.Data.PersistableStressAtDistance> persistableStressAtDistances)
    {
        // Null input gives null, matching how the other lists are handled; each entry keeps its
        // Distance and Stress pair in order.
        return persistableStressAtDistances?
            .Select(stress => new PersistableStressAtDistance
            {
                Distance = stress.Distance,
                Stress = stress.Stress
            })
            .ToArray();
    }
}
