/*
 * Maps application versions to release dates and decides, against a licence expiration date,
 * whether a version may be installed or used. Both public methods trim the version to
 * major.minor.build and look for an equal entry in one static table. CanInstallOrUseNewVersion
 * also takes the first and last entries as the lower and upper bounds of the known range.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Utils.Exceptions;

namespace ELDETEC.SOLLALOR.Utils
{
  public static class LicenseUtils
  {
    /// <summary>
    /// Must stay in ascending version order, because CanInstallOrUseNewVersion reads its first and
    /// last entries as the bounds; each entry pairs a version with its release date.
    /// </summary>
    private static readonly List<VersionMapping> VERSIONS_MAPPING = new List<VersionMapping>
      { 
      new VersionMapping { Version = new System.Version(2, 2, 6), Date = new DateTime(2011, 10, 28) },
      new VersionMapping { Version = new System.Version(2, 2, 7), Date = new DateTime(2011, 10, 28) },
          new VersionMapping { Version = new System.Version(2, 3, 0), Date = new DateTime(2012, 4, 20) },
          new VersionMapping { Version = new System.Version(2, 3, 1), Date = new DateTime(2012, 4, 20) },
          new VersionMapping { Version = new System.Version(2, 3, 2), Date = new DateTime(2012, 4, 20) },
          new VersionMapping { Version = new System.Version(2, 4, 0), Date = new DateTime(2012, 11, 15) },
          new VersionMapping { Version = new System.Version(2, 4, 1), Date = new DateTime(2012, 11, 15) },
          new VersionMapping { Version = new System.Version(2, 4, 2), Date = new DateTime(2012, 11, 15) },
          new VersionMapping { Version = new System.Version(2, 4, 3), Date = new DateTime(2012, 11, 15) },
          new VersionMapping { Version = new System.Version(2, 5, 0), Date = new DateTime(2013, 7, 24) },
          new VersionMapping { Version = new System.Version(2, 5, 1), Date = new DateTime(2013, 7, 24) },
          new VersionMapping { Version = new System.Version(2, 6, 0), Date = new DateTime(2013, 12, 11) },
          new VersionMapping { Version = new System.Version(2, 7, 0), Date = new DateTime(2014, 1, 31) },
          new VersionMapping { Version = new System.Version(2, 7, 1), Date = new DateTime(2014, 1, 31) },
          new VersionMapping { Version = new System.Version(2, 7, 2), Date = new DateTime(2014, 1, 31) },
          new VersionMapping { Version = new System.Version(2, 8, 0), Date = new DateTime(2014, 4, 30) },
      new VersionMapping { Version = new System.Version(2, 9, 0), Date = new DateTime(2014, 8, 31) },
          new VersionMapping { Version = new System.Version(2, 9, 1), Date = new DateTime(2014, 8, 31) },
      };
    

    /// <summary>
    /// Helps determine application release (build) date for specified version.
    /// </summary>
    /// <param name="version">Application version (first 3 parts used).</param>
    /// <returns>Application build date.</returns>
    public static DateTime GetVersionDate(System.Version version)
    {
      if (version == null)
        throw new ArgumentNullException("version");

      System.Version trimedToAssemblyVersion = new System.Version(version.Major, version.Minor, version.Build);

      foreach (VersionMapping vm in VERSIONS_MAPPING)
      {
        if (trimedToAssemblyVersion == vm.Version)
          return vm.Date;
      }

      // No entry with the same three parts ends in an ArgumentException, never a default date.
      throw new ArgumentException("Release date mapping not found for version " + version, "version");
    }


    /// <summary>
    /// Determines should new application version be installed or application can work with new version or not.
    /// </summary>
    /// <param name="newVersion">New application version (first 3 parts used).</param>
    /// <param name="licenceExpirationDate">License expiration date.</param>
    /// <returns><c>true</c> if new version can be installed or used, <c>false</c> otherwise.</returns>
    public static bool CanInstallOrUseNewVersion(System.Version newVersion, DateTime licenceExpirationDate)
    {
      if (newVersion == null)
        throw new ArgumentNullException("newVersion");

      System.Version trimedToAssemblyVersion = new System.Version(newVersion.Major, newVersion.Minor, newVersion.Build);

      foreach (VersionMapping vm in VERSIONS_MAPPING)
      {
        // Allowed when the version is in the table and the licence expires on or after that
        // entry's release date.
        if (trimedToAssemblyVersion == vm.Version && licenceExpirationDate >= vm.Date)
          return true;
      }

      // Versions older than the first entry are always allowed, whatever the licence date.
      System.Version minVersion = VERSIONS_MAPPING[0].Version;

      if (trimedToAssemblyVersion < minVersion)
        return true;

      // Newer than the last entry is an error rather than false. Inside the range, a version that
      // is mapped with a later release date, or not mapped at all, returns false; for example
      // 2.3.5 falls between entries but is not listed, so it gives false.
      System.Version maxVersion = VERSIONS_MAPPING[VERSIONS_MAPPING.Count - 1].Version;

      if (trimedToAssemblyVersion > maxVersion)
        throw new ArgumentException("New version [" + trimedToAssemblyVersion 
          + "] can`t be later then last mapped version [" + maxVersion + "]", "newVersion");

      return false;
    }

    private struct VersionMapping
    {
      public System.Version Version;
      public DateTime Date;
    }
  }
}
