/*
 * Groups a state's points and lines under one Id, which a stage refers to through its StateId.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version1.Data
{
    public class PersistableState
    {
        public string Id { get; set; }
        public IEnumerable<PersistableStatePoint> StatePoints { get; set; }
        public IEnumerable<PersistableStateLine> StateLines { get; set; }
    }
}
