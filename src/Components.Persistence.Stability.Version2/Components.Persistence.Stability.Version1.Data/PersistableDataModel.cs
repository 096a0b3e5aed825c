/*
 * Root of the persisted model. It holds project info, soil collections, nail properties,
 * correlations and visuals, then sequences of stages, geometry, soil layers, decorations,
 * waternets, states, loads, reinforcements and calculation settings, and finally the assessment
 * results. Links between records are plain strings, such as LayerId and SoilId, and nothing in
 * these types checks that they match an existing Id.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableDataModel
    {
        public PersistableProjectInfo Info { get; set; }
        public PersistableSoilCollection Soils { get; set; }
        public PersistableNailPropertiesForSoilCollection NailPropertiesForSoils { get; set; }
        public PersistableSoilCorrelationCollection SoilCorrelations { get; set; }
        public PersistableSoilVisualizationCollection SoilVisualizations { get; set; }
        /// <summary>
        /// Every sequence is null until set, so a model built without a section holds null there
        /// rather than an empty sequence.
        /// </summary>
        public IEnumerable<PersistableStage> Stages { get; set; }
        public IEnumerable<PersistableGeometry> Geometry { get; set; }
        public IEnumerable<PersistableSoilLayerCollection> SoilLayers { get; set; }
        public IEnumerable<PersistableDecorations> Decorations { get; set; }
        public IEnumerable<PersistableWaternet> Waternets { get; set; }
        public IEnumerable<PersistableWaternetCreatorSettings> WaternetCreatorSettings { get; set; }
        public IEnumerable<PersistableState> States { get; set; }
        public IEnumerable<PersistableStateCorrelationCollection> StateCorrelations { get; set; }
        public IEnumerable<PersistableLoads> Loads { get; set; }
        public IEnumerable<PersistableReinforcements> Reinforcements { get; set; }
        public IEnumerable<PersistableCalculationSettings> CalculationSettings { get; set; }
        public PersistableAssessmentResults AssessmentResults { get; set; }
    }
}
