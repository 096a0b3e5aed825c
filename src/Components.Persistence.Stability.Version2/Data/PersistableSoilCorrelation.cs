/*
 * Lists correlated soil ids; SoilCorrelationMigrator copies them unchanged, matching the ids
 * SoilMigrator keeps.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilCorrelation
    {
        public IEnumerable<string> CorrelatedSoilIds { get; set; }
    }
}
