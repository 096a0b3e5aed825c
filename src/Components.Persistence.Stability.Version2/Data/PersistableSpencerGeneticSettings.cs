/*
 * Holds the settings of a Spencer genetic calculation: label and notes, two slip planes A and B
 * given as point lists, slip plane constraints and an options type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSpencerGeneticSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public IEnumerable<PersistablePoint> SlipPlaneA { get; set; }
        public IEnumerable<PersistablePoint> SlipPlaneB { get; set; }
        public PersistableSpencerSlipPlaneConstraints SlipPlaneConstraints { get; set; }

        /// <summary>
        /// Nullable, so an unset options type is stored as null; a set value is written by its enum
        /// member name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PersistableGeneticOptionsType? OptionsType { get; set; }
    }
}
