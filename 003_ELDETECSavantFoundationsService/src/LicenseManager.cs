/*
 * Reads one license when constructed, from license.xml under the configured root path or from a
 * given file, and answers questions about owner, type, product, user limit, expiry and version by
 * passing them to that stored object. Every query except IsValid dereferences the stored license,
 * so callers should confirm IsValid first.
 */
using System;
using System.IO;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.VO;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.Savant.LicenseReader;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Foundations.Service
{
    public class LicenseManager
    {
        private readonly ELDETEC.Savant.Globals.VO.Unique.License _license;

		public LicenseManager()
		{
            var path = AppConfigManager.RootPathKeyValue;
			_license = Reader<License>.GetLicense(Path.Combine(path, "license.xml"));
		}
		
		public LicenseManager(string licenceFile)
		{
			_license = Reader<License>.GetLicense(licenceFile);
		}

		public string GetLicenceOwner()
		{
			return _license.OwnerName;
		}

		public LicenseType GetLicenceType()
		{
			return _license.GetLicenceType();
		}

		public string GetProductID()
		{
			return _license.Product;
		}

		public int GetUserLimit()
		{
			return _license.UserLimit;
		}

        public System.DateTime GetExpirationDate()
		{
			return _license.ExpirationLocalDate;
		}

		/// <summary>
		/// Check if license is valid.
		/// </summary>
		public bool IsValid()
		{
			// Only tests that the reader returned a license; expiry and version are checked
			// separately by IsExpired and IsVersionValid.
			return !(_license == null);
		}

		/// <summary>
		/// Check if license is expired.
		/// </summary>
		/// <returns>True if is expired, Otherwise - false. </returns>
		public bool IsExpired()
		{
			return _license.IsExpired();
		}

        public bool IsVersionValid()
        {
            // Decides from the running version together with the license's local expiration date.
            return SOLLALOR.Utils.LicenseUtils.CanInstallOrUseNewVersion(SOLLALOR.Utils.Version.VersionUtils.CurrentSollalorVersion(), _license.ExpirationLocalDate);
        }
	}
}
