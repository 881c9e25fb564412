/*
 * Reads the LDAP integration settings from a named configuration section and turns them into typed
 * values, defaults and directory connection objects. Each scalar property looks the section up
 * again on every call, so edits to the section are seen by the next read. The four group lists are
 * parsed once through GetGroupsFromParam and kept in static fields. The login, password, host and
 * domain getters throw only when the mode is on and their key is missing, so LdapMode decides
 * whether incomplete settings are an error.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Utils.ActiveDirectory
{
  public class LdapUtils
  {
    public const string LDAP_USER_PASSWORD = "ActiveDirectory Password";
    public const string LDAP_ON_MODE = "on";
    public const string LDAP_OFF_MODE = "off";
    /// <summary>
    /// Separates group names in GetGroupsFromParam, so a group name cannot itself contain a
    /// semicolon.
    /// </summary>
    public const char LDAP_GROUP_SEPARATOR = ';';

    /// <summary>
    /// Static caches for the group properties. They are filled on first access and never reset, so
    /// group settings changed after the first read are not picked up while the process runs.
    /// </summary>
    private static List<string> _adminGroups;
    private static List<string> _editorsGroups;
    private static List<string> _viewersGroups;
    private static List<string> _customGroups;

    /// <summary>
    /// The result is cast to NameValueCollection, so the section handler configured for this name
    /// must yield one. Every getter below indexes it directly.
    /// </summary>
    public static NameValueCollection LdapSection
    {
      get { return (NameValueCollection)AppConfigManager.GetSectionByName(SollalorConfigSectionsNames.LDAP_INTEGRATION_SECTION_NAME); }
    }

    #region param keys methods

    public static bool IsLdapModeOn
    {
      get { return LdapMode == LDAP_ON_MODE; }
    }

    public static string LdapMode
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_MODE];

        // A missing or empty value means off. Any other value is lowercased but not trimmed, so
        // "ON" gives "on" and turns the mode on, while " on" does not.
        return string.IsNullOrEmpty(paramValue) ? LDAP_OFF_MODE : paramValue.ToLower();
      }
    }

    public static string LdapUserLogin
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_USER_LOGIN];

        if (!string.IsNullOrEmpty(paramValue))
          return paramValue;

        // With the mode off, a missing login gives an empty string instead of failing, so callers
        // in off mode never see this exception. The same rule holds for the password, host and
        // domain getters below.
        if (IsLdapModeOn)
          throw new ApplicationException("Brak klucza [" + SollalorConfigParamsKeys.LDAP_USER_LOGIN + "] w pliku konfiguracyjnym w sekcji [" + SollalorConfigSectionsNames.LDAP_INTEGRATION_SECTION_NAME + "]");

        return string.Empty;
      }
    }

    public static string LdapUserPassword
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_USER_PASSWORD];

        if (!string.IsNullOrEmpty(paramValue))
          return paramValue;

        if (IsLdapModeOn)
          throw new ApplicationException("Brak klucza [" + SollalorConfigParamsKeys.LDAP_USER_PASSWORD + "] w pliku konfiguracyjnym w sekcji [" + SollalorConfigSectionsNames.LDAP_INTEGRATION_SECTION_NAME + "]");

        return string.Empty;
      }
    }

    public static string LdapHost
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_HOST];

        if (!string.IsNullOrEmpty(paramValue))
          return paramValue;

        if (IsLdapModeOn)
          throw new ApplicationException("Brak klucza [" + SollalorConfigParamsKeys.LDAP_HOST + "] w pliku konfiguracyjnym w sekcji [" + SollalorConfigSectionsNames.LDAP_INTEGRATION_SECTION_NAME + "]");

        return string.Empty;
      }
    }

    public static string LdapDomain
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_DOMAIN];

        if (!string.IsNullOrEmpty(paramValue))
          return paramValue;

        if (IsLdapModeOn)
          throw new ApplicationException("Brak klucza [" + SollalorConfigParamsKeys.LDAP_DOMAIN + "] w pliku konfiguracyjnym w sekcji [" + SollalorConfigSectionsNames.LDAP_INTEGRATION_SECTION_NAME + "]");

        return string.Empty;
      }
    }

    public static string LdapEditorsGroup
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_EDITORS_GROUP];

        // Returns the raw, unsplit setting; EditorsGroups parses the same key into separate names.
        return !string.IsNullOrEmpty(paramValue) ? paramValue : string.Empty;
      }
    }

    public static string LdapViewersGroup
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_VIEWERS_GROUP];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : string.Empty;
      }
    }

    public static string LdapAdminsGroup
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_ADMINS_GROUP];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : string.Empty;
      }
    }

    public static string LdapCustomGroups
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_CUSTOM_GROUPS];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : string.Empty;
      }
    }

    public static bool LdapTryLoginOnGarrizaUser
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED];

        // The check is trimmed and case-insensitive: "True " gives true, while "yes", "1" or a
        // missing key give false.
        return string.IsNullOrEmpty(paramValue) ? false : (paramValue.Trim().ToLower() == "true");
      }
    }

    public static string LdapAccountNameAttributeName
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_LOGIN_ATTRIBUTE_NAME];

        // An unset key falls back to the standard Active Directory attribute. The mail, name,
        // surname and common-name getters below do the same with mail, givenName, sn and cn.
        return !string.IsNullOrEmpty(paramValue) ? paramValue : "SAMAccountName";
      }
    }

    public static string LdapMailAttributeName
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_MAIL_ATTRIBUTE_NAME];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : "mail";
      }
    }

    public static string LdapNameAttributeName
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_NAME_ATTRIBUTE_NAME];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : "givenName";
      }
    }

    public static string LdapSurnameAttributeName
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_SURNAME_ATTRIBUTE_NAME];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : "sn";
      }
    }

    public static string LdapCommonNameAttributeName
    {
      get
      {
        string paramValue = LdapSection[SollalorConfigParamsKeys.LDAP_COMMON_NAME_ATTRIBUTE_NAME];

        return !string.IsNullOrEmpty(paramValue) ? paramValue : "cn";
      }
    }
    #endregion

    #region groups
    public static List<string> AdminGroups
    {
      get
      {
        if (_adminGroups == null)
        {
          // A null result from GetGroupsFromParam, for a missing or empty key, becomes an empty
          // list, so callers never get null. The same cached list object is returned each time, so
          // changes one caller makes to it are seen by later callers.
          _adminGroups = new List<string>(GetGroupsFromParam(SollalorConfigParamsKeys.LDAP_ADMINS_GROUP) ?? new string[0]);
        }

        return _adminGroups;
      }
    }

    public static List<string> EditorsGroups
    {
      get
      {
        if (_editorsGroups == null)
        {
          _editorsGroups = new List<string>(GetGroupsFromParam(SollalorConfigParamsKeys.LDAP_EDITORS_GROUP) ?? new string[0]);
        }

        return _editorsGroups;
      }
    }

    public static List<string> ViewersGroups
    {
      get
      {
        if (_viewersGroups == null)
        {
          _viewersGroups = new List<string>(GetGroupsFromParam(SollalorConfigParamsKeys.LDAP_VIEWERS_GROUP) ?? new string[0]);
        }

        return _viewersGroups;
      }
    }

    public static List<string> CustomGroups
    {
      get
      {
        if (_customGroups == null)
        {
          _customGroups = new List<string>(GetGroupsFromParam(SollalorConfigParamsKeys.LDAP_CUSTOM_GROUPS) ?? new string[0]);
        }

        return _customGroups;
      }
    }
    #endregion

    public static DirectoryEntry GetInitializedDirectoryEntry()
    {
      // Binds with Secure authentication using the configured service login and password. When the
      // mode is on and the host, login or password is missing, those getters throw before the
      // entry is created.
      var directoryEntry = new DirectoryEntry("LDAP://" + LdapHost, LdapUserLogin, LdapUserPassword, AuthenticationTypes.Secure);
      return directoryEntry;
    }

    public static PrincipalContext GetInitializedPricipalContext(string ldapUserName, string ldapUserPassword)
    {
      var principalContext = new PrincipalContext(ContextType.Domain, LdapHost, LdapUserLogin, LdapUserPassword);

      return principalContext;
    }
    
    /// <summary>
    /// Creates a domain context on LdapHost, bound with the configured service login and password,
    /// under the same exception rule as GetInitializedDirectoryEntry.
    /// </summary>
    public static PrincipalContext GetInitializedPricipalContext()
    {
      var principalContext = new PrincipalContext(ContextType.Domain, LdapHost, LdapUserLogin, LdapUserPassword);

      return principalContext;
    }

    /// <summary>
    /// Trims spaces around each name and collapses doubled separators before splitting, so " A ; B;;C" gives
    /// ["A","B","C"]. Three separators in a row still leave one empty entry, and a trailing
    /// separator leaves an empty last entry. Returns null for an empty name or missing value.
    /// </summary>
    public static string[] GetGroupsFromParam(string paramName)
    {
      if (!string.IsNullOrEmpty(paramName))
      {
        string paramValue = LdapSection[paramName];

        if (!string.IsNullOrEmpty(paramValue))
        {
          // Spaces are trimmed before doubled separators are collapsed, so "A; ;B" becomes "A;;B"
          // and then "A;B", dropping the blank name. A leading separator, as in ";A", still leaves
          // an empty first entry.
          string[] paramValues = string.Join(Convert.ToString(LDAP_GROUP_SEPARATOR), Array.ConvertAll(paramValue.Split(LDAP_GROUP_SEPARATOR), s => s.Trim())).Replace(Convert.ToString(LDAP_GROUP_SEPARATOR) + Convert.ToString(LDAP_GROUP_SEPARATOR), Convert.ToString(LDAP_GROUP_SEPARATOR)).Split(LDAP_GROUP_SEPARATOR);

          return paramValues;
        }

        return null;
      }

      return null;
    }
  }
}
