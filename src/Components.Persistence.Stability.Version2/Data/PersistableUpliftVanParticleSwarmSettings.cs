/*
 * Holds the settings of an UpliftVan particle swarm calculation: two search areas, A and B, a
 * tangent area and slip plane constraints.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableUpliftVanParticleSwarmSettings
    {
        public PersistableSearchArea SearchAreaA { get; set; }
        public PersistableSearchArea SearchAreaB { get; set; }
        public PersistableTangentArea TangentArea { get; set; }
        public PersistableSlipPlaneConstraints SlipPlaneConstraints { get; set; }

        /// <summary>
        /// Nullable, so an unset options type is stored as null; a set value is written by its enum
        /// member name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PersistableParticleSwarmOptionsType? OptionsType { get; set; }
    }
}
