/*
 * Reads the LDAP integration settings from the application configuration and uses
 * System.DirectoryServices.Protocols to look up users, authenticate them and load their groups.
 * Domains and BasicLdapSettings parse the LDAPIntegration section on first access and cache the
 * result in static fields, and FindLdapDomainByName selects a domain from that cache.
 * Authentication first runs FindUserInLdap under the domain's service account. For an active user,
 * ValidateUserCredentials then binds with the user's own password. Only after a successful bind
 * does GetLdapUserLdapGroups read tokenGroups and resolve them to group entries through the paged
 * FindManyObjectsInLdap. Every connection is built by CreateLdapConnection from the domain's
 * server, port, protocol version, timeout and SSL settings.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.DirectoryServices.Protocols;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    /// <summary>
    /// All members are static. The cached domain list lives for the whole process, so configuration
    /// changes made after the first read of Domains are not picked up.
    /// </summary>
    public class LdapUtils
    {
        /// <summary>
        /// Both Domains and BasicLdapSettings read this section name through
        /// ConfigurationManager.GetSection.
        /// </summary>
        public const string LDAP_SECTION_NAME = "LDAPIntegration";

        public const string LDAP_USER_PASSWORD = "ActiveDirectory Password";

        public const string LDAP_SSO_USER_PASSWORD = "SSO_USER_PASSWORD";

        public const string LDAP_ROLE_DESCRIPTION = "Active Directory Role";

        /// <summary>
        /// Message text for the ArgumentNullException thrown by the public methods; the private
        /// overloads pass their own texts.
        /// </summary>
        private const string NULL_OR_EMPTY_PARAM_EX_MSG = "Parameter can not be NULL or EMPTY";

        /// <summary>
        /// Name or error when user do not found in LDAP - required to be compatible with ASP .NET MVC 3 ACCOUNT CONTROLLER - for method LogOnUser
        /// </summary>
        public const string USER_NOT_FOUND_SECURITY_EXCEPTION = "SecurityException|User not found in LDAP";

        //MAX 1000 ITEMS FOR EACH SEARCH PAGE - DO NOT CHANGE!
        public const int LDAP_MAX_ENTRIES_ON_PAGE = 500;

        //CAN CHANGE
        public const int LDAP_MAX_PAGES_SEARCH = 100;

        private static ILog _logger;

        /// <summary>
        /// Assigned on the first read of Domains, even when it stays empty because the section is
        /// missing, and never reset afterwards.
        /// </summary>
        private static List<LdapDomain> _domains;

        /// <summary>
        /// Stays null while the section is missing, so BasicLdapSettings reads the configuration
        /// again on each call until the section appears.
        /// </summary>
        private static LdapBasicSettings _basicldapsettings;

        /// <summary>
        /// Created on first use and keyed by this type, then reused by every logging call in the
        /// class.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(LdapUtils));
                }

                return _logger;
            }
        }

        /// <summary>
        /// Get from web.config LDAPIntegration section
        /// </summary>
        public static List<LdapDomain> Domains
        {
            get
            {
                if (_domains == null)
                {
                    // The list is assigned before parsing starts, so this block runs only once per
                    // process, whatever the section contains.
                    _domains = new List<LdapDomain>();

                    // The as-cast yields null when the section is absent or has another type; in
                    // that case the empty list stays cached.
                    LdapIntegrationConfiguration conf = ConfigurationManager.GetSection(LDAP_SECTION_NAME) as LdapIntegrationConfiguration;
                    if (conf != null)
                    {
                        foreach (DomainsElement domainXmlElement in conf.DomainsSetup.AsEnumerable())
                        {
                            // Holds one domain entry's key/value pairs. A key repeated within one
                            // entry makes Dictionary.Add throw ArgumentException.
                            Dictionary<string, string> ldapSetup = new Dictionary<string, string>();

                            foreach (DomainElement xmlDomain in domainXmlElement.Domain.AsEnumerable())
                            {
                                // Non-empty values are trimmed, while null and empty values are
                                // stored unchanged.
                                ldapSetup.Add(xmlDomain.Key, string.IsNullOrEmpty(xmlDomain.Value) ? xmlDomain.Value : xmlDomain.Value.Trim());
                            }
                            // Each setting missing from the map reaches the LdapDomain constructor
                            // as null, so the constructor decides how an absent setting is
                            // treated.
                            _domains.Add(
                                new LdapDomain(
                                    domainXmlElement.Name,
                                    domainXmlElement.BaseDn,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_SERVER_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_SERVER_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_PORT_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_PORT_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_PROTOCOL_VERSION_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_PROTOCOL_VERSION_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_SSL_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_SSL_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_CONNECTION_TIMEOUT_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_CONNECTION_TIMEOUT_KEY] : null,

                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_SERVICE_USER_LOGIN_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_SERVICE_USER_LOGIN_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_SERVICE_USER_PASSWORD_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_SERVICE_USER_PASSWORD_KEY] : null,

                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_SEARCH_BASE_DN_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_SEARCH_BASE_DN_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_LOGIN_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_LOGIN_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_NAME_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_NAME_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_SURNAME_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_SURNAME_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_MAIL_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_MAIL_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME_KEY] : null,

                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_GROUP_SEARCH_BASE_DN_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_GROUP_SEARCH_BASE_DN_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_GROUP_NAME_ATTRIBUTE_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_GROUP_NAME_ATTRIBUTE_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_GROUP_DESCRIPTION_ATTRIBUTE_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_GROUP_DESCRIPTION_ATTRIBUTE_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_KEY] : null,

                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_EDITORS_GROUP_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_EDITORS_GROUP_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_VIEWERS_GROUP_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_VIEWERS_GROUP_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_ADMINS_GROUP_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_ADMINS_GROUP_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_CUSTOM_GROUPS_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_CUSTOM_GROUPS_KEY] : null
                                    )
                                    );
                        }
                    }
                }

                return _domains;
            }
        }

        public static LdapBasicSettings BasicLdapSettings
        {
            get
            {
                if (_basicldapsettings == null)
                {
                    LdapIntegrationConfiguration conf = ConfigurationManager.GetSection(LDAP_SECTION_NAME) as LdapIntegrationConfiguration;
                    // When the section is missing, nothing is cached and the getter returns null.
                    if (conf != null)
                    {
                        Dictionary<string, string> ldapSetup = new Dictionary<string, string>();

                        foreach (BasicElement basic in conf.BasicSetup)
                        {
                            // Null values stay null and other values are trimmed; a repeated key
                            // throws ArgumentException from Dictionary.Add.
                            ldapSetup.Add(basic.Key, basic.Value != null ? basic.Value.Trim() : null);
                        }

                        // Only the mode, SSO and fallback-login settings are taken from the basic
                        // setup; any other keys in the map are ignored.
                        _basicldapsettings = new LdapBasicSettings(
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_MODE_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_MODE_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_SSO_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_SSO_KEY] : null,
                                    ldapSetup.ContainsKey(SollalorConfigParamsKeys.LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY) ? ldapSetup[SollalorConfigParamsKeys.LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY] : null
                                    );
                    }
                }

                return _basicldapsettings;
            }
        }

        /// <summary>
        /// Compares trimmed, lower-cased names, so " Firma " matches a domain configured as
        /// "firma". The first match in configuration order wins, and null means no match.
        /// </summary>
        public static LdapDomain FindLdapDomainByName(string domianName)
        {
            if (string.IsNullOrEmpty(domianName))
                return null;


            // Returns null when the configuration defined no domains.
            if (Domains == null || Domains.Count <= 0)
                return null;

            foreach (LdapDomain item in Domains)
                if (item.Name.Trim().ToLower() == domianName.Trim().ToLower())
                    return item;

            return null;
        }

        /// <summary>
        /// Find user in Active Directory based upon his username/login
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public static LdapUser FindUserInLdap(LdapDomain domain, string username)
        {
            // The domain and username must be present; a failure after these checks is not thrown
            // but logged, and the method returns null.
            if (domain == null)
                throw new ArgumentNullException("domain", NULL_OR_EMPTY_PARAM_EX_MSG);
            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username", NULL_OR_EMPTY_PARAM_EX_MSG);

            try
            {
                // No username or password is passed, so the connection authenticates with the
                // domain's configured service account.
                using (LdapConnection connection = CreateLdapConnection(domain))
                {
                    if (connection != null)
                    {
                        // Searches under the user base DN, or under BaseDn when that is empty. The
                        // username is escaped first: with login attribute sAMAccountName and
                        // username "j(x)", the filter ends in "(sAMAccountName=j\28x\29)".
                        SearchRequest searchRequest = new SearchRequest(
                            string.IsNullOrEmpty(domain.LdapUserSearchBaseDn) ? domain.BaseDn : domain.LdapUserSearchBaseDn,
                            string.Format("(&(objectCategory=person)(objectClass=user)({0}={1}))", domain.LdapUserLoginAttributeName, EscapeLdapFilterValue(username)),
                            SearchScope.Subtree,
                            domain.GetLdapUserAttributes())
                        { TimeLimit = domain.LdapConnectionTimeout };

                        // The DomainScope control keeps the search inside the domain, so the
                        // server does not return referrals.
                        searchRequest.Controls.Add(new SearchOptionsControl(SearchOption.DomainScope));

                        // The domain timeout serves both as the server-side TimeLimit and as the
                        // client-side wait for the response.
                        SearchResponse searchResponse = (SearchResponse)connection.SendRequest(searchRequest, domain.LdapConnectionTimeout);
                        if(searchResponse != null && searchResponse.Entries != null && searchResponse.Entries.Count > 0)
                        {
                            LdapUser user = new LdapUser() { Domain = domain };

                            // Only the first entry is used; if several accounts match the login,
                            // the others are ignored.
                            SearchResultEntry response = searchResponse.Entries[0];
                            // Each attribute is copied only when it is present with at least one
                            // value; otherwise text attributes get the placeholder "Brak".
                            if (response.Attributes.Contains(domain.LdapUserLoginAttributeName) && response.Attributes[domain.LdapUserLoginAttributeName].Count >= 1)
                                user.Login = response.Attributes[domain.LdapUserLoginAttributeName][0] as string;
                            else
                                user.Login = "Brak";

                            if (response.Attributes.Contains(domain.LdapUserNameAttributeName) && response.Attributes[domain.LdapUserNameAttributeName].Count >= 1)
                                user.Name = response.Attributes[domain.LdapUserNameAttributeName][0] as string;
                            else
                                user.Name = "Brak";

                            if (response.Attributes.Contains(domain.LdapUserSurnameAttributeName) && response.Attributes[domain.LdapUserSurnameAttributeName].Count >= 1)
                                user.LastName = response.Attributes[domain.LdapUserSurnameAttributeName][0] as string;
                            else
                                user.LastName = "Brak";

                            if (response.Attributes.Contains(domain.LdapUserDisplayNameAttributeName) && response.Attributes[domain.LdapUserDisplayNameAttributeName].Count >= 1)
                                user.DisplayName = response.Attributes[domain.LdapUserDisplayNameAttributeName][0] as string;
                            else
                                user.DisplayName = "Brak";

                            if (response.Attributes.Contains(domain.LdapUserMailAttributeName) && response.Attributes[domain.LdapUserMailAttributeName].Count >= 1)
                                user.Mail = response.Attributes[domain.LdapUserMailAttributeName][0] as string;
                            else
                                user.Mail = "Brak";

                            // The DN falls back to an empty string rather than the placeholder;
                            // GetLdapUserLdapGroups later uses this value as its search base.
                            if (response.Attributes.Contains(domain.LdapUserDistinguishedNameAttributeName) && response.Attributes[domain.LdapUserDistinguishedNameAttributeName].Count >= 1)
                                user.DistinguishedName = response.Attributes[domain.LdapUserDistinguishedNameAttributeName][0] as string;
                            else
                                user.DistinguishedName = string.Empty;

                            // The first value is converted with Convert.ToInt32, so the attribute
                            // text "514" becomes 514. A non-numeric value throws FormatException,
                            // which the catch below turns into a null result. A missing attribute
                            // falls back to 512.
                            if (response.Attributes.Contains(domain.LdapUserAccountControlAttributeName) && response.Attributes[domain.LdapUserAccountControlAttributeName].Count >= 1)
                                user.UserAccountControl = Convert.ToInt32(response.Attributes[domain.LdapUserAccountControlAttributeName][0]);
                            else
                                user.UserAccountControl = 512;

                            return user;
                        }

                        return null;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any failure in connecting, searching or converting is logged as an error and
                // reported as null, which callers cannot tell apart from a user who was not found.
                Logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike FindUserInLdap, this method does not catch exceptions, so connection and search
        /// errors reach the caller.
        /// </summary>
        public static List<LdapGroup> FindGroupsInLdap(LdapDomain domain, List<string> groupsNamesFromWebConfig = null)
        {
            // When no names are passed, it falls back to every group configured for the domain.
            if (groupsNamesFromWebConfig == null)
                groupsNamesFromWebConfig = domain.AllGroups;

            if (groupsNamesFromWebConfig != null && groupsNamesFromWebConfig.Count > 0)
            {
                // Builds an OR filter of exact name matches. For names "Editors" and "Viewers"
                // with name attribute cn, the filter is "(|(cn=Editors)(cn=Viewers))".
                StringBuilder filter = new StringBuilder();
                filter.Append("(|");
                foreach (string groupname in groupsNamesFromWebConfig)
                {
                    filter.AppendFormat("({0}={1})", domain.LdapGroupNameAttributeName, groupname);
                }
                filter.Append(")");

                using (LdapConnection connection = CreateLdapConnection(domain))
                {
                    // The group base DN takes precedence; BaseDn is used only when it is empty.
                    string searchBaseDn = string.IsNullOrEmpty(domain.LdapGroupSearchBaseDn) ? domain.BaseDn : domain.LdapGroupSearchBaseDn;
                    List<SearchResultEntry> response = FindManyObjectsInLdap(connection, searchBaseDn, filter.ToString(), domain.GetLdapGroupAttributes(), domain.LdapConnectionTimeout);

                    if (response != null && response.Count > 0)
                    {
                        List<LdapGroup> result = new List<LdapGroup>();

                        foreach (SearchResultEntry groupInLdap in response)
                        {
                            // Entries that came back without attributes are skipped rather than
                            // added as placeholder groups.
                            if (groupInLdap.Attributes != null && groupInLdap.Attributes.Count > 0)
                            {
                                LdapGroup group = new LdapGroup();

                                // Only the presence of the attribute is checked before its first
                                // value is read; a missing attribute yields "Brak".
                                if (groupInLdap.Attributes.Contains(domain.LdapGroupNameAttributeName))
                                {
                                    group.Name = groupInLdap.Attributes[domain.LdapGroupNameAttributeName][0] as string;
                                }
                                else
                                    group.Name = "Brak";

                                if (groupInLdap.Attributes.Contains(domain.LdapGroupDisplayNameAttributeName))
                                {
                                    group.DisplayName = groupInLdap.Attributes[domain.LdapGroupDisplayNameAttributeName][0] as string;
                                }
                                else
                                    group.DisplayName = "Brak";

                                if (groupInLdap.Attributes.Contains(domain.LdapGroupDescriptionAttributeName))
                                {
                                    group.Description = groupInLdap.Attributes[domain.LdapGroupDescriptionAttributeName][0] as string;
                                }
                                else
                                    group.Description = "Brak";

                                if (groupInLdap.Attributes.Contains(domain.LdapGroupDistinguishedNameAttributeName))
                                {
                                    group.DistinguishedName = groupInLdap.Attributes[domain.LdapGroupDistinguishedNameAttributeName][0] as string;
                                }
                                else
                                    group.DistinguishedName = "Brak";

                                result.Add(group);
                            }
                        }

                        return result;
                    }
                }
            }

            // Returns an empty list, never null, when there are no names to search for or the
            // search found nothing.
            return new List<LdapGroup>();
        }

        /// <summary>
        /// Verify user credentials in Active Directory - try to connect to LDAP with username and password
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool ValidateUserCredentials(LdapUser user)
        {
            if (user == null)
                throw new ArgumentNullException("user", NULL_OR_EMPTY_PARAM_EX_MSG);

            // Delegates to the private overload, which throws ArgumentNullException for a null
            // domain or an empty login or password.
            return ValidateUserCredentials(user.Domain, user.Login, user.Password);
        }

        public static LdapUser AuthenticateUserInDomain(LdapDomain ldapDomain, string username, string password)
        {
            // All three arguments are required; a missing one throws before any directory access.
            if (ldapDomain == null)
                throw new ArgumentNullException("ldapDomain", NULL_OR_EMPTY_PARAM_EX_MSG);

            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username", NULL_OR_EMPTY_PARAM_EX_MSG);

            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", NULL_OR_EMPTY_PARAM_EX_MSG);

            #region Try to find user in Ldap and check password and get all Ldap groups for him
            // The lookup runs under the service account, so an account is found even before its
            // password is checked.
            LdapUser user = FindUserInLdap(ldapDomain, username);
            if (user != null)
            {
                // An inactive account is returned without a password check, and IsAuthenticated is
                // not set here.
                if (user.IsUserActive())
                {
                    user.Password = password;
                    // Binds with the user's own login and password; any bind failure leaves
                    // IsAuthenticated false.
                    user.IsAuthenticated = ValidateUserCredentials(user);
                    if (user.IsAuthenticated)
                    {
                        // Groups are loaded only after a successful bind, so an unauthenticated
                        // user carries none from this call.
                        user = GetLdapUserLdapGroups(user);
                    }
                }

                // A non-null result does not mean success; callers must check IsAuthenticated.
                return user;
            }

            //ok user NOT found in ldap
            return null;
            #endregion
        }

        public static LdapUser AuthenticateUserInDomains(List<LdapDomain> ldapDomains, string username, string password)
        {
            if (ldapDomains == null || ldapDomains.Count <= 0)
                throw new ArgumentNullException("ldapDomains", NULL_OR_EMPTY_PARAM_EX_MSG);

            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username", NULL_OR_EMPTY_PARAM_EX_MSG);

            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", NULL_OR_EMPTY_PARAM_EX_MSG);

            #region Try to find user in Ldap and check password and get all Ldap groups for him
            // Domains are tried in list order. The first domain where the login exists decides the
            // result, even when the password is wrong there, and later domains are not tried.
            foreach (LdapDomain ldapDomain in ldapDomains)
            {
                LdapUser user = FindUserInLdap(ldapDomain, username);
                if (user != null)
                {
                    if (user.IsUserActive())
                    {
                        user.Password = password;
                        user.IsAuthenticated = ValidateUserCredentials(user);
                        if (user.IsAuthenticated)
                        {
                            user = GetLdapUserLdapGroups(user);
                        }
                    }

                    return user;
                }
            }

            //ok user NOT found in ldap
            Logger.Error("User [" + username + "] NOT found in LDAP!");
            // Reached only when no domain returned the user. FindUserInLdap reports connection and
            // search errors as null, so an unreachable server also ends here.
            throw new SecurityException(USER_NOT_FOUND_SECURITY_EXCEPTION);
            #endregion
        }

        public static LdapUser GetLdapUserLdapGroups(LdapUser ldapUser)
        {
            if (ldapUser == null)
                throw new ArgumentNullException("ldapUser", NULL_OR_EMPTY_PARAM_EX_MSG);

            // Uses the service account connection of the user's own domain.
            using (LdapConnection connection = CreateLdapConnection(ldapUser.Domain))
            {
                try
                {
                    // Reads tokenGroups with a Base-scope search on the user's DN, because Active
                    // Directory computes this attribute only when a single object is read.
                    SearchRequest searchRequestForTokensGroups = new SearchRequest(ldapUser.DistinguishedName, "(&(objectCategory=person))", SearchScope.Base, new string[] { "tokenGroups" })
                    { TimeLimit = ldapUser.Domain.LdapConnectionTimeout };
                    SearchResponse searchResponseForTokensGroups = (SearchResponse)connection.SendRequest(searchRequestForTokensGroups, ldapUser.Domain.LdapConnectionTimeout);

                    if (searchResponseForTokensGroups != null && searchResponseForTokensGroups.Entries != null && searchResponseForTokensGroups.Entries.Count > 0)
                    {
                        SearchResultEntry userZGrupami = searchResponseForTokensGroups.Entries[0];
                        if (userZGrupami.Attributes != null && userZGrupami.Attributes.Contains("tokenGroups"))
                        {
                            // Each value is a binary SID of a group the user belongs to, directly
                            // or through nesting.
                            object[] tokensGroupsValues = userZGrupami.Attributes["tokenGroups"].GetValues(typeof(byte[]));
                            // Turns the SIDs into an objectSid OR filter and searches page by page
                            // under the group base DN, or under BaseDn when that is empty.
                            List<SearchResultEntry> responseForTokensGroups = FindManyObjectsInLdap(connection, string.IsNullOrEmpty(ldapUser.Domain.LdapGroupSearchBaseDn) ? ldapUser.Domain.BaseDn : ldapUser.Domain.LdapGroupSearchBaseDn, BuildTokensGroupFilter(tokensGroupsValues), ldapUser.Domain.GetLdapGroupAttributes(), ldapUser.Domain.LdapConnectionTimeout);

                            if (responseForTokensGroups != null && responseForTokensGroups.Count > 0)
                            {
                                foreach (SearchResultEntry groupInLdap in responseForTokensGroups)
                                {
                                    LdapGroup group = new LdapGroup();

                                    // Maps attributes the same way FindGroupsInLdap does: first
                                    // value when present, "Brak" otherwise.
                                    if (groupInLdap.Attributes.Contains(ldapUser.Domain.LdapGroupNameAttributeName))
                                    {
                                        group.Name = groupInLdap.Attributes[ldapUser.Domain.LdapGroupNameAttributeName][0] as string;
                                    }
                                    else
                                        group.Name = "Brak";

                                    if (groupInLdap.Attributes.Contains(ldapUser.Domain.LdapGroupDisplayNameAttributeName))
                                    {
                                        group.DisplayName = groupInLdap.Attributes[ldapUser.Domain.LdapGroupDisplayNameAttributeName][0] as string;
                                    }
                                    else
                                        group.DisplayName = "Brak";

                                    if (groupInLdap.Attributes.Contains(ldapUser.Domain.LdapGroupDescriptionAttributeName))
                                    {
                                        group.Description = groupInLdap.Attributes[ldapUser.Domain.LdapGroupDescriptionAttributeName][0] as string;
                                    }
                                    else
                                        group.Description = "Brak";

                                    if (groupInLdap.Attributes.Contains(ldapUser.Domain.LdapGroupDistinguishedNameAttributeName))
                                    {
                                        group.DistinguishedName = groupInLdap.Attributes[ldapUser.Domain.LdapGroupDistinguishedNameAttributeName][0] as string;
                                    }
                                    else
                                        group.DistinguishedName = "Brak";

                                    ldapUser.AddLdapGroup(group);
                                }

                                return ldapUser;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed; the user keeps any groups added before the
                    // failure.
                    Logger.Error(ex.Message, ex);
                }
            }

            // Always returns the same object it was given, with or without added groups.
            return ldapUser;
        }

        /// <summary>
        /// Return LDAP roles which user is NOT assigned to since it is NOT in Active Directory LDAP groups. We check it only for roles from GARRIZA
        /// </summary>
        /// <param name="ldapUser"></param>
        /// <param name="customGroups"></param>
        /// <returns></returns>
        public static List<string> GetLdapRolesWhichUserIsNotAssignedToFromConfig(LdapUser ldapUser, List<string> customGroups)
        {
            if (ldapUser != null && ldapUser.Domain != null && customGroups != null && customGroups.Count > 0)
            {
                // Names are trimmed, lower-cased and de-duplicated before the set difference. For
                // custom groups " Editors " and "viewers" and a user in group "editors", the
                // result is ["viewers"].
                List<LdapGroup> existingGroupsFromLdap = ldapUser.LdapGroups;

                //we do not want to change web.config - need to trim and change to lower cass!
                return customGroups.Select(a => a.Trim().ToLower()).Distinct().Except(existingGroupsFromLdap.Select(b => b.Name.Trim().ToLower()).Distinct()).ToList();
            }

            return new List<string>();
        }

        /// <summary>
        /// Return LDAP roles which user IS assigned to, since it IS in Active Directory LDAP groups. We check it only for roles from GARRIZA
        /// </summary>
        /// <param name="ldapUser"></param>
        /// <param name="customGroups"></param>
        /// <returns></returns>
        public static List<string> GetLdapRolesWhichUserIsAssignedToFromConfig(LdapUser ldapUser, List<string> customGroups)
        {
            if (ldapUser != null && ldapUser.Domain != null && customGroups != null && customGroups.Count > 0)
            {
                // Uses the same normalization as the method above but intersects the sets. For
                // custom groups " Editors " and "viewers" and a user in group "editors", the
                // result is ["editors"].
                List<LdapGroup> existingGroupsFromLdap = ldapUser.LdapGroups;

                //we do not want to change web.config - need to trim and change to lowercase!
                return customGroups.Select(a => a.Trim().ToLower()).Distinct().Intersect(existingGroupsFromLdap.Select(b => b.Name.Trim().ToLower()).Distinct()).ToList();
            }

            return new List<string>();
        }

        /// <summary>
        /// Creates connection to ldap server, based upon Domain configuration and optionally username and password (if they are NULL or EMPTY then connection is created with domain service user username and password) 
        /// </summary>
        /// <param name="ldapDomain"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static LdapConnection CreateLdapConnection(LdapDomain ldapDomain, string username = null, string password = null)
        {
            // Returns an unopened connection. Because AutoBind is true, the first SendRequest
            // binds with the Credential set below, while ValidateUserCredentials binds explicitly.
            if (ldapDomain == null)
                throw new ArgumentNullException("ldapDomain", "Param can not be NULL or EMPTY");

            // The identifier passes false for both the fully-qualified-host-name flag and the
            // connectionless flag, so the connection is TCP-based and uses the configured server
            // and port.
            LdapConnection connection = new LdapConnection(new LdapDirectoryIdentifier(ldapDomain.Server, ldapDomain.Port, false, false))
            {
                AuthType = AuthType.Negotiate,
                Timeout = ldapDomain.LdapConnectionTimeout,
                AutoBind = true
            };

            connection.SessionOptions.ProtocolVersion = ldapDomain.ProtocolVersion;
            // Referral chasing is off, matching the DomainScope control added to searches.
            connection.SessionOptions.ReferralChasing = ReferralChasingOptions.None;

            //if ldap is secure (ssl) - we need to force to connect only on SSL - otherwise error - The LDAP Server is unwilling to process the request.
            if (ldapDomain.LdapSsl)
            {
                connection.SessionOptions.SecureSocketLayer = true;
                // With SSL on, the server certificate is accepted only when it is present,
                // X509Certificate2.Verify succeeds against the machine's chain policy and it names
                // the configured server.
                connection.SessionOptions.VerifyServerCertificate = new VerifyServerCertificateCallback((con, cer) => { return cer != null && new X509Certificate2(cer).Verify() && CertificateMatchesHost(new X509Certificate2(cer), ldapDomain.Server); });
            }

            // The service account is used when either the username or the password is missing.
            // Otherwise the user's login is paired with a domain derived from BaseDn, for example
            // "firma.local" from "DC=firma,DC=local".
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                connection.Credential = new NetworkCredential(ldapDomain.LdapUserLogin, ldapDomain.LdapUserPassword);
            else
                connection.Credential = new NetworkCredential(username, password, DomainFromBaseDn(ldapDomain.BaseDn));

            return connection;
        }

        /// <summary>
        /// Checks the server name first against the certificate's DNS name, then against each
        /// subject alternative name. It returns true on the first match.
        /// </summary>
        private static bool CertificateMatchesHost(X509Certificate2 cert, string server)
        {
            // Without a configured server (serverless binding) there is no name to compare.
            if (string.IsNullOrEmpty(server))
                return true;
            // "host:636" carries the port after a single colon; an IPv6 address has several.
            string host = server.Trim();
            // Strips a port only when there is exactly one colon after the first character.
            // "dc1.firma.local:636" becomes "dc1.firma.local", while "fe80::1" is left unchanged.
            if (host.IndexOf(':') > 0 && host.IndexOf(':') == host.LastIndexOf(':'))
                host = host.Substring(0, host.IndexOf(':'));
            if (NameMatchesHost(cert.GetNameInfo(X509NameType.DnsName, false), host))
                return true;
            foreach (X509Extension ext in cert.Extensions)
                if (ext.Oid != null && ext.Oid.Value == "2.5.29.17")
                    foreach (string part in ext.Format(false).Split(','))
                    {
                        int idx = part.IndexOf('=');
                        if (idx >= 0 && NameMatchesHost(part.Substring(idx + 1).Trim(), host))
                            return true;
                    }
            return false;
        }

        /// <summary>
        /// Comparisons ignore case. A wildcard name is used only when the host contains a dot after
        /// its first character; otherwise the name must equal the host exactly.
        /// </summary>
        private static bool NameMatchesHost(string name, string host)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            // "*.firma.local" stands for one label: it matches "dc1.firma.local", not "firma.local".
            if (name.StartsWith("*.") && host.IndexOf('.') > 0)
                return string.Equals(name.Substring(2), host.Substring(host.IndexOf('.') + 1), StringComparison.OrdinalIgnoreCase);
            return string.Equals(name, host, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keeps only the DC= parts, in order, and joins them with dots:
        /// "OU=Users,DC=firma,DC=local" gives "firma.local". A DN without DC parts gives an empty
        /// string.
        /// </summary>
        private static string DomainFromBaseDn(string baseDn)
        {
            if (string.IsNullOrEmpty(baseDn))
                return null;
            return string.Join(".", baseDn.Split(',').Select(p => p.Trim()).Where(p => p.StartsWith("DC=", StringComparison.OrdinalIgnoreCase)).Select(p => p.Substring(3)).ToArray());
        }

        /// <summary>
        /// Verify user credentials in Active Directory - try to connect to LDAP with username and password
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static bool ValidateUserCredentials(LdapDomain domain, string username, string password)
        {
            if (domain == null)
                throw new ArgumentNullException("domain", "parameter can not be NULL");

            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username", "parameter can not be NULL or EMPTY");

            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", "parameter can not be NULL or EMPTY");

            try
            {
                using (LdapConnection connection = CreateLdapConnection(domain, username, password))
                {
                    // The explicit Bind checks the credentials at once, without sending a search
                    // request.
                    connection.Bind();
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Every exception, including an unreachable server, is logged at Debug level and
                // returns false, just as a wrong password does.
                Logger.Debug(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Searches the directory page by page and returns all entries found
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        private static List<SearchResultEntry> FindManyObjectsInLdap(LdapConnection connection, string baseDn, string filter, string[] attributes, TimeSpan? timeout = null)
        {
            // Returns null when the connection is null or the base DN or filter is empty. An empty
            // tokenGroups filter therefore produces no group search at all.
            if (connection != null)
            {
                if (!string.IsNullOrEmpty(baseDn) && !string.IsNullOrEmpty(filter))
                {
                    // Without an explicit timeout, the LdapDomain default is used.
                    TimeSpan connectionTimeout = timeout == null ? LdapDomain.LDAP_CONNECTION_TIMEOUT : (TimeSpan)timeout;

                    // Both the SizeLimit and the page size are LDAP_MAX_ENTRIES_ON_PAGE, so each
                    // page asks for at most 500 entries.
                    SearchRequest searchReq = new SearchRequest(baseDn, filter, SearchScope.Subtree, attributes) { TimeLimit = connectionTimeout, SizeLimit = LDAP_MAX_ENTRIES_ON_PAGE };
                    searchReq.Controls.Add(new SearchOptionsControl(SearchOption.DomainScope));
                    // The same request object is sent for every page; only the cookie in this
                    // control changes between requests.
                    PageResultRequestControl pageResultRequestControl = new PageResultRequestControl(LDAP_MAX_ENTRIES_ON_PAGE);
                    searchReq.Controls.Add(pageResultRequestControl);
                    int ileStron = 0;
                    List<SearchResultEntry> searchResultList = new List<SearchResultEntry>();
                    while (true)
                    {
                        ++ileStron;
                        SearchResponse searchResponse = (SearchResponse)connection.SendRequest(searchReq, connectionTimeout);
                        if (searchResponse != null)
                        {
                            foreach (DirectoryControl control in searchResponse.Controls)
                            {
                                PageResultResponseControl prrc = control as PageResultResponseControl;
                                if (prrc != null)
                                {
                                    // Copies the server's paging cookie into the request so the
                                    // next SendRequest continues where this page ended.
                                    pageResultRequestControl.Cookie = prrc.Cookie;
                                    break;
                                }
                            }
                            if (searchResponse.Entries != null && searchResponse.Entries.Count > 0)
                                searchResultList.AddRange(searchResponse.Entries.Cast<SearchResultEntry>());

                            // Stops when the server returns an empty cookie, or once the page
                            // count exceeds LDAP_MAX_PAGES_SEARCH. With a limit of 100, that
                            // allows up to 101 pages, or 50,500 entries.
                            if (pageResultRequestControl.Cookie.Length == 0 || ileStron > LDAP_MAX_PAGES_SEARCH)
                            {
                                break;
                            }
                        }
                    }

                    return searchResultList;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds Ldap filter for given tokenGroup values
        /// </summary>
        /// <param name="tokensGroupsValues"></param>
        /// <returns></returns>
        private static string BuildTokensGroupFilter(object[] tokensGroupsValues)
        {
            // For two SIDs, the result is "(|(objectSid=\01\05...)(objectSid=\01\02...))", with
            // every byte escaped by BuildHexString.
            if (tokensGroupsValues != null && tokensGroupsValues.Length > 0)
            {
                StringBuilder filter = new StringBuilder();
                filter.Append("(|");
                for (int i = 0; i < tokensGroupsValues.Length; i++)
                {
                    byte[] be = (byte[])tokensGroupsValues[i];
                    filter.AppendFormat("(objectSid={0})", BuildHexString(be));
                }
                filter.Append(")");
                return filter.ToString();
            }

            // The empty filter makes FindManyObjectsInLdap return null, so no groups are added.
            return string.Empty;
        }

        /// <summary>
        /// Builds escaped hex string of given bytes for Ldap filter
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static string BuildHexString(byte[] bytes)
        {
            // Writes each byte as a backslash and two upper-case hex digits, as LDAP filters
            // require for binary values: bytes 0x01 and 0xAB give "\01\AB".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
                sb.AppendFormat("\\{0}", bytes[i].ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Escapes special characters of a value used in Ldap filter
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLdapFilterValue(string value)
        {
            // Escapes the characters that have meaning in an LDAP filter, so "a*b(c)" becomes
            // "a\2ab\28c\29". Null and empty input is returned unchanged.
            if (string.IsNullOrEmpty(value))
                return value;

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
