/*
 * Wraps the per-soil nail properties in one list that is created empty and is get-only.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableNailPropertiesForSoilCollection
    {
        public List<PersistableNailPropertiesForSoil> NailPropertiesForSoils { get; } = new List<PersistableNailPropertiesForSoil>();
    }
}
