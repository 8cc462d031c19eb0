/*
 * Runs the example program end to end and checks its console output, including that a second run
 * on the same folder prints exactly the same text.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        private static string Run(string folder)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Captures console output in a StringWriter. The finally block restores the previous
            // writer even if Main throws, so later test output still reaches the console.
            Console.SetOut(output);
            try
            {
                Example.Program.Main(new[] { folder });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void Example_PrintsTheSample_AndMakesNothingTwice()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bc-start-" + Guid.NewGuid().ToString("N"));
            try
            {
                string first = Run(folder);
                Assert.Contains("Company 1: Muster GmbH", first);
                Assert.Contains("Tax office 1002 Finanzamt Berlin Nord, telephone 030 1002", first);
                Assert.Contains("4 Vertrieb (below 0)", first);
                Assert.Contains("103 Sven Verkauf", first);
                // A second run over the already populated folder must print identical text.
                Assert.Equal(first, Run(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
