/*
 * A consolidation degree tied to one layer through its string id.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableConsolidation
    {
        public string LayerId { get; set; }
        public double Degree { get; set; }
    }
}
