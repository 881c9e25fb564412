/*
 * Wraps Active Directory lookups for the service: checking a user's account state and password,
 * reading the user's mail and name attributes, and listing the AD groups the user belongs to.
 * Authenticate finds the account through a PrincipalContext, validates the password, then runs a
 * DirectorySearcher for the user's attributes and stores them in instance fields, so Mail,
 * FirstName and LastName are only filled after a successful call on the same instance. Group
 * checks go through NewGetUserGroupsFromAd, which expands the user's tokenGroups SIDs into
 * AdGroupVO values. GetUserLdapCustomRoles and IsUserInGroup then compare those values by
 * samAccountName, ignoring case. Directory connections come from LdapUtils and are released within
 * each call.
 */
namespace ELDETEC.Savant.Foundations.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.DirectoryServices;
    using System.DirectoryServices.AccountManagement;
    using System.Runtime.InteropServices;
    using System.Text;
    using log4net;
    using System.Security.Principal;
	using ELDETEC.SOLLALOR.Utils.ActiveDirectory;

    public class ActiveDirectoryHelper
    {
        /// <summary>
        /// Left null until the Logger property first reads it, so the logger is created on first
        /// use rather than when the type loads.
        /// </summary>
        private static log4net.ILog _logger = null;

        private static log4net.ILog Logger
        {
            get { return _logger ?? (_logger = log4net.LogManager.GetLogger(typeof(ActiveDirectoryHelper))); }
        }

        #region Class AdGroupVO

        /// <summary>
        /// Holds one AD group; name carries the samAccountName and is the only field used for
        /// matching and validity, the others being informational.
        /// </summary>
        public class AdGroupVO
        {
            public string name;
            public string displayName;
            public string description;
            public string distinguishedName;

            public AdGroupVO()
            { }

            public AdGroupVO(string name)
            {
                this.name = name;
            }

            public AdGroupVO(string name, string displayName, string description)
            {
                this.name = name;
                this.displayName = displayName;
                this.description = description;
            }

            public AdGroupVO(string name, string displayName, string description, string distinguishedName)
            {
                this.name = name;
                this.displayName = displayName;
                this.description = description;
                this.distinguishedName = distinguishedName;
            }

            /// <summary>
            /// Copies the first value of each of four attributes found in a search result into the
            /// fields. Absent attributes, or a null collection, leave the fields as they were.
            /// Returns this so it can be chained after the constructor, as NewGetUserGroupsFromAd
            /// does.
            /// </summary>
            public AdGroupVO InitFromProperties(ResultPropertyCollection properties)
            {
                if (properties != null)
                {
                    if (properties.Contains("samAccountName"))
                    {
                        name = Convert.ToString(properties["samAccountName"][0]);
                    }
                    if (properties.Contains("displayName"))
                    {
                        displayName = Convert.ToString(properties["displayName"][0]);
                    }
                    if (properties.Contains("description"))
                    {
                        description = Convert.ToString(properties["description"][0]);
                    }
                    if (properties.Contains("distinguishedName"))
                    {
                        distinguishedName = Convert.ToString(properties["distinguishedName"][0]);
                    }
                }
                return this;
            }

            public override string ToString()
            {
                // For example, name "Admins" with no display name gives "[Name: Admins]", and with
                // displayName "Administrators" gives "[Name: Admins, DisplayName:
                // Administrators]".
                return "[Name: " + name + (string.IsNullOrEmpty(displayName) ? "" : ", DisplayName: " + displayName) + "]";
            }

            public bool IsRoleEqual(string roleNameFromConfig)
            {
                // Both sides are lowercased, so "ADMINS" matches "admins". A null or empty value
                // on either side gives false, so two empty names never match each other.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(roleNameFromConfig))
                {
                    return name.ToLower() == roleNameFromConfig.ToLower();
                }
                else
                {
                    return false;
                }
            }

            public bool IsValid()
            {
                // A group without a name could never match a configured role, so it is rejected
                // here and never added to a role list.
                if (!string.IsNullOrEmpty(name))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Filled by Authenticate; _filterAttribute receives the common-name attribute and _path
        /// the found entry's path.
        /// </summary>
        private string _path;
        private string _filterAttribute;
        private string _user;
        private string _pass;
        private string _domain;
        private string _host;
        private string _mail;
        private string _firstName;
        private string _lastName;

        /// <summary>
        /// Null before any successful Authenticate call; "NONE" when the user's entry lacks the
        /// mail attribute.
        /// </summary>
        public string Mail
        {
            get
            {
                return _mail;
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
        }


        #region Utility methods

        /// <summary>
        /// Returns a list of ldap groups that the user belongs to and have concidences with the given custom groups.
        /// </summary>
        public List<string> GetUserLdapCustomRoles(string username, string[] customGroups)
        {
            // Passes valid=true, so the result holds the configured names that the user does hold
            // in AD.
            return GetUserLdapCustomRoles(true, username, customGroups);
        }

        /// <summary>
        /// Returns a list of ldap groups that the user belongs to and match/dont match with the given custom groups.
        /// </summary>
        /// <param name="valid">true if groups must match</param>
        public List<string> GetUserLdapCustomRoles(bool valid, string username, string[] customGroups)
        {
            // A null username or group array gives null, while an empty array gives an empty list
            // without querying AD, so callers must tell these two cases apart.
            if (string.IsNullOrEmpty(username) || customGroups == null)
            {
                return null;
            }
            if (customGroups.Length <= 0)
            {
                return new List<string>();
            }

            // Directory errors propagate from here to the caller, unlike IsUserInGroup, which
            // catches them.
            List<AdGroupVO> ldapRoles = NewGetUserGroupsFromAd(username);
            List<string> result = new List<string>();
            // Each configured name is added once: with valid=true when the user is in an AD group
            // of that name, with valid=false when the user is in none. Take a user in three
            // groups, one of them "Admins": "Admins" is added with valid=true only.
            foreach (string g in customGroups)
            {
                // The flag decides which side of the membership test is kept: with customGroups
                // {"Admins", "Ops"} and a user only in Admins, valid=false returns ["Ops"].
                if (valid == ldapRoles.Any(adGroupVO => adGroupVO.IsRoleEqual(g)))
                {
                    result.Add(g);
                }
            }
            return result;
        }

        public bool IsUserInGroup(string username, string group)
        {
            // A null or empty group string gives false without querying AD.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(group))
            {
                return false;
            }
            // The group argument may list several names separated by semicolons, and membership in
            // any one of them gives true. Segments are not trimmed, so "Admins; Ops" tests " Ops",
            // and an empty segment from a trailing ";" never matches.
            string[] groups = group.Split(';');
            try
            {
                List<AdGroupVO> ldapRoles = NewGetUserGroupsFromAd(username);
                foreach (string g in groups)
                {
                    foreach (AdGroupVO adGroupVO in ldapRoles)
                    {
                        if (adGroupVO.IsRoleEqual(g))
                        {
                            Logger.Debug("User is in group. " + LdapUtils.LdapAccountNameAttributeName + ": " + username + ". Group: " + g);
                            return true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure during the lookup is logged and reported as false, so the caller
                // sees the same result as for a user who is not a member.
                Logger.Error("Error while checkin is user in group", ex);
                return false;
            }

            Logger.Debug("User is not in group or groups. " + LdapUtils.LdapAccountNameAttributeName + ": " + username + ". Group/groups: " + group);
            return false;
        }

        #endregion


        /// <summary>
        /// Replaces the characters that have meaning in an LDAP search filter with backslash hex
        /// escapes, so a username cannot change the filter's structure. For example, "a*b(c)"
        /// becomes "a\2ab\28c\29". The backslash is escaped too, so that existing backslashes are
        /// not read as the start of an escape. Null passes through as null.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\':
                        sb.Append("\\5c");
                        break;
                    case '*':
                        sb.Append("\\2a");
                        break;
                    case '(':
                        sb.Append("\\28");
                        break;
                    case ')':
                        sb.Append("\\29");
                        break;
                    case '\0':
                        sb.Append("\\00");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds the user by samAccountName, reads the user's tokenGroups attribute, which holds
        /// the SIDs of the user's groups, then runs one search per SID to load that group's
        /// attributes. An unknown user gives an empty list. The number of searches grows with the
        /// number of groups.
        /// </summary>
        private List<AdGroupVO> NewGetUserGroupsFromAd(string username)
        {
            List<AdGroupVO> roles = new List<AdGroupVO>();
            using (DirectoryEntry rootEntry = LdapUtils.GetInitializedDirectoryEntry())
            using (DirectorySearcher deSearch = new DirectorySearcher())
            {
                deSearch.SearchRoot = rootEntry;
                deSearch.Filter = "(samAccountName=" + EscapeLdapFilterValue(username) + ")";
                deSearch.PropertiesToLoad.Add("displayName");

                SearchResult result = deSearch.FindOne();
                if (result != null)
                {
                    using (DirectoryEntry root = result.GetDirectoryEntry())
                    {
                        // tokenGroups is a computed attribute and is not returned by an ordinary
                        // property load, so it has to be requested explicitly before Properties is
                        // read.
                        root.RefreshCache(new string[] { "tokenGroups" });


                        foreach (byte[] tokenGroup in root.Properties["tokenGroups"])
                        {
                            // Each tokenGroups value is a binary SID, read from offset 0.
                            SecurityIdentifier group = new SecurityIdentifier(tokenGroup, 0);

                            using (DirectorySearcher groupDeSearch = new DirectorySearcher())
                            {
                                groupDeSearch.SearchRoot = rootEntry;
                                // The SID's string form goes into the filter. It is built from the
                                // binary directory value rather than from caller input, so it is
                                // not passed through EscapeLdapFilterValue.
                                groupDeSearch.Filter = "(objectSid=" + group.Value + ")";
                                groupDeSearch.PropertiesToLoad.Add("distinguishedName");
                                groupDeSearch.PropertiesToLoad.Add("displayName");
                                groupDeSearch.PropertiesToLoad.Add("description");
                                groupDeSearch.PropertiesToLoad.Add("samAccountName");

                                SearchResult groupResult = groupDeSearch.FindOne();
                                // A SID with no object found under the search root is skipped, as
                                // is a group without a samAccountName.
                                if (groupResult != null)
                                {
                                    AdGroupVO group1 = new AdGroupVO().InitFromProperties(groupResult.Properties);
                                    if (group1.IsValid())
                                    {
                                        roles.Add(group1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return roles;
        }

        /// <summary>
        /// Lists groups through UserPrincipal.GetGroups instead of tokenGroups. A group whose
        /// properties throw NoMatchingPrincipalException is skipped; any other error is logged and
        /// rethrown.
        /// </summary>
        private List<AdGroupVO> GetUserGroupsFromAd(string username)
        {
            try
            {
                List<AdGroupVO> roles = new List<AdGroupVO>();
				using (PrincipalContext ctx = LdapUtils.GetInitializedPricipalContext())
				{
               	 using (UserPrincipal principal = UserPrincipal.FindByIdentity(ctx, username))
                {
                    using (PrincipalSearchResult<Principal> principals = principal.GetGroups())
                    {
                    foreach (Principal p in principals)
                    {
                        try
                        {
                            AdGroupVO group = new AdGroupVO(p.SamAccountName, p.DisplayName, p.Description, p.DistinguishedName);
                            if (group.IsValid())
                            {
                                roles.Add(group);
                            }
                        }
                        catch (NoMatchingPrincipalException)
                        {
                        }
                    }
                    }
                }
				}
                return roles;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw;
            }
        }


        /// <summary>
        /// Runs three checks in order, each returning false on failure: the account must exist, be
        /// enabled and not be locked out; the password must validate; and a search must find the
        /// user's entry, whose attributes are then stored. Any exception is logged and also gives
        /// false.
        /// </summary>
        public bool Authenticate(string host, string domain, string username, string password)
        {
            _host = host;
            _pass = password;
            _user = username;
            _domain = domain;

            DirectoryEntry searchRoot = null;
			PrincipalContext ctx = null;

            try
            {
				UserPrincipal  userPrincipal = null;
				ctx = LdapUtils.GetInitializedPricipalContext();
				
				using (ctx)
				{
					userPrincipal = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, username);
					if (userPrincipal == null)
					{
						Logger.Error("User [" + username + "] NOT found in LDAP!");
						return false;
					}
					// Enabled is nullable, and a null value is treated the same as disabled.
					if (userPrincipal.Enabled == null || !userPrincipal.Enabled.Value)
					{
						Logger.Error("User [" + username + "] is DISABLED in LDAP!");
						return false;
					}
					if (userPrincipal.IsAccountLockedOut())
					{
						Logger.Error("User [" + username + "] account is LOCKED OUT in LDAP!");
						return false;
					}
				}
				
				bool authValidation = false;
				// The first context was disposed by its using block, so credential validation gets
				// a new one.
				ctx = LdapUtils.GetInitializedPricipalContext();
				using (ctx)
				{
					// The password is checked against the account's userPrincipalName found above,
					// not against the username the caller passed in.
					authValidation = ctx.ValidateCredentials(userPrincipal.UserPrincipalName, password, ContextOptions.Negotiate);
					if (!authValidation)
					{
						Logger.Debug("User not authenticated. " + LdapUtils.LdapAccountNameAttributeName + ": " + username);
						return false;
					}
				}

                searchRoot = LdapUtils.GetInitializedDirectoryEntry();
                DirectorySearcher search = new DirectorySearcher(searchRoot);
                // The attribute names come from LdapUtils, and the username is escaped before it
                // goes into the filter.
                search.Filter = "(" + LdapUtils.LdapAccountNameAttributeName + "=" + EscapeLdapFilterValue(username) + ")";
                search.PropertiesToLoad.Add(LdapUtils.LdapMailAttributeName);
                search.PropertiesToLoad.Add(LdapUtils.LdapNameAttributeName);
                search.PropertiesToLoad.Add(LdapUtils.LdapSurnameAttributeName);
                search.PropertiesToLoad.Add(LdapUtils.LdapCommonNameAttributeName);
                SearchResult result = search.FindOne();
                if (result == null)
                {
                    Logger.Debug("User not authenticated. " + LdapUtils.LdapAccountNameAttributeName + ": " + username);
                    return false;
                }

                _path = result.Path;

                // Each missing attribute is logged and stored as "NONE". When the result has no
                // properties at all, the fields keep any earlier values and the method still
                // returns true.
                if (result.Properties != null && result.Properties.Count > 0)
                {
                    if (result.Properties.Contains(LdapUtils.LdapMailAttributeName) && result.Properties[LdapUtils.LdapMailAttributeName].Count > 0)
                    {
                        _mail = result.Properties[LdapUtils.LdapMailAttributeName][0] as string;
                    }
                    else
                    {
                        Logger.Warn("LDAP properties do not contains '" + LdapUtils.LdapMailAttributeName + "' property!");
                        _mail = "NONE";
                    }
                    if (result.Properties.Contains(LdapUtils.LdapNameAttributeName) && result.Properties[LdapUtils.LdapNameAttributeName].Count > 0)
                    {
                        _firstName = result.Properties[LdapUtils.LdapNameAttributeName][0] as string;
                    }
                    else
                    {
                        Logger.Warn("LDAP properties do not contains '" + LdapUtils.LdapNameAttributeName + "' property!");
                        _firstName = "NONE";
                    }
                    if (result.Properties.Contains(LdapUtils.LdapSurnameAttributeName) && result.Properties[LdapUtils.LdapSurnameAttributeName].Count > 0)
                    {
                        _lastName = result.Properties[LdapUtils.LdapSurnameAttributeName][0] as string;
                    }
                    else
                    {
                        Logger.Warn("LDAP properties do not contains '" + LdapUtils.LdapSurnameAttributeName + "' property!");
                        _lastName = "NONE";
                    }
                    if (result.Properties.Contains(LdapUtils.LdapCommonNameAttributeName) && result.Properties[LdapUtils.LdapCommonNameAttributeName].Count > 0)
                    {
                        _filterAttribute = result.Properties[LdapUtils.LdapCommonNameAttributeName][0] as string;
                    }
                    else
                    {
                        Logger.Warn("LDAP properties do not contains '" + LdapUtils.LdapCommonNameAttributeName + "' property!");
                        _filterAttribute = "NONE";
                    }

                }
                else
                {
                   Logger.Warn("LDAP properties are NULL or EMPTY!");
                }
                // Returning true here means the password was valid, even if some attributes were
                // missing.
                Logger.Debug("User authenticated. SAMAccountName: " + username);
                return true;
            }
            catch (DirectoryServicesCOMException ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
            catch (COMException ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early false returns, and releases the search
                // root and the context.
                if (searchRoot != null)
                    searchRoot.Close();
				if (ctx!=null)
					ctx.Dispose();
            }
        }

    }
}
