using System;
using ELDETEC.SOLLALOR.Utils;
using Xunit;

namespace Backend.Tests.Utils
{
    public class LicenseUtilsTests
    {
        [Fact]
        public void AVersionIsCoveredByALicenceExpiringOnOrAfterItsReleaseDateAndOnlyVersionsInOrBelowTheTable()
        {
            // 2.5.1 was released on 2013-07-24.
            Assert.False(LicenseUtils.CanInstallOrUseNewVersion(new Version(2, 5, 1), new DateTime(2013, 7, 23)));
            Assert.True(LicenseUtils.CanInstallOrUseNewVersion(new Version(2, 5, 1, 40), new DateTime(2013, 7, 24)));
            // Not in the table, between its first and last version.
            Assert.False(LicenseUtils.CanInstallOrUseNewVersion(new Version(2, 5, 5), new DateTime(2030, 1, 1)));
            // Below the table: covered; above it: refused.
            Assert.True(LicenseUtils.CanInstallOrUseNewVersion(new Version(2, 2, 5), new DateTime(2000, 1, 1)));
            Assert.Throws<ArgumentException>(() => LicenseUtils.CanInstallOrUseNewVersion(new Version(2, 9, 2), new DateTime(2030, 1, 1)));
        }
    }
}
