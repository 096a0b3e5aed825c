/*
 * Wraps the sequence of soil correlation groups, which is null until assigned.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilCorrelationCollection
    {
        public IEnumerable<PersistableSoilCorrelation> SoilCorrelations { get; set; }
    }
}
