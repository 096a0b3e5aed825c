/*
 * Holds a stage's state correlation groups under an Id that PersistableStage.StateCorrelationsId
 * names.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStateCorrelationCollection : MetaInfo
    {
        public string Id { get; set; }
        public IEnumerable<PersistableStateCorrelation> StateCorrelations { get; set; }
    }
}
