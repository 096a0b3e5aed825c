/*
 * One Sigma and Tau pair; both default to zero.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableBondStress
    {
        public double Sigma { get; set; }
        public double Tau { get; set; }
    }
}
