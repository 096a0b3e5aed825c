/*
 * One bond stress pair of Sigma and Tau; a list of these forms a soil's bond stress table for
 * nails.
 */
namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableBondStress
    {
        public double Sigma { get; set; }
        public double Tau { get; set; }
    }
}
