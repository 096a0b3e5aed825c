/*
 * A scenario under one Id that groups its stages and calculations, with a label and notes.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableScenario : MetaInfo
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public IEnumerable<PersistableStage> Stages { get; set; }
        public IEnumerable<PersistableCalculation> Calculations { get; set; }
    }
}
