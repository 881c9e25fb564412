using System;
using System.IO;
using System.Linq;
using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.LicenseValidator
{
    /// <summary>
    /// The program as a user runs it. No signed licence can be made here, so the run ends at the
    /// signature check at the latest; the version rules behind it are tested in LicenseUtilsTests.
    /// </summary>
    public class LicenseValidatorTests
    {
        private const string Exe = "ELDETEC.GARRIZA.LicenseValidator.exe";

        private static string Dir;

        private static ProgramRunner.Result Run(string arguments)
        {
            if (Dir == null) Dir = ProgramRunner.Install(Exe);
            return ProgramRunner.Run(Dir, Exe, arguments);
        }

        /// <summary>Prints "Exit code: N"; the process status on Linux is N &amp; 255.</summary>
        private static void AssertCode(int code, ProgramRunner.Result result)
        {
            Assert.Contains("Exit code: " + code, result.Output);
            Assert.Equal(code & 255, result.ExitCode);
        }

        private static string LicenceDir(string content)
        {
            var dir = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (content != null) File.WriteAllText(Path.Combine(dir, "license.xml"), content);
            return dir;
        }

        [Fact]
        public void PrintsHelp()
        {
            var result = Run("-h");
            Assert.Contains("Pomoc dla programu ELDETEC.GARRIZA.LicenseValidator", result.Output);
            Assert.Contains("-clv Version LicenseDir", result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        [Fact]
        public void RefusesWrongArgumentsAndShortVersions()
        {
            var dir = LicenceDir(null);
            AssertCode(-2200, Run("-clv 2.5 " + dir));
            AssertCode(-2200, Run(dir + " -clv 2.5.1"));
            AssertCode(-2200, Run("-clv 2.5.1 " + dir + "-missing"));
        }

        [Fact]
        public void ReportsAMissingLicenceFile()
        {
            AssertCode(-2300, Run("-clv 2.5.1 " + LicenceDir(null)));
        }

        [Fact]
        public void ReportsADamagedLicenceFile()
        {
            AssertCode(-2400, Run("-clv 2.5.1 " + LicenceDir("not a licence")));

            // Well formed, but the signature does not match: the reader's DSA check refuses it.
            var signature = Convert.ToBase64String(Enumerable.Range(1, 40).Select(i => (byte)i).ToArray());
            var result = Run("-clv 2.5.1 " + LicenceDir(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<License xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\n" +
                "  <ID>6f1c2b0e-1111-2222-3333-444455556666</ID>\n  <OwnerName>Test</OwnerName>\n  <PreExpirationType>OPB</PreExpirationType>\n" +
                "  <PostExpirationType>Warning</PostExpirationType>\n  <UserLimit>10</UserLimit>\n" +
                "  <ExpirationUniversalDate>2030-01-01 00:00:00</ExpirationUniversalDate>\n  <Hash>" + signature + "</Hash>\n</License>\n") + " -d");
            Assert.Contains("license file is damaged", result.Output);
            AssertCode(-2400, result);
        }
    }
}
