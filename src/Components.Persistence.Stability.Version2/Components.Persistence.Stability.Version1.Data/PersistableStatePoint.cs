/*
 * A state value at a point inside the layer named by LayerId; its Id is what contributions and
 * correlations refer to.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableStatePoint
    {
        public string Id { get; set; }
        public string LayerId { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public bool IsProbabilistic { get; set; }
        public PersistablePoint Point { get; set; }
        public PersistableStress Stress { get; set; }
    }
}
