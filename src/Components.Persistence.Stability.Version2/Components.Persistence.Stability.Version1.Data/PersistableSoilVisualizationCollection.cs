/*
 * Wraps the per-soil color entries in a sequence, which is null until assigned.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilVisualizationCollection
    {
        public IEnumerable<PersistableSoilVisualization> SoilVisualizations { get; set; }
    }
}
