/*
 * Runs the example program end to end, once on the sample Version 1 model and once on a file that
 * does not exist. Each test gets its own temporary directory, and console output is captured so
 * the exit code and printed text can be checked.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Components.Persistence.Stability.Version2.Tests
{
    [TestFixture]
    public class ExampleTest
    {
        private string directory;
        private TextWriter standardOutput;
        private TextWriter standardError;
        private StringWriter output;

        [SetUp]
        public void SetUp()
        {
            directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            standardOutput = Console.Out;
            standardError = Console.Error;
            output = new StringWriter();
            // Out and error go to the same writer, so each assertion searches one combined text.
            Console.SetOut(output);
            Console.SetError(output);
        }

        [TearDown]
        public void TearDown()
        {
            // The original writers are restored before the directory is deleted, so later tests
            // print normally.
            Console.SetOut(standardOutput);
            Console.SetError(standardError);
            Directory.Delete(directory, true);
        }

        [Test]
        public void Main_SampleVersion1Model_MigratesSavesOpensAndPrintsTheModel()
        {
            string sample = Path.Combine(TestContext.CurrentContext.TestDirectory, "model-v1.json");

            int exitCode = Example.Program.Main(new[] { sample, Path.Combine(directory, "out.stix") });

            // Passing the captured output as the message shows everything the program printed when
            // the exit code is not 0.
            Assert.AreEqual(0, exitCode, output.ToString());
            StringAssert.Contains("Integrity check: passed", output.ToString());
            StringAssert.Contains("Scenario 'High water with traffic'", output.ToString());
            StringAssert.Contains("result Bishop reliability, failure probability 1.2E-05, reliability index 4.22", output.ToString());
            StringAssert.Contains("soil1 Clay (CL): C2MethodTestWithCTest above", output.ToString());
        }

        [Test]
        public void Main_MissingInputFile_LogsErrorAndExitsNonZero()
        {
            int exitCode = Example.Program.Main(new[] { Path.Combine(directory, "missing.json"), Path.Combine(directory, "out.stix") });

            // For the missing input, the program is expected to log the open error and return 1
            // instead of throwing.
            Assert.AreEqual(1, exitCode);
            StringAssert.Contains("Error: The file could not be opened.", output.ToString());
        }
    }
}
