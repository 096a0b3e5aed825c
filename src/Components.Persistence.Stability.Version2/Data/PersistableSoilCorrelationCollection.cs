/*
 * Holds all soil correlation groups of a model; each group lists soil ids, and migration leaves
 * this list null when the old one is.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilCorrelationCollection : MetaInfo
    {
        public IEnumerable<PersistableSoilCorrelation> SoilCorrelations { get; set; }
    }
}
