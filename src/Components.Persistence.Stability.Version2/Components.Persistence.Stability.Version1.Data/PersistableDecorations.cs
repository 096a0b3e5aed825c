/*
 * Holds the excavations and berms for one id; both lists are created empty and cannot be
 * reassigned, only filled.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableDecorations
    {
        public string Id { get; set; }
        public List<PersistableExcavation> Excavations { get; } = new List<PersistableExcavation>();
        public List<PersistableBerm> Berms { get; } = new List<PersistableBerm>();
    }
}
