/*
 * Fixed relative paths of the stability archive entries, all compile-time constants joined with
 * one separator. Twelve model entries sit one level deep as a directory plus a JSON name. Twelve
 * result directories lie under "results", and each result file is built from its own directory
 * constant plus a JSON name that repeats that directory's last segment. Readers and writers must
 * use these exact strings, because nothing here derives one name from another by a rule:
 * geometries holds geometry.json, while loads holds loads.json.
 */
using DGeoSuite.Components.Persistence.Archive;

namespace Components.Persistence.Stability.Version2.Archive
{
    /// <summary>
    /// The names of the entries and directories in a stability archive. Each file lies in the directory from which
    /// <see cref="ArchiveReadableFactory"/> reads it.
    /// </summary>
    internal static class ArchiveFileEntry
    {
        /// <summary>
        /// Must itself be a constant, because every path below is a const built by concatenation; a
        /// static readonly value would not compile in these initializers.
        /// </summary>
        private const string Separator = PersistenceConstants.ArchiveDirectorySeparator;

        /// <summary>
        /// Each path is directory, separator, then file name; ScenarioFile, for example, is
        /// "scenarios", the separator, then "scenario.json".
        /// </summary>
        public const string ScenarioFile = "scenarios" + Separator + "scenario.json";
        public const string GeometryFile = "geometries" + Separator + "geometry.json";
        public const string DecorationsFile = "decorations" + Separator + "decorations.json";
        public const string SoilLayersFile = "soillayers" + Separator + "soillayers.json";
        public const string WaternetsFile = "waternets" + Separator + "waternet.json";
        public const string WaterMeshesFile = "watermeshes" + Separator + "watermesh.json";
        public const string WaternetCreatorSettingsFile = "waternetcreatorsettings" + Separator + "waternetcreatorsettings.json";
        public const string StatesFile = "states" + Separator + "state.json";
        public const string LoadsFile = "loads" + Separator + "loads.json";
        public const string StateCorrelationsFile = "statecorrelations" + Separator + "statecorrelations.json";
        public const string ReinforcementsFile = "reinforcements" + Separator + "reinforcements.json";
        public const string CalculationSettingsFile = "calculationsettings" + Separator + "calculationsettings.json";

        /// <summary>
        /// Kept as constants of their own, which lets code address a whole result folder; each one
        /// starts with the "results" segment and one separator.
        /// </summary>
        public const string BishopResultsDirectory = "results" + Separator + "bishop";
        public const string BishopReliabilityResultsDirectory = "results" + Separator + "bishopreliability";
        public const string BishopBruteForceResultsDirectory = "results" + Separator + "bishopbruteforce";
        public const string BishopBruteForceReliabilityResultsDirectory = "results" + Separator + "bishopbruteforcereliability";
        public const string UpliftVanResultsDirectory = "results" + Separator + "upliftvan";
        public const string UpliftVanReliabilityResultsDirectory = "results" + Separator + "upliftvanreliability";
        public const string UpliftVanParticleSwarmResultsDirectory = "results" + Separator + "upliftvanparticleswarm";
        public const string UpliftVanParticleSwarmReliabilityResultsDirectory = "results" + Separator + "upliftvanparticleswarmreliability";
        public const string SpencerResultsDirectory = "results" + Separator + "spencer";
        public const string SpencerReliabilityResultsDirectory = "results" + Separator + "spencerreliability";
        public const string SpencerGeneticResultsDirectory = "results" + Separator + "spencergenetic";
        public const string SpencerGeneticReliabilityResultsDirectory = "results" + Separator + "spencergeneticreliability";

        /// <summary>
        /// Built on the directory constants, so changing a directory also moves its file.
        /// BishopResultFile, for example, is "results", separator, "bishop", separator,
        /// "bishop.json": three segments and two separators.
        /// </summary>
        public const string BishopResultFile = BishopResultsDirectory + Separator + "bishop.json";
        public const string BishopReliabilityResultFile = BishopReliabilityResultsDirectory + Separator + "bishopreliability.json";
        public const string BishopBruteForceResultFile = BishopBruteForceResultsDirectory + Separator + "bishopbruteforce.json";
        public const string BishopBruteForceReliabilityResultFile = BishopBruteForceReliabilityResultsDirectory + Separator + "bishopbruteforcereliability.json";
        public const string UpliftVanResultFile = UpliftVanResultsDirectory + Separator + "upliftvan.json";
        public const string UpliftVanReliabilityResultFile = UpliftVanReliabilityResultsDirectory + Separator + "upliftvanreliability.json";
        public const string UpliftVanParticleSwarmResultFile = UpliftVanParticleSwarmResultsDirectory + Separator + "upliftvanparticleswarm.json";
        public const string UpliftVanParticleSwarmReliabilityResultFile = UpliftVanParticleSwarmReliabilityResultsDirectory + Separator + "upliftvanparticleswarmreliability.json";
        public const string SpencerResultFile = SpencerResultsDirectory + Separator + "spencer.json";
        public const string SpencerReliabilityResultFile = SpencerReliabilityResultsDirectory + Separator + "spencerreliability.json";
        public const string SpencerGeneticResultFile = SpencerGeneticResultsDirectory + Separator + "spencergenetic.json";
        public const string SpencerGeneticReliabilityResultFile = SpencerGeneticReliabilityResultsDirectory + Separator + "spencergeneticreliability.json";
    }
}
