/*
 * Lists ids of state points that are correlated with each other.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableStateCorrelation
    {
        public IEnumerable<string> CorrelatedStatePointIds { get; set; }
    }
}
