/*
 * Describes one stage by label and notes plus string ids of the parts it uses, from geometry
 * through reinforcements; CopyStage fills each id from the value its part's migrator returns, so
 * every id names a part stored elsewhere in the model.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStage
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public string GeometryId { get; set; }
        public string SoilLayersId { get; set; }
        public string DecorationsId { get; set; }
        public string WaternetId { get; set; }
        public string WaternetCreatorSettingsId { get; set; }
        public string StateId { get; set; }
        public string StateCorrelationsId { get; set; }
        public string LoadsId { get; set; }
        public string ReinforcementsId { get; set; }
    }
}
