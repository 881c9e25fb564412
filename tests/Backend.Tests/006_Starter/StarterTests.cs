/*
 * Runs the starter program against a local HTTP server whose reply depends on the request's type
 * query value, and checks what it prints, which requests it sends and its exit code. RunAgainst
 * installs the program, writes its address and timeout settings, and runs it, so each run uses
 * only the settings it is given. The TEST request comes first, and in these tests only the exact
 * reply "OK" leads on to the BUILD_CACHE request.
 */
using System.Linq;
using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.Starter
{
    public class StarterTests
    {
        private const string Exe = "ELDETEC.GARRIZA.Starter.exe";

        private static ProgramRunner.Result RunAgainst(LocalHttpServer server, string timeout = "1")
        {
            var dir = ProgramRunner.Install(Exe);
            ProgramRunner.WriteConfig(dir, Exe, "GarrizaRootAddress", server.Root, "GarrizaBuidCacheTimeoutInMinutes", timeout);
            return ProgramRunner.Run(dir, Exe);
        }

        [Fact]
        public void TestsTheServerThenBuildsItsCache()
        {
            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "OK" : "<html>CACHE_BUILDED</html>"))
            {
                var result = RunAgainst(server);
                Assert.Contains("GARRIZA URL['" + server.Root + "']: Valid", result.Output);
                Assert.Contains("GARRIZA cache builded", result.Output);
                // Both requests are paths under the server root, and the test request comes before
                // the cache build.
                Assert.Equal(new[] { "/Starter.aspx?type=TEST", "/Starter.aspx?type=BUILD_CACHE" }, server.Requests.ToArray());
                Assert.Equal(0, result.ExitCode);
            }
        }

        [Fact]
        public void StopsOnMissingOrWrongSettingsAndOnWrongReplies()
        {
            var dir = ProgramRunner.Install(Exe);
            ProgramRunner.WriteConfig(dir, Exe, "GarrizaBuidCacheTimeoutInMinutes", "5");
            Assert.Contains("No GARRIZA address defined('GarrizaRootAddress' key)", ProgramRunner.Run(dir, Exe).Output);

            // The test reply here ends with a space, and the second run below reports that reply
            // as Invalid.
            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "OK " : "CACHE_BUILDED"))
            {
                // A timeout of "ten" is refused before any request is sent, so the server's
                // request list stays empty.
                Assert.Contains("Build cache has wrong value('GarrizaBuidCacheTimeoutInMinutes' key)", RunAgainst(server, "ten").Output);
                Assert.Empty(server.Requests);

                var result = RunAgainst(server);
                Assert.Contains("']: Invalid", result.Output);
                // This run did send the TEST request, so the check is only that no cache request
                // followed it.
                Assert.DoesNotContain("/Starter.aspx?type=BUILD_CACHE", server.Requests);
            }

            using (var server = new LocalHttpServer(r => r.QueryString["type"] == "TEST" ? "OK" : "CACHE_BUILD_ERROR"))
                Assert.Contains("GARRIZA cache NOT BUILDED. For details check GARRIZA log", RunAgainst(server).Output);
        }
    }
}
