/*
 * A group of correlated soils, held as string soil ids.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilCorrelation
    {
        public IEnumerable<string> CorrelatedSoilIds { get; set; }
    }
}
