/*
 * Turns a Version 1 soil visualization collection into a Version 2 one, copying each entry's soil
 * id and color unchanged into a new object.
 */
using Components.Persistence.Stability.Version2.Data;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    internal static class SoilVisualizationMigrator
    {
        public static PersistableSoilVisualizationCollection MigrateSoilVisualizations(Version1.PersistableSoilVisualizationCollection oldSoilVisualizations)
        {
            // Null is kept at both levels: a null collection returns null, and a null inner array
            // leaves SoilVisualizations null rather than empty.
            return oldSoilVisualizations == null ? null : new PersistableSoilVisualizationCollection
            {
                SoilVisualizations = oldSoilVisualizations.SoilVisualizations?.Select(sv => new PersistableSoilVisualization
                {
                    SoilId = sv.SoilId,
                    Color = sv.Color
                }).ToArray()
            };
        }
    }
}
