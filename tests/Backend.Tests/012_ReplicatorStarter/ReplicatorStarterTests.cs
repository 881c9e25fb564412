/*
 * Runs the ReplicatorStarter executable as a separate process against a local HTTP server that
 * answers for both the replicator and BIP, then checks which URLs were requested and what the
 * program printed. The expected sequence is a TEST request to Replicator.aspx answered OK, then
 * the replication request answered FINISHED, then TEST requests to Bip.aspx repeated until one
 * answers OK or the tries run out. Any other answer at the first two steps stops the sequence
 * there.
 */
using System.Linq;
using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.ReplicatorStarter
{
    public class ReplicatorStarterTests
    {
        private const string Exe = "ELDETEC.SOLLALOR.ReplicatorStarter.exe";

        /// <summary>
        /// Installs the executable, writes its config pointing both URLs at the given server, and
        /// runs it; tryCount becomes BipStartTryCount.
        /// </summary>
        private static ProgramRunner.Result RunAgainst(LocalHttpServer server, string tryCount = "2")
        {
            var dir = ProgramRunner.Install(Exe);
            // A BipStartDelay of only 10 keeps the waits between BIP retries short in these runs.
            ProgramRunner.WriteConfig(dir, Exe,
                "SollalorReplicatorUrl", server.Root + "/Replicator.aspx",
                "BipUrl", server.Root + "Bip.aspx",
                "RequestTimeout", "30000", "BipStartDelay", "10", "BipStartTryCount", tryCount);
            return ProgramRunner.Run(dir, Exe);
        }

        [Fact]
        public void ReplicatesThenStartsBip()
        {
            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "OK" : "FINISHED"))
            {
                var result = RunAgainst(server);
                // The order shows that BIP is contacted only after the replicator has reported
                // FINISHED.
                Assert.Equal(new[] { "/Replicator.aspx?type=TEST", "/Replicator.aspx", "/Bip.aspx?type=TEST" }, server.Requests.ToArray());
                Assert.Contains("Replikacja po stronie GARRIZA zakończona", result.Output);
                Assert.Contains("połączenie inicjalizacyjne zakończone powodzeniem", result.Output);
            }
        }

        [Fact]
        public void StopsWhenReplicatorIsNotReadyOrDoesNotFinish()
        {
            // A TEST answer other than OK ends the run before the replication request is made.
            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "NO" : "FINISHED"))
            {
                RunAgainst(server);
                Assert.Equal(new[] { "/Replicator.aspx?type=TEST" }, server.Requests.ToArray());
            }
            // An answer other than FINISHED ends the run before BIP is contacted and without the
            // completion message.
            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "OK" : "ERROR"))
            {
                var result = RunAgainst(server);
                Assert.Equal(new[] { "/Replicator.aspx?type=TEST", "/Replicator.aspx" }, server.Requests.ToArray());
                Assert.DoesNotContain("Replikacja po stronie GARRIZA zakończona", result.Output);
            }
        }

        [Fact]
        public void RetriesBipUntilItAnswersOrTheTriesRunOut()
        {
            int bipTries = 0;
            // bipTries counts BIP probes: the first two get STARTING and the third gets OK, so
            // with 5 tries allowed the run stops after exactly three probes.
            using (var server = new LocalHttpServer(r => r.Url.AbsolutePath.EndsWith("Bip.aspx") ? (++bipTries < 3 ? "STARTING" : "OK") : r.QueryString["type"] == "TEST" ? "OK" : "FINISHED"))
            {
                var result = RunAgainst(server, "5");
                Assert.Equal(3, server.Requests.Count(r => r == "/Bip.aspx?type=TEST"));
                Assert.Contains("połączenie inicjalizacyjne zakończone powodzeniem", result.Output);
            }
            using (var server = new LocalHttpServer(r => r.Url.AbsolutePath.EndsWith("Bip.aspx") ? "STARTING" : r.QueryString["type"] == "TEST" ? "OK" : "FINISHED"))
            {
                // BIP never answers OK here. With BipStartTryCount 2, three probes are made (the
                // count plus one) before the failure message is printed.
                var result = RunAgainst(server, "2");
                Assert.Equal(3, server.Requests.Count(r => r == "/Bip.aspx?type=TEST"));
                Assert.Contains("połączenie inicjalizacyjne zakończone niepowodzeniem", result.Output);
            }
        }
    }
}
