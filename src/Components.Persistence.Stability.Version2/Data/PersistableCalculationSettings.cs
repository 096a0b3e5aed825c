/*
 * Serializable settings for one calculation, holding its analysis and calculation types, a model
 * factor, and one settings object per analysis method.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableCalculationSettings : MetaInfo
    {
        public string Id { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum by member name in JSON; the property is nullable, so
        /// an unset value stays null instead of becoming the first enum member.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PersistableAnalysisType? AnalysisType { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public PersistableCalculationType? CalculationType { get; set; }

        public double ModelFactorStandardDeviation { get; set; }

        public PersistableBishopSettings Bishop { get; set; }
        public PersistableBishopBruteForceSettings BishopBruteForce { get; set; }

        public PersistableUpliftVanSettings UpliftVan { get; set; }
        public PersistableUpliftVanParticleSwarmSettings UpliftVanParticleSwarm { get; set; }

        public PersistableSpencerSettings Spencer { get; set; }
        public PersistableSpencerGeneticSettings SpencerGenetic { get; set; }

        /// <summary>
        /// A newly created instance has mean 1.0, while the standard deviation keeps its default of
        /// 0.
        /// </summary>
        public double ModelFactorMean { get; set; } = 1.0;
    }
}
