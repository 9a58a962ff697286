/*
 * Runs CALNERIX.Program samples end to end against a ScaleServer created per test, then reads the
 * scale back to check the effects. Samples run either in process, with Console input and output
 * swapped for strings, or in a child process under a pseudo-terminal. The Write120 helpers seed
 * 120-style grouped records, and Count120 counts them afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using ScaleStandIn;
using Xunit;

namespace Fentetor.Tws.Tests
{
    public class SampleTests : IDisposable
    {
        /// <summary>
        /// Port 0 is handed to ScaleServer, and the tests connect to whatever Port it then reports.
        /// </summary>
        private readonly ScaleServer _scale = new ScaleServer(0);

        public void Dispose() => _scale.Dispose();

        /// <summary>
        /// The typed string is the whole keyboard input: the menu choice followed by each answer,
        /// separated by newlines.
        /// </summary>
        private string Run(string typed)
        {
            var output = new StringWriter();
            var (oldIn, oldOut) = (Console.In, Console.Out);
            Console.SetIn(new StringReader(typed));
            Console.SetOut(output);
            try
            {
                CALNERIX.Program.Main(new[] { "127.0.0.1", _scale.Port.ToString() });
            }
            finally
            {
                // Restored in finally so that a throwing Main does not leave the process-wide
                // console redirected for later tests.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }

            return output.ToString();
        }

        /// <summary>
        /// Static and internal, so code outside this instance can seed records on any port; it
        /// writes one CSV record with the given code into the given file.
        /// </summary>
        internal static void Write120(int port, byte file, int code, string csv)
        {
            var metadata = Tws120MetadataFactory.CreateMetadata(file, IntegralEncoding.BinaryBigEndian);
            using var client = new TwsBasicClient("127.0.0.1", port, ScaleType.Sm120);
            client.WriteEntity(new Tws120Entity { Code = code, CsvData = CommonEncodings.Cp1252Encoding.GetBytes(csv) }, metadata);
        }

        private void Write120(byte file, int code, string csv) => Write120(_scale.Port, file, code, csv);

        private int Count120(byte file)
        {
            using var client = new TwsBasicClient("127.0.0.1", _scale.Port, ScaleType.Sm120);
            return client.ReadFile(Tws120MetadataFactory.CreateMetadata(file, IntegralEncoding.BinaryBigEndian)).Count();
        }

        [Fact]
        public void Sample4WritesTheCustomText()
        {
            Assert.Contains("Texte écrit avec succès.", Run("4\n"));

            using var client = new TwsBasicClient("127.0.0.1", _scale.Port, ScaleType.Sm5100);
            var text = (TwsText)client.ReadEntity(TwsMetadataManager.Default.GetForType(typeof(TwsText)), 2);
            Assert.Equal(TwsExtensions.CreateTwsMultiLineText("un texte d'exemple", 5, 206), text.Description);
            Assert.Equal("\u0005un texte d'exemple\r", text.Description);
        }

        [Fact]
        public void Sample10FindsATicketByNumber()
        {
            // Ticket number 7 is stored under code 7 << 6 = 448; typing 7 finds it and typing 8
            // finds nothing.
            Write120(82, 7 << 6, "7;20261210;12,50;Hélène");

            Assert.Contains("Ticket trouvé : 7;20261210;12,50;Hélène", Run("10\n7\n"));
            Assert.Contains("Ticket non trouvé", Run("10\n8\n"));
        }

        private string RunInTerminal(string typed)
        {
            var dll = typeof(CALNERIX.Program).Assembly.Location;
            // Runs the sample in its own process under script (-q quiet, -e child exit status, -c
            // command, typescript discarded to /dev/null) so its console is a pseudo-terminal
            // rather than a redirected stream.
            var start = new ProcessStartInfo("script", new[] { "-qec", $"dotnet \"{dll}\" 127.0.0.1 {_scale.Port}", "/dev/null" })
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.Environment["TERM"] = "xterm";
            using var process = Process.Start(start);
            // Output is read asynchronously before any input is written, so a full output pipe
            // cannot block the child while the test waits.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(typed);
            process.StandardInput.Flush();
            Assert.True(process.WaitForExit(30000), "l'exemple 15 ne s'est pas terminé");
            return output.Result;
        }

        [Fact]
        public void Sample15ListsThenDeletesOrKeepsTheRecords()
        {
            // Two headers are seeded in file 82 (codes 448 and 512) and one line in file 81 with
            // code 449, which is (7 << 6) + 1.
            Write120(82, 7 << 6, "7;entête");
            Write120(82, 8 << 6, "8;entête");
            Write120(81, (7 << 6) + 1, "7;ligne");

            // After the menu choice, the answer keys are sent without newlines. The first run
            // lists line record 449 and keeps it; the second run shows the header prompt twice,
            // reads 2 headers and deletes them, emptying file 82 while file 81 keeps its record.
            var kept = RunInTerminal("15\nDN");
            Assert.Contains("1 enregistrement(s) lu(s)", kept);
            Assert.Contains(" - Enregistrement : 449", kept);
            Assert.Equal(1, Count120(81));

            var deleted = RunInTerminal("15\nXHO");
            Assert.Equal(2, deleted.Split("Lire les en-têtes").Length - 1);
            Assert.Contains("2 enregistrement(s) lu(s)", deleted);
            Assert.Contains("Suppression terminée.", deleted);
            Assert.Equal(0, Count120(82));
            Assert.Equal(1, Count120(81));
        }
    }
}
