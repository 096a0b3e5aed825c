/*
 * Tangent lines set by a bottom Z, a spacing and a line count; a zero or negative count or spacing
 * is not rejected here.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableTangentLines
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public double BottomTangentLineZ { get; set; }
        public double Space { get; set; }
        public int NumberOfTangentLines { get; set; }
    }
}
