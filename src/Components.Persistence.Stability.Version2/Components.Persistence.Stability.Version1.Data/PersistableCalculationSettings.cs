/*
 * One calculation setup: an id, which analysis and calculation type apply, the model factor mean
 * and standard deviation, and one settings object per analysis kind.
 */
namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableCalculationSettings
    {
        public string Id { get; set; }
        /// <summary>
        /// Nullable, so an absent type stays null instead of falling back to Bishop or
        /// Deterministic.
        /// </summary>
        public PersistableAnalysisType? AnalysisType { get; set; }
        public PersistableCalculationType? CalculationType { get; set; }
        public double ModelFactorMean { get; set; }
        public double ModelFactorStandardDeviation { get; set; }
        public PersistableBishopSettings Bishop { get; set; }
        public PersistableBishopBruteForceSettings BishopBruteForce { get; set; }
        public PersistableUpliftVanSettings UpliftVan { get; set; }
        public PersistableUpliftVanParticleSwarmSettings UpliftVanParticleSwarm { get; set; }
        public PersistableSpencerSettings Spencer { get; set; }
        public PersistableSpencerGeneticSettings SpencerGenetic { get; set; }
    }
}
