/*
 * Maps old IDs to new ones within one stage; the state and waternet migrators read layer IDs from
 * it and record head line and state point IDs in it.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2
{
    public class StageMigrationMapping
    {
        public Dictionary<string, string> LayerMapping { get; } = new Dictionary<string, string>(); 
        public Dictionary<string, string> HeadLineMapping { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> StatePointMapping { get; } = new Dictionary<string, string>();
    }
}
