/*
 * Runs a command-line round trip. ProjectFilePersister, with a ConsoleLogger, migrates the Version
 * 1 file named by the first argument into the archive named by the second and returns the model
 * read back. The archive is then opened again to report its integrity before the model's project,
 * scenarios, stages, calculations and soils are printed. Exit codes are 2 for bad usage, 1 when no
 * model comes back and 0 on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Components.Persistence.Stability.Version2.Data;
using DGeoSuite.Components.Persistence.Archive;

namespace Example
{
    /// <summary>
    /// Migrates a Version 1 model to a .stix archive, opens the archive again, checks its integrity and prints what
    /// it read.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly two arguments are needed: the input model and the output archive path.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: dotnet run --project example -- <model-v1.json> <out.stix>");
                return 2;
            }

            PersistableDataModel model = new ProjectFilePersister(new ConsoleLogger()).MigrateAndOpen(args[0], args[1]);
            // Null means the check, the migration or the opening did not succeed.
            if (model == null)
            {
                return 1;
            }

            // This second, independent open of the archive only reports integrity, and it is
            // disposed before printing.
            using (var source = new ArchiveSource(args[1]))
            {
                Console.WriteLine("Integrity check: " + (source.IsIntegrityCheckSuccessful() ? "passed" : "failed"));
            }

            Print(model);
            return 0;
        }

        private static void Print(PersistableDataModel model)
        {
            Console.WriteLine($"Project: {model.Info?.Project}");
            // The lookup is built once, so each calculation resolves its result with a dictionary
            // hit.
            Dictionary<string, string> results = DescribeResults(model.AssessmentResults);
            // Missing collections are treated as empty, so an absent section prints nothing
            // instead of throwing.
            foreach (PersistableScenario scenario in model.Scenarios ?? Enumerable.Empty<PersistableScenario>())
            {
                Console.WriteLine($"Scenario '{scenario.Label}'");
                foreach (PersistableStage stage in scenario.Stages ?? Enumerable.Empty<PersistableStage>())
                {
                    Console.WriteLine($"  Stage '{stage.Label}' (geometry {stage.GeometryId}, state {stage.StateId ?? "none"})");
                }

                foreach (PersistableCalculation calculation in scenario.Calculations ?? Enumerable.Empty<PersistableCalculation>())
                {
                    // ResultId is tested for null first, because TryGetValue throws on a null key.
                    // An unknown id prints "none". For example, ResultId "5" with a Bishop result
                    // "5" of factor 1.2 prints "Bishop, factor of safety 1.2".
                    string result = calculation.ResultId != null && results.TryGetValue(calculation.ResultId, out string description) ? description : "none";
                    Console.WriteLine($"  Calculation '{calculation.Label}' (settings {calculation.CalculationSettingsId}): result {result}");
                }
            }

            Console.WriteLine("Soils:");
            foreach (PersistableSoil soil in model.Soils?.Soils ?? Enumerable.Empty<PersistableSoil>())
            {
                Console.WriteLine($"  {soil.Id} {soil.Name} ({soil.Code}): {soil.ShearStrengthModelTypeAbovePhreaticLevel} above, {soil.ShearStrengthModelTypeBelowPhreaticLevel} below the phreatic level");
            }
        }

        private static Dictionary<string, string> DescribeResults(PersistableAssessmentResults results)
        {
            var descriptions = new Dictionary<string, string>();

            void Add<T>(IEnumerable<T> items, Func<T, string> getId, Func<T, string> describe)
            {
                foreach (T item in items ?? Enumerable.Empty<T>())
                {
                    // The indexer overwrites, so a duplicate id keeps the last description added.
                    descriptions[getId(item)] = describe(item);
                }
            }

            // Call order decides duplicates: a later result family replaces an earlier one with
            // the same id.
            Add(results?.BishopResults, r => r.Id, r => $"Bishop, factor of safety {r.FactorOfSafety}");
            Add(results?.BishopBruteForceResults, r => r.Id, r => $"Bishop brute force, factor of safety {r.FactorOfSafety}");
            Add(results?.UpliftVanResults, r => r.Id, r => $"Uplift-Van, factor of safety {r.FactorOfSafety}");
            Add(results?.UpliftVanParticleSwarmResults, r => r.Id, r => $"Uplift-Van particle swarm, factor of safety {r.FactorOfSafety}");
            Add(results?.SpencerResults, r => r.Id, r => $"Spencer, factor of safety {r.FactorOfSafety}");
            Add(results?.SpencerGeneticResults, r => r.Id, r => $"Spencer genetic, factor of safety {r.FactorOfSafety}");
            // Reliability results have no factor of safety, so they are described by failure
            // probability and reliability index.
            Add(results?.BishopReliabilityResults, r => r.Id, r => $"Bishop reliability, failure probability {r.FailureProbability}, reliability index {r.ReliabilityIndex}");
            Add(results?.UpliftVanReliabilityResults, r => r.Id, r => $"Uplift-Van reliability, failure probability {r.FailureProbability}, reliability index {r.ReliabilityIndex}");
            Add(results?.SpencerReliabilityResults, r => r.Id, r => $"Spencer reliability, failure probability {r.FailureProbability}, reliability index {r.ReliabilityIndex}");
            return descriptions;
        }
    }
}
