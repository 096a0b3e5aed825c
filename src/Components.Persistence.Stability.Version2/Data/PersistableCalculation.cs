/*
 * Serializable calculation record that links, by string IDs, to its settings and its result, with
 * a label and notes.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableCalculation
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public string CalculationSettingsId { get; set; }
        public string ResultId { get; set; }
    }
}
