/*
 * Collects the soil display entries of a model, each linking a color to a soil id.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilVisualizationCollection : MetaInfo
    {
        public IEnumerable<PersistableSoilVisualization> SoilVisualizations { get; set; }
    }
}
