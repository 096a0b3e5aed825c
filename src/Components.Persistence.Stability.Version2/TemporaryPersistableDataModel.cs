/*
 * Mutable working model that the Version1-to-2 migration fills step by step before its contents
 * are moved into the final PersistableDataModel. Every property starts as an empty list or a new
 * collection object, so the state, waternet and waternet creator settings migrators can call Add
 * without null checks.
 */
using Components.Persistence.Stability.Version2.Data;
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2
{
    public class TemporaryPersistableDataModel
    {
        /// <summary>
        /// Public setters let Version1To2Migrator replace Info, Soils, NailPropertiesForSoils,
        /// SoilCorrelations and SoilVisualizations outright with migrated objects.
        /// </summary>
        public PersistableProjectInfo Info { get; set; } = new PersistableProjectInfo();
        public List<PersistableScenario> Scenarios { get; set; } = new List<PersistableScenario>();
        public List<PersistableGeometry> Geometry { get; set; } = new List<PersistableGeometry>();
        public List<PersistableDecorations> Decorations { get; set; } = new List<PersistableDecorations>();
        public PersistableSoilCollection Soils { get; set; } = new PersistableSoilCollection();
        public List<PersistableSoilLayerCollection> SoilLayers { get; set; } = new List<PersistableSoilLayerCollection>();
        public List<PersistableWaternet> Waternets { get; set; } = new List<PersistableWaternet>();
        public List<PersistableWaternetCreatorSettings> WaternetCreatorSettings { get; set; } = new List<PersistableWaternetCreatorSettings>();
        public List<PersistableState> States { get; set; } = new List<PersistableState>();
        public List<PersistableLoads> Loads { get; set; } = new List<PersistableLoads>();
        public List<PersistableReinforcements> Reinforcements { get; set; } = new List<PersistableReinforcements>();
        public PersistableNailPropertiesForSoilCollection NailPropertiesForSoils { get; set; } = new PersistableNailPropertiesForSoilCollection();
        public PersistableSoilCorrelationCollection SoilCorrelations { get; set; } = new PersistableSoilCorrelationCollection();
        public List<PersistableStateCorrelationCollection> StateCorrelations { get; set; } = new List<PersistableStateCorrelationCollection>();
        public List<PersistableCalculationSettings> CalculationSettings { get; set; } = new List<PersistableCalculationSettings>();
        /// <summary>
        /// Kept as the temporary results type; Version1To2Migrator converts it into
        /// PersistableAssessmentResults list by list.
        /// </summary>
        public TemporaryPersistableAssessmentResults AssessmentResults { get; set; } = new TemporaryPersistableAssessmentResults();
        public PersistableSoilVisualizationCollection SoilVisualizations { get; set; } = new PersistableSoilVisualizationCollection();
    }
}
