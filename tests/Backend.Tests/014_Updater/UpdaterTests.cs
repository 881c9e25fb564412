using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using Xunit;
using Updater = ELDETEC.SOLLALOR.Updater.Updater;

namespace Backend.Tests.UpdaterSteps
{
    /// <summary>
    /// 014 Updater.Update on the public Versions map: each step is replaced by one that records its
    /// key (the version the step brings a database to), so the order and the stop rule are seen
    /// without touching a database.
    /// </summary>
    public class UpdaterTests
    {
        private static bool Run(Version oldVersion, Version newVersion, Version failing, List<Version> run)
        {
            var steps = new Dictionary<Version, Updater.VersionUpdate>(Updater.Versions);
            try
            {
                foreach (var key in steps.Keys)
                {
                    var version = key;
                    Updater.Versions[version] = silent =>
                    {
                        run.Add(version);
                        if (version == failing) throw new InvalidOperationException("step " + version);
                    };
                }
                return Updater.Update(oldVersion, newVersion, true);
            }
            finally
            {
                foreach (var step in steps) Updater.Versions[step.Key] = step.Value;
            }
        }

        private static List<Version> Run(string oldVersion, string newVersion)
        {
            var run = new List<Version>();
            Run(new Version(oldVersion), newVersion == null ? null : new Version(newVersion), null, run);
            return run;
        }

        private static Version[] V(params string[] versions)
        {
            return versions.Select(v => new Version(v)).ToArray();
        }

        [Fact]
        public void Steps_above_the_installed_version_run_in_version_order_up_to_the_target()
        {
            Assert.Equal(V("2.6.0.0", "2.7.0.0", "2.7.1.0", "2.8.0.0"), Run("2.5.0.0", "2.8.0.0"));
            // No target: every later step. The last two are keyed by the version they bring a
            // database to, so a database at 2.9.0.69 gets the views step and one at 2.9.0.76 the files step.
            Assert.Equal(V("2.9.0.70", "2.9.0.77"), Run("2.9.0.69", null));
            Assert.Equal(V("2.9.0.77"), Run("2.9.0.76", "2.9.0.77"));
            // A target older than the installed version does not stop the run.
            Assert.Equal(V("2.9.0.32", "2.9.0.45", "2.9.0.70", "2.9.0.77"), Run("2.8.0.65", "2.0.0.0"));
        }

        [Fact]
        public void Nothing_runs_at_the_target_and_a_failing_step_stops_the_later_ones()
        {
            var run = new List<Version>();
            Assert.False(Run(new Version(2, 9, 0, 77), new Version(2, 9, 0, 77), null, run));
            Assert.Empty(run);
            Assert.True(Run(new Version(2, 9, 0, 45), null, null, run));

            run.Clear();
            var stopped = Assert.Throws<InvalidOperationException>(() => Run(new Version(2, 7, 1, 0), null, new Version(2, 8, 0, 0), run));
            Assert.Equal("step 2.8.0.0", stopped.Message);
            Assert.Equal(V("2.8.0.0"), run);
        }

        [Fact]
        public void The_installed_version_is_the_last_row_of_the_Version_table()
        {
            TestDatabase.Reset();
            Assert.Throws<InvalidOperationException>(() => Updater.GetInstalledDatabaseVersion()); // Setup -i reports 10003

            new VersionEntity { Major = 2, Minor = 9, Patch = 0, Build = 77, InstallationDate = DateTime.Now }.Save();
            new VersionEntity { Major = 2, Minor = 8, Patch = 0, Build = 65, InstallationDate = DateTime.Now }.Save();
            Assert.Equal(new Version(2, 8, 0, 65), Updater.GetInstalledDatabaseVersion());
        }
    }
}
