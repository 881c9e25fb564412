/*
 * Installs two console programs, writes the config keys each one needs so that it points at the
 * test web application, runs it, and checks its console output for the expected lines. Only the
 * starter test also requires exit code 0.
 */
using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.WebService
{
    /// <summary>006 Starter and 012 ReplicatorStarter run against the web application, as their README commands do.</summary>
    [Collection("Web")]
    public class ProgramsAgainstWebTests
    {
        public ProgramsAgainstWebTests(WebApplication web)
        {
        }

        [Fact]
        public void StarterTestsTheApplicationAndHasItBuildItsCache()
        {
            const string exe = "ELDETEC.GARRIZA.Starter.exe";
            var dir = ProgramRunner.Install(exe);
            // GarrizaRootAddress points the starter at the test application, whose address it must
            // then report as Valid before building the cache.
            ProgramRunner.WriteConfig(dir, exe, "GarrizaRootAddress", WebApplication.BaseUrl, "GarrizaBuidCacheTimeoutInMinutes", "10");
            var result = ProgramRunner.Run(dir, exe);
            Assert.Contains("GARRIZA URL['" + WebApplication.BaseUrl + "']: Valid", result.Output);
            Assert.Contains("GARRIZA cache builded", result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        [Fact]
        public void ReplicatorStarterRunsTheReplicationThenStartsBip()
        {
            // BipAddress is empty in Web.config: the SOLLALOR-side replication is off and ends at once.
            const string exe = "ELDETEC.SOLLALOR.ReplicatorStarter.exe";
            var dir = ProgramRunner.Install(exe);
            // Both the replicator and the Bip page are addresses in the test application. The last
            // three keys bound the request timeout and the attempts made to start Bip.
            ProgramRunner.WriteConfig(dir, exe,
                "SollalorReplicatorUrl", WebApplication.BaseUrl + "Replicator.aspx", "BipUrl", WebApplication.BaseUrl + "Bip.aspx",
                "RequestTimeout", "60000", "BipStartDelay", "10", "BipStartTryCount", "2");
            var result = ProgramRunner.Run(dir, exe);
            Assert.Contains("Replikacja po stronie GARRIZA zakończona", result.Output);
            Assert.Contains("połączenie inicjalizacyjne zakończone powodzeniem", result.Output);
        }
    }
}
