/*
 * Wraps the soil sequence, which stays null until assigned.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableSoilCollection
    {
        public IEnumerable<PersistableSoil> Soils { get; set; }
    }
}
