/*
 * Wraps a set of state correlations under one Id so that a stage can select it through
 * StateCorrelationsId.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableStateCorrelationCollection
    {
        public string Id { get; set; }
        public IEnumerable<PersistableStateCorrelation> StateCorrelations { get; set; }
    }
}
