/*
 * Stress data as a StateType text plus Pop, Ocr and YieldStress, all stored whatever StateType
 * says; only Pop has a stochastic form.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableStress
    {
        public string StateType { get; set; }
        public double Pop { get; set; }
        public PersistableStochasticParameter PopStochasticParameter { get; set; }
        public double Ocr { get; set; }
        public double YieldStress { get; set; }
    }
}
