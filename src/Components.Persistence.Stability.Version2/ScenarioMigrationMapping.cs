/*
 * Holds the ID lookups shared between scenario and result migration: stage IDs to calculation IDs,
 * and lists of per-stage mappings keyed by string.
 */
using System.Collections.Generic;

namespace Components.Persistence.Stability.Version2
{
    public class ScenarioMigrationMapping
    {
        public Dictionary<string, string> StageToCalculationMapping { get; } = new Dictionary<string, string>();
        public Dictionary<string, IEnumerable<StageMigrationMapping>> StageMigrationMappings { get; } = new Dictionary<string, IEnumerable<StageMigrationMapping>>();
    }
}
