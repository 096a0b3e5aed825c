/*
 * Wraps the per-soil nail settings list so that it carries a ContentVersion of its own.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableNailPropertiesForSoilCollection : MetaInfo
    {
        public IList<PersistableNailPropertiesForSoil> NailPropertiesForSoils { get; set; }
    }
}
