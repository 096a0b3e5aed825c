/*
 * A labelled geotextile segment from Start to End with a tensile strength and a reduction area;
 * unset fields stay zero.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableGeotextile
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public PersistablePoint Start { get; set; }
        public PersistablePoint End { get; set; }
        public double TensileStrength { get; set; }
        public double ReductionArea { get; set; }
    }
}
