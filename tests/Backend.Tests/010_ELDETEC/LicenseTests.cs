/*
 * Checks how License combines an expiration date with a pre- and a post-expiration type. Before
 * the date, the pre-expiration type applies. After it, IsExpired and GetLicenceType depend on
 * which post-expiration type is set.
 */
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;
using Xunit;

namespace Backend.Tests.ELDETEC
{
    public class LicenseTests
    {
        /// <summary>
        /// The pre-expiration type is fixed at DEMO, so only the date string and the
        /// post-expiration type vary between cases.
        /// </summary>
        private static License Licence(string expiration, LicenseType after)
        {
            return new License { ExpirationUniversalDate = expiration, PreExpirationType = LicenseType.DEMO, PostExpirationType = after };
        }

        [Fact]
        public void AnExpiredLicenceTakesItsPostExpirationTypeUnlessThatTypeKeepsItRunning()
        {
            Assert.False(Licence("2099-01-01 00:00:00", LicenseType.Warning).IsExpired());
            Assert.Equal(LicenseType.DEMO, Licence("2099-01-01 00:00:00", LicenseType.Warning).GetLicenceType());

            // The year-2000 date has passed, and with Warning or Undefined as the post type the
            // licence counts as expired.
            Assert.True(Licence("2000-01-01 00:00:00", LicenseType.Warning).IsExpired());
            Assert.True(Licence("2000-01-01 00:00:00", LicenseType.Undefined).IsExpired());
            // With Accepted as the post type, the expired licence reports Accepted instead of its
            // DEMO pre-expiration type.
            Assert.Equal(LicenseType.Accepted, Licence("2000-01-01 00:00:00", LicenseType.Accepted).GetLicenceType());

            // Any other post-expiration type keeps an expired licence in force.
            Assert.False(Licence("2000-01-01 00:00:00", LicenseType.OPB).IsExpired());
            Assert.Equal(LicenseType.DEMO, Licence("2000-01-01 00:00:00", LicenseType.OPB).GetLicenceType());
        }
    }
}
