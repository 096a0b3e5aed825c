/*
 * Holds one stage's state under an Id that PersistableStage.StateId names: its state points and
 * its state lines.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2.Data
{
    public class PersistableState : MetaInfo
    {
        public string Id { get; set; }
        public IEnumerable<PersistableStatePoint> StatePoints { get; set; }
        public IEnumerable<PersistableStateLine> StateLines { get; set; }
    }
}
