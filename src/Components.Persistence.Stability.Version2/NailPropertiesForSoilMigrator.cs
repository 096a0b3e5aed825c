/*
 * Converts a Version1 collection of per-soil nail properties to Version2, copying the soil id,
 * compression ratio, rheological coefficient, bond-stress flag and each sigma and tau pair. Unlike
 * the other migrators it creates no id, does not touch the temporary model and returns the
 * converted collection itself. The soil id is copied unchanged rather than remapped. Null stays
 * null at the collection, list and bond-stress levels.
 */
using System.Linq;
using Components.Persistence.Stability.Version1.Data;
using PersistableBondStress = Components.Persistence.Stability.Version2.Data.PersistableBondStress;
using PersistableNailPropertiesForSoil = Components.Persistence.Stability.Version2.Data.PersistableNailPropertiesForSoil;
using PersistableNailPropertiesForSoilCollection = Components.Persistence.Stability.Version2.Data.PersistableNailPropertiesForSoilCollection;

namespace Components.Persistence.Stability.Version2
{
    internal static class NailPropertiesForSoilMigrator
    {
        public static PersistableNailPropertiesForSoilCollection MigrateNailPropertiesForSoils(Components.Persistence.Stability.Version1.Data.PersistableNailPropertiesForSoilCollection persistableNailPropertiesForSoilCollection)
        {
            return persistableNailPropertiesForSoilCollection == null ? null : new PersistableNailPropertiesForSoilCollection
            {
                NailPropertiesForSoils = persistableNailPropertiesForSoilCollection.NailPropertiesForSoils?.Select(np => new PersistableNailPropertiesForSoil
                {
                    SoilId = np.SoilId,
                    CompressionRatio = np.CompressionRatio,
                    RheologicalCoefficient = np.RheologicalCoefficient,
                    AreBondStressesActive = np.AreBondStressesActive,
                    BondStresses = np.BondStresses?.Select(bs => new PersistableBondStress
                    {
                        Sigma = bs.Sigma,
                        Tau = bs.Tau
                    }).ToArray()
                }).ToArray()
            };
        }
    }
}
