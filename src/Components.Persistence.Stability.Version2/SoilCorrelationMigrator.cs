/*
 * Copies the old soil correlations into new objects. A null collection gives null, a null
 * correlation list stays null, and each correlation's soil ids go unchanged into a new array,
 * matching SoilMigrator, which keeps soil ids. The result is returned, not added to the temporary
 * model.
 */
using Components.Persistence.Stability.Version2.Data;
using System.Linq;

namespace Components.Persistence.Stability.Version2
{
    using Version1 = Components.Persistence.Stability.Version1.Data;

    internal static class SoilCorrelationMigrator
    {
        public static PersistableSoilCorrelationCollection MigrateSoilCorrelations(Version1.PersistableSoilCorrelationCollection oldSoilCorrelations)
        {
            return oldSoilCorrelations == null ? null : new PersistableSoilCorrelationCollection
            {
                SoilCorrelations = oldSoilCorrelations.SoilCorrelations?.Select(sc => new PersistableSoilCorrelation
                {
                    CorrelatedSoilIds = sc.CorrelatedSoilIds?.ToArray()
                }).ToArray()
            };
        }
    }
}
