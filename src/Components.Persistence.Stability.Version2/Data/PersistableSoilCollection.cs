/*
 * Groups a model's soils; SoilMigrator leaves Soils null when the old soil list is null.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableSoilCollection : MetaInfo
    {
        public IEnumerable<PersistableSoil> Soils { get; set; }
    }
}
