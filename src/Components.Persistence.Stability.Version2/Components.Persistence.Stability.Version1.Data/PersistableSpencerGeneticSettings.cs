/*
 * Two slip planes, A and B, as point sequences, plus genetic constraints and an options type.
 * OptionsType is nullable, so an absent value stays null instead of Default.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSpencerGeneticSettings
    {
        public string Label { get; set; }
        public string Notes { get; set; }
        public IEnumerable<PersistablePoint> SlipPlaneA { get; set; }
        public IEnumerable<PersistablePoint> SlipPlaneB { get; set; }
        public PersistableGeneticSlipPlaneConstraints SlipPlaneConstraints { get; set; }
        public PersistableGeneticOptionsType? OptionsType { get; set; }
    }
}
