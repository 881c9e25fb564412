using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    public class LdapDomain
    {
        /// <summary>
        /// The default connection timeout is 3 minutes.
        /// </summary>
        public static readonly TimeSpan LDAP_CONNECTION_TIMEOUT = new TimeSpan(0,0,3,0);

        public const char LDAP_GROUP_SEPARATOR = ';';// Because util can recognize only one char as separator

        #region Common attributes names
        public const string SN = "sn";
        public const string CN = "cn";
        /// <summary>
        /// Holds "dc", the prefix that DomainToFullyQualifiedDomainName puts before each domain
        /// label.
        /// </summary>
        public const string DN = "dc";
        #endregion

        #region LDAP users attributes

        public const string LDAP_USER_SAMACCOUNT_NAME = "sAMAccountName";
        public const string LDAP_USER_MAIL_ATTRIBUTE_NAME = "mail";
        public const string LDAP_USER_GIVEN_NAME_ATTRIBUTE_NAME = "givenName";
        public const string LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME = "displayName";
        public const string LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME = "distinguishedName";
        public const string LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME = "userAccountControl";

        #endregion

        #region LDAP groups attributes

        /// <summary>
        /// Groups are looked up by sAMAccountName, the same attribute as the default user login.
        /// </summary>
        public const string LDAP_GROUP_NAME_ATTRIBUTE_NAME = "sAMAccountName";
        public const string LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_NAME = "displayName";
        public const string LDAP_GROUP_DESCRIPTION_ATTRIBUTE_NAME = "description";
        public const string LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_NAME = "distinguishedName";
        public const string TOKEN_GROUPS = "tokenGroups";

        #endregion

        public const int LDAP_DEFAULT_PORT = 389;
        public const int LDAP_DEFAULT_PROTOCOL_VERSION = 3;

        /// <summary>
        /// Filled on the first read of AllGroups and returned unchanged afterwards, so later
        /// changes to the group lists do not show in it.
        /// </summary>
        private List<string> _allgroups;

        public string Name { get; set; }
        public string BaseDn { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public int ProtocolVersion { get; set; }
        public bool LdapSsl { get; set; }
        public TimeSpan LdapConnectionTimeout { get; set; }
        public string LdapUserLogin { get; set; }
        public string LdapUserPassword { get; set; }

        public string LdapUserSearchBaseDn { get; set; }
        public string LdapUserLoginAttributeName { get; set; }
        public string LdapUserNameAttributeName { get; set; }
        public string LdapUserSurnameAttributeName { get; set; }
        public string LdapUserDisplayNameAttributeName { get; set; }
        public string LdapUserMailAttributeName { get; set; }
        public string LdapUserDistinguishedNameAttributeName { get; set; }
        public string LdapUserAccountControlAttributeName { get; set; }

        public string LdapGroupSearchBaseDn { get; set; }
        public string LdapGroupNameAttributeName { get; set; }
        public string LdapGroupDisplayNameAttributeName { get; set; }
        public string LdapGroupDescriptionAttributeName { get; set; }
        public string LdapGroupDistinguishedNameAttributeName { get; set; }

        public List<string> EditorsGroup { get; set; }
        public List<string> ViewersGroup { get; set; }
        public List<string> AdminsGroup { get; set; }
        public List<string> CustomGroups { get; set; }

        public List<string> AllGroups
        {
            get
            {
                // Merge order is editors, viewers, admins, then custom, and a repeated name keeps
                // its first place. For example, editors [A,B] and admins [B,C] give [A,B,C].
                // Contains is case-sensitive, so "a" and "A" are both kept.
                if (_allgroups == null)
                {
                    _allgroups = new List<string>();
                    string group;

                    if (EditorsGroup != null && EditorsGroup.Count > 0)
                    {
                        foreach (var groupx in EditorsGroup)
                        {
                            group = groupx;
                            if (!_allgroups.Contains(group))
                                _allgroups.Add(group);
                        }
                    }

                    if (ViewersGroup != null && ViewersGroup.Count > 0)
                    {
                        foreach (var groupw in ViewersGroup)
                        {
                            group = groupw;
                            if (!_allgroups.Contains(group))
                                _allgroups.Add(group);
                        }
                    }

                    if (AdminsGroup != null && AdminsGroup.Count > 0)
                    {
                        foreach (var groupz in AdminsGroup)
                        {
                            group = groupz;
                            if (!_allgroups.Contains(group))
                                _allgroups.Add(group);
                        }
                    }

                    if (CustomGroups != null && CustomGroups.Count > 0)
                    {
                        foreach (var groupe in CustomGroups)
                        {
                            group = groupe;
                            if (!_allgroups.Contains(group))
                                _allgroups.Add(group);
                        }
                    }
                }
                return _allgroups;
            }
        }

        public LdapDomain(string domainName, string domainDistinguishedName, string server, string port, string protocolVersion, string ldapSsl, string ldapConnectionTimeout,
            string ldapServiceUserLogin, string ldapServiceUserPassword,string ldapUserSearchBaseDn, 
            string ldapUserLoginAttributeName, string ldapUserNameAttributeName, string ldapUserSurnameAttributeName, string ldapUserDisplayNemaAttributeName,
            string ldapUserMailAttributeName, string ldapUserDistinguishedName, string ldapUserAccountControl, string ldapGroupSearchBaseDn, string ldapGroupNameAttributeName,
            string ldapGroupDisplayNameAttributeName, string ldapGroupDescriptionAttributeName, string ldapGroupDistinguishedNameAttributeName,
            string editorsGroup, string viewersGroup, string adminsGroup, string customGroups)
        {
            Name = domainName;
            BaseDn = domainDistinguishedName;
            Server = server;
            int tinyInt;
            // An empty or non-numeric port falls back to 389; any integer that parses is used as
            // it is.
            Port = !string.IsNullOrEmpty(port) && int.TryParse(port, out tinyInt) ? tinyInt : LDAP_DEFAULT_PORT;
            int valor;
            ProtocolVersion = (!string.IsNullOrEmpty(protocolVersion) && int.TryParse(protocolVersion, out valor)) ? valor : LDAP_DEFAULT_PROTOCOL_VERSION;
            // Only "true" turns SSL on, with case and surrounding spaces ignored.
            LdapSsl = !string.IsNullOrEmpty(ldapSsl) && ldapSsl.Trim().ToLower() == "true";
            int dtime;
            // The value is read as whole seconds, so "30" gives 30 s. Null, empty or non-numeric
            // input gives the 3-minute default.
            LdapConnectionTimeout = int.TryParse(ldapConnectionTimeout, out dtime) ? new TimeSpan(0, 0, 0, dtime) : LDAP_CONNECTION_TIMEOUT;
            LdapUserLogin = ldapServiceUserLogin;
            LdapUserPassword = ldapServiceUserPassword;

            // User Attirbutes and Valus Setup
            LdapUserSearchBaseDn = string.IsNullOrEmpty(ldapUserSearchBaseDn) ? BaseDn : ldapUserSearchBaseDn;
            // Each attribute name falls back to its constant when null or empty. Empty search
            // bases take BaseDn.
            LdapUserLoginAttributeName = string.IsNullOrEmpty(ldapUserLoginAttributeName) ? LDAP_USER_SAMACCOUNT_NAME : ldapUserLoginAttributeName;
            LdapUserNameAttributeName = string.IsNullOrEmpty(ldapUserNameAttributeName) ? LDAP_USER_GIVEN_NAME_ATTRIBUTE_NAME : ldapUserNameAttributeName;
            LdapUserSurnameAttributeName = string.IsNullOrEmpty(ldapUserSurnameAttributeName) ? SN : ldapUserSurnameAttributeName;
            LdapUserDisplayNameAttributeName = string.IsNullOrEmpty(ldapUserDisplayNemaAttributeName) ? LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME : ldapUserDisplayNemaAttributeName;
            LdapUserMailAttributeName = string.IsNullOrEmpty(ldapUserMailAttributeName) ? LDAP_USER_MAIL_ATTRIBUTE_NAME : ldapUserMailAttributeName;
            LdapUserDistinguishedNameAttributeName = string.IsNullOrEmpty(ldapUserDistinguishedName) ? LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME : ldapUserDistinguishedName;
            LdapUserAccountControlAttributeName = string.IsNullOrEmpty(ldapUserAccountControl) ? LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME : ldapUserAccountControl;

            // Group Attributes and Values Setup
            LdapGroupSearchBaseDn = string.IsNullOrEmpty(ldapGroupSearchBaseDn) ? BaseDn : ldapGroupSearchBaseDn;
            LdapGroupNameAttributeName = string.IsNullOrEmpty(ldapGroupNameAttributeName) ? LDAP_GROUP_NAME_ATTRIBUTE_NAME : ldapGroupNameAttributeName;
            LdapGroupDisplayNameAttributeName = string.IsNullOrEmpty(ldapGroupDisplayNameAttributeName) ? LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_NAME : ldapGroupDisplayNameAttributeName;
            LdapGroupDescriptionAttributeName = string.IsNullOrEmpty(ldapGroupDescriptionAttributeName) ? LDAP_GROUP_DESCRIPTION_ATTRIBUTE_NAME : ldapGroupDescriptionAttributeName;
            LdapGroupDistinguishedNameAttributeName = string.IsNullOrEmpty(ldapGroupDistinguishedNameAttributeName) ? LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_NAME : ldapGroupDistinguishedNameAttributeName;

            // Each setting is a ';'-separated list. GetGroupsFromParam never returns null, so all
            // four lists are set after this constructor.
            EditorsGroup = GetGroupsFromParam(editorsGroup);
            ViewersGroup = GetGroupsFromParam(viewersGroup);
            AdminsGroup = GetGroupsFromParam(adminsGroup);
            CustomGroups = GetGroupsFromParam(customGroups);
        }

        /// <summary>
        /// Name, BaseDn, Server and the service credentials stay null here, and the search bases
        /// are empty rather than copied from BaseDn.
        /// </summary>
        public LdapDomain()
        {
            Port = LDAP_DEFAULT_PORT;
            ProtocolVersion = LDAP_DEFAULT_PROTOCOL_VERSION;
            LdapSsl = false;
            LdapConnectionTimeout = LDAP_CONNECTION_TIMEOUT;
            LdapUserSearchBaseDn = "";
            LdapUserLoginAttributeName = LDAP_USER_SAMACCOUNT_NAME;
            LdapUserNameAttributeName = LDAP_USER_GIVEN_NAME_ATTRIBUTE_NAME;
            LdapUserSurnameAttributeName = SN;
            LdapUserDisplayNameAttributeName = LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME;
            LdapUserMailAttributeName = LDAP_USER_MAIL_ATTRIBUTE_NAME;
            LdapUserDistinguishedNameAttributeName = LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME;
            LdapUserAccountControlAttributeName = LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME;
            LdapGroupSearchBaseDn = "";
            LdapGroupNameAttributeName = LDAP_GROUP_NAME_ATTRIBUTE_NAME;
            LdapGroupDisplayNameAttributeName = LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_NAME;
            LdapGroupDescriptionAttributeName = LDAP_GROUP_DESCRIPTION_ATTRIBUTE_NAME;
            LdapGroupDistinguishedNameAttributeName = LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_NAME;

            EditorsGroup = new List<string>();
            ViewersGroup = new List<string>();
            AdminsGroup = new List<string>();
            CustomGroups = new List<string>();
        }

        /// <summary>
        /// The order is fixed: login, mail, display name, given name, surname, distinguished name,
        /// account control. The setters are public, so empty values fall back to the defaults again
        /// here.
        /// </summary>
        public string[] GetLdapUserAttributes()
        {
            return new[]{
                (string.IsNullOrEmpty(LdapUserLoginAttributeName) ? LDAP_USER_SAMACCOUNT_NAME : LdapUserLoginAttributeName),
                (string.IsNullOrEmpty(LdapUserMailAttributeName) ? LDAP_USER_MAIL_ATTRIBUTE_NAME : LdapUserMailAttributeName),
                (string.IsNullOrEmpty(LdapUserDisplayNameAttributeName) ? LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME : LdapUserDisplayNameAttributeName),
                (string.IsNullOrEmpty(LdapUserNameAttributeName) ? LDAP_USER_GIVEN_NAME_ATTRIBUTE_NAME : LdapUserNameAttributeName),
                (string.IsNullOrEmpty(LdapUserSurnameAttributeName) ? SN : LdapUserSurnameAttributeName),
                (string.IsNullOrEmpty(LdapUserDistinguishedNameAttributeName) ? LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME : LdapUserDistinguishedNameAttributeName),
                (string.IsNullOrEmpty(LdapUserAccountControlAttributeName) ? LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME : LdapUserAccountControlAttributeName)};
        }

        /// <summary>
        /// The order is fixed: name, display name, description, distinguished name, with the same
        /// fallback for empty values.
        /// </summary>
        public string[] GetLdapGroupAttributes()
        {
            return new[]{
                (string.IsNullOrEmpty(LdapGroupNameAttributeName) ? LDAP_GROUP_NAME_ATTRIBUTE_NAME : LdapGroupNameAttributeName),
                (string.IsNullOrEmpty(LdapGroupDisplayNameAttributeName) ? LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_NAME : LdapGroupDisplayNameAttributeName),
                (string.IsNullOrEmpty(LdapGroupDescriptionAttributeName) ? LDAP_GROUP_DESCRIPTION_ATTRIBUTE_NAME : LdapGroupDescriptionAttributeName),
                (string.IsNullOrEmpty(LdapGroupDistinguishedNameAttributeName) ? LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_NAME : LdapGroupDistinguishedNameAttributeName)};
        }

        public override string ToString()
        {
            var output = Name + "{ ";
            output += "[Server:" + Server + ":" + Port + "], ";
            output += "[Version:" + ProtocolVersion + "], ";
            output += "[LdapSsl:" + LdapSsl + "], ";
            // LdapUserPassword is not included in this text.
            output += "[User:" + LdapUserLogin + "] ";
            output += "}";
            return output;
        }

        #region Static methods
        public static List<string> GetGroupsFromParam(string webConfigString)
        {
            if (!string.IsNullOrEmpty(webConfigString))
            {
                webConfigString = webConfigString.Trim();
                // Runs of two or more separators collapse to one, so "A;;;B" becomes "A;B". ';'
                // has no special meaning in a regex, so it is matched literally.
                webConfigString = Regex.Replace(webConfigString, "(" + LDAP_GROUP_SEPARATOR + "){2,}", LDAP_GROUP_SEPARATOR + "");
                var websGroups = new List<string>(webConfigString.Split(LDAP_GROUP_SEPARATOR));
                List<int> indicesToDelete = null;
                // Each entry is trimmed, and blank entries, from edge or whitespace-only segments,
                // are collected by index.
                for (var i = 0; i < websGroups.Count; i++)
                {
                    websGroups[i] = websGroups[i].Trim();
                    if (string.IsNullOrEmpty(websGroups[i]))
                    {
                        if (indicesToDelete == null)
                            indicesToDelete = new List<int>();
                        indicesToDelete.Add(i);
                    }
                }
                if (indicesToDelete != null && indicesToDelete.Count > 0)
                {
                    // Entries are removed from the highest index down, so no removal shifts an
                    // index still waiting. For example, " ;A; ;B; " gives ["A","B"].
                    for (var j = indicesToDelete.Count - 1; j >= 0; j--)
                        websGroups.RemoveAt(indicesToDelete[j]);
                }
                return websGroups;
            }
            // Null or empty input gives a new empty list and never null. Whitespace-only input
            // also ends up empty.
            return new List<string>();
        }

        public static string DomainToFullyQualifiedDomainName(string domain)
        {
            return UrlToFullyQualifiedName(domain, DN);
        }

        /// <summary>
        /// For example, "corp.example.com" with "dc" gives "dc=corp,dc=example,dc=com". A null or
        /// empty url is returned before the prefix is checked, and "a..b" gives an empty label
        /// "dc=".
        /// </summary>
        public static string UrlToFullyQualifiedName(string url, string prefix)
        {
            if(string.IsNullOrEmpty(url))
                return url;

            if (string.IsNullOrEmpty(prefix))
                throw new ArgumentNullException("prefix", "Parameter should not be NULL or EMPTY");

            var urlParts = url.Split('.');
            var stringToReturn = string.Empty;

            for (var i = 0; i < urlParts.Length; i++)
            {
                stringToReturn += prefix + "=" + urlParts[i];
                if (urlParts.Length - 1 > i)
                {
                    stringToReturn += ",";
                }
            }

            return stringToReturn;
        }
        #endregion
    }
}
