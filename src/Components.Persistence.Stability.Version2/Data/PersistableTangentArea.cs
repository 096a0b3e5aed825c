/*
 * Labels a tangent area and fixes it by a top Z level and a height.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableTangentArea
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public double TopZ { get; set; }
        public double Height { get; set; }
    }
}
