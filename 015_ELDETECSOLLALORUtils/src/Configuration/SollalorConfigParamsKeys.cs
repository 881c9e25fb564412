/*
 * Defines the text of every configuration key the application reads, for appSettings and for the
 * LDAP and Lex settings, as shared string constants, and groups those keys into lookup tables.
 * WebConfigKeyStatusesDict and WebConfigLdapKeyStatusesDict mark each listed key as Required,
 * Optional or RequiredOnCondition. WebConfigKeyValidatorsDict pairs keys with the text of a
 * validation method name. The tables are built from the constants in the same static initializer,
 * so the constants must stay declared above them. Nested enums give the accepted values for the
 * LDAP and Lex modes and the result codes of a key check.
 */
using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Utils.Configuration
{
    /// <summary>
    /// Enumeruje istniejące opcje i niezbędnego do ich opisania klucze
    /// </summary>
    public static class SollalorConfigParamsKeys
    {
        /// <summary>
        /// APPLICATION_TYPE_KEY is Required in WebConfigKeyStatusesDict. These fields are static
        /// readonly rather than const, so they cannot serve as switch case labels or attribute
        /// arguments. They are assigned in textual order during type initialization, and the
        /// dictionaries below read them at that point. Moving a table above these fields would hand
        /// it null keys and make Add throw ArgumentNullException.
        /// </summary>
        public static readonly string APPLICATION_TYPE_KEY = "ApplicationType";
        public static readonly string DEFAULT_LOGIN_TIME_KEY = "DefaultLoginTime";
        public static readonly string FORCE_STRONG_PASSWORDS_KEY = "ForceStrongPasswords";
        public static readonly string PASSWORD_EXPIRIATION_IN_DAYS_KEY = "PasswordExpirationInDays";
        public static readonly string YEARBOOK_BY_PUBLICATION_DATE_KEY="YearbookByPublicationDate";
        public static readonly string LUCENE_INDEX_DIR_KEY = "LuceneIndexDir";
        public static readonly string LUCENE_SOLLALOR_INDEX_DIR_KEY = "LuceneSollalorIndexDir";
        public static readonly string DOCUMENTS_PER_PAGE_KEY = "DocumentsPerPage";
        public static readonly string HOME_PAGE_VIEW_KEY = "HomePageView";
        /// <summary>
        /// The quoted text, not the constant name, is what a configuration entry has to contain.
        /// The tables use the default string comparer, which is ordinal and case-sensitive, so
        /// changing a single letter of the text here means an existing configuration entry no
        /// longer matches.
        /// </summary>
        public static readonly string SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY = "SortDocumnetsUsingDocumnetTypePriority";
        /// <summary>
        /// Both document header title keys are Required in WebConfigKeyStatusesDict.
        /// </summary>
        public static readonly string DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY = "DocumentHeaderTitleRemoveFormating";
        public static readonly string DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY = "DocumentHeaderTitleMaximumLength";
        public static readonly string SHOW_EFFECT_STATUS_KEY = "ShowEffectStatus";
        public static readonly string SHOW_ALL_DOCUMENTS_FOR_READER = "ShowAllDocumentsForReader";
        public static readonly string PUBLICATION_PLACES_ORDERED_MANUALLY="PublicationPlacesOrderedManually";
        /// <summary>
        /// The main and raw connection strings are Required; the primary and secondary BIP
        /// connection strings are RequiredOnCondition and the local one is Optional.
        /// </summary>
        public static readonly string MAIN_CONNECTION_STRING_KEY = "MainConnectionString";
        public static readonly string RAW_CONNECTION_STRING_KEY = "RawConnectionString";
        public static readonly string PRIMARY_BIP_CONNECTION_STRING_KEY = "PrimaryBipConnectionString";
        public static readonly string SECONDARY_BIP_CONNECTION_STRING_KEY = "SecondaryBipConnectionString";
        public static readonly string LOCAL_BIP_CONNECTION_STRING_KEY = "LocalBipConnectionString";
        /// <summary>
        /// Root path, temp path and root address are all Required in WebConfigKeyStatusesDict.
        /// </summary>
        public static readonly string ROOT_PATH_KEY = "RootPath";
        public static readonly string TEMP_PATH_KEY = "TempPath";
        public static readonly string ROOT_ADDRESS_KEY = "RootAddress";
        public static readonly string LOGO_ADDRESS_KEY = "LogoAddress";
        public static readonly string LOGO_ALPHA_KEY = "LogoAlpha";
        public static readonly string SHOW_BIP_DOCUMENT_STATUS_KEY = "ShowBipDocumentsStatus";
        public static readonly string SHOW_BIP_KEY = "ShowBip";
        public static readonly string BIP_ENABLED_KEY = "BipEnabled";
        public static readonly string BIP_ADDRESS_KEY = "BipAddress";
        /// <summary>
        /// Marked RequiredOnCondition in WebConfigKeyStatusesDict, while BIP_ENABLED_KEY is
        /// Required; the table stores only the status, not the condition.
        /// </summary>
        public static readonly string BIP_UPDATE_DELAY_KEY = "BipUpdateDelay";
        public static readonly string REPLICATION_TIMEOUT_KEY = "ReplicationTimeout";
        public static readonly string REPLICATE_TABLE_TIMEOUT_KEY = "ReplicateTableTimeout";
        public static readonly string CLEAN_TABLE_TIMEOUT_KEY = "CleanTableTimeout";
        /// <summary>
        /// Optional in WebConfigKeyStatusesDict, as are the mail user name and password; the delay,
        /// mail address, host and port keys are RequiredOnCondition.
        /// </summary>
        public static readonly string REPORTER_ENABLED_KEY = "ReporterEnabled";
        public static readonly string REPORTER_DELAY_KEY = "ReporterDelay";
        public static readonly string REPORTER_MAIL_ADDRESS_KEY = "ReporterMailAddress";
        public static readonly string REPORTER_MAIL_HOST_KEY = "ReporterMailHost";
        public static readonly string REPORTER_MAIL_PORT_KEY = "ReporterMailPort";
        public static readonly string REPORTER_MAIL_USER_NAME_KEY = "ReporterMailUsername";
        public static readonly string REPORTER_MAIL_PASSWORD_KEY = "ReporterMailPasword";
        public static readonly string LOG_SAVED_DOCUMENTS_KEY = "LogSavedDocuments";
        public static readonly string LOG_USER_ACTIVITY_KEY = "LogUserActivity";

        /// <summary>
        /// The LDAP keys use short, generic texts such as "Mode" and "SSO". Mode, SSO and the
        /// fallback login flag are listed in WebConfigKeyStatusesDict, while the server, service
        /// account, group and attribute-name keys are in WebConfigLdapKeyStatusesDict. The domain,
        /// port, protocol version, SSL, timeout, search base, user distinguished name and account
        /// control keys appear in neither table, so those tables do not cover them.
        /// </summary>
        public static readonly string LDAP_MODE_KEY = "Mode";
        public static readonly string LDAP_SSO_KEY = "SSO";
        public static readonly string LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY = "TryLoginOnGarrizaUserIfLdapFailed";
        public static readonly string LDAP_DOMAIN_NAME_ATTRIBUTR_KEY = "Name";
        public static readonly string LDAP_DOMAIN_DISTINGUISHED_NAME_ATTRIBUTR_KEY = "dn";
        public static readonly string LDAP_SERVER_KEY = "Server";
        public static readonly string LDAP_PORT_KEY = "Port";
        public static readonly string LDAP_PROTOCOL_VERSION_KEY = "ProtocolVersion";
        public static readonly string LDAP_SSL_KEY = "LdapSSL";
        public static readonly string LDAP_CONNECTION_TIMEOUT_KEY = "LdapConnectionTimeout";
        public static readonly string LDAP_SERVICE_USER_LOGIN_KEY = "LdapServiceUserLogin";
        public static readonly string LDAP_SERVICE_USER_PASSWORD_KEY = "LdapServiceUserPassword";
        public static readonly string LDAP_USER_SEARCH_BASE_DN_KEY = "LdapUserSearchBaseDN";
        public static readonly string LDAP_USER_LOGIN_ATTRIBUTE_NAME_KEY = "LdapUserLoginAttributeName";
        public static readonly string LDAP_USER_NAME_ATTRIBUTE_NAME_KEY = "LdapUserNameAttributeName";
        public static readonly string LDAP_USER_SURNAME_ATTRIBUTE_NAME_KEY = "LdapUserSurnameAttributeName";
        public static readonly string LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME_KEY = "LdapUserDisplayNemaAttributeName";
        public static readonly string LDAP_USER_MAIL_ATTRIBUTE_NAME_KEY = "LdapUserMailAttributeName";
        public static readonly string LDAP_USER_DISTINGUISHED_NAME_ATTRIBUTE_NAME_KEY = "LdapUserDistinguishedName";
        public static readonly string LDAP_USER_ACCOUNT_CONTROL_ATTRIBUTE_NAME_KEY = "LdapUserAccountControl";
        public static readonly string LDAP_GROUP_SEARCH_BASE_DN_KEY = "LdapGroupSearchBaseDN";
        public static readonly string LDAP_GROUP_NAME_ATTRIBUTE_KEY = "LdapGroupNameAttributeName";
        public static readonly string LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_KEY = "LdapGroupDisplayNameAttributeName";
        public static readonly string LDAP_GROUP_DESCRIPTION_ATTRIBUTE_KEY = "LdapGroupDescriptionAttributeName";
        public static readonly string LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_KEY = "LdapGroupDistinguishedNameAttributeName";
        public static readonly string LDAP_ADMINS_GROUP_KEY = "AdminsGroup";
        public static readonly string LDAP_EDITORS_GROUP_KEY = "EditorsGroup";
        public static readonly string LDAP_VIEWERS_GROUP_KEY = "ViewersGroup";
        public static readonly string LDAP_CUSTOM_GROUPS_KEY = "CustomGroups";

        /// <summary>
        /// On is the first member, so it has the value 0 and is what default(LdapPossibleModes) or
        /// an unset field of this type holds; reordering the members changes that default and the
        /// number behind each member.
        /// </summary>
        public enum LdapPossibleModes { On, Off };
        public enum LdapSsoPossibleModes { On, Off };


        /// <summary>
        /// Only LEX_MODE_KEY is Optional in WebConfigKeyStatusesDict; the version, path and URL
        /// keys are RequiredOnCondition.
        /// </summary>
        public static readonly string LEX_MODE_KEY = "LexMode";
        public static readonly string LEX_VERSION_KEY = "LexVersion";
        public static readonly string LEX_PATH_KEY = "LexPath";
        public static readonly string LEX_URL_KEY = "LexUrl";

        public enum LexPossibleModes { On, Off };
        /// <summary>
        /// DVD is member 0 and therefore the default value of LexPossibleVersions; the member order
        /// fixes each value's number.
        /// </summary>
        public enum LexPossibleVersions { DVD, Intranet, Online };


        /// <summary>
        /// Each initializer entry is a call to Add, so two constants with the same text in one
        /// table throw ArgumentException inside the type initializer. The runtime then raises
        /// TypeInitializationException on the first use of any member of this class, including the
        /// plain key constants. The field is public, static and not readonly, so the dictionary can
        /// be replaced or edited at run time, and every reader in the process sees the change.
        /// </summary>
        public static Dictionary<string, WebConfigKeyStatus> WebConfigKeyStatusesDict = new Dictionary<string, WebConfigKeyStatus>()
        {
            { APPLICATION_TYPE_KEY, WebConfigKeyStatus.Required},
            { BIP_ADDRESS_KEY, WebConfigKeyStatus.Optional},
            { BIP_ENABLED_KEY, WebConfigKeyStatus.Required},
            { BIP_UPDATE_DELAY_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { CLEAN_TABLE_TIMEOUT_KEY, WebConfigKeyStatus.Optional},
            { DEFAULT_LOGIN_TIME_KEY, WebConfigKeyStatus.Optional},
            { DOCUMENTS_PER_PAGE_KEY, WebConfigKeyStatus.Optional},
            { HOME_PAGE_VIEW_KEY, WebConfigKeyStatus.Optional},
            { DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY, WebConfigKeyStatus.Required},
            { DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY, WebConfigKeyStatus.Required},
            { FORCE_STRONG_PASSWORDS_KEY, WebConfigKeyStatus.Optional},
            { LOCAL_BIP_CONNECTION_STRING_KEY, WebConfigKeyStatus.Optional},
            { LOGO_ADDRESS_KEY, WebConfigKeyStatus.Optional},
            { LOGO_ALPHA_KEY, WebConfigKeyStatus.Optional},
            { LDAP_MODE_KEY, WebConfigKeyStatus.Optional},
            { LDAP_SSO_KEY, WebConfigKeyStatus.Optional},
            { LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY, WebConfigKeyStatus.Optional},
            { LEX_MODE_KEY, WebConfigKeyStatus.Optional},
            { LEX_VERSION_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { LEX_PATH_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { LEX_URL_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { LOG_USER_ACTIVITY_KEY, WebConfigKeyStatus.Optional},
            { LOG_SAVED_DOCUMENTS_KEY, WebConfigKeyStatus.Optional},
            { LUCENE_SOLLALOR_INDEX_DIR_KEY, WebConfigKeyStatus.Optional},
            { LUCENE_INDEX_DIR_KEY, WebConfigKeyStatus.Optional},
            { MAIN_CONNECTION_STRING_KEY, WebConfigKeyStatus.Required},
            { PASSWORD_EXPIRIATION_IN_DAYS_KEY, WebConfigKeyStatus.Optional},
            { PRIMARY_BIP_CONNECTION_STRING_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { RAW_CONNECTION_STRING_KEY, WebConfigKeyStatus.Required},
            { REPLICATE_TABLE_TIMEOUT_KEY, WebConfigKeyStatus.Optional},
            { REPLICATION_TIMEOUT_KEY, WebConfigKeyStatus.Optional},
            { REPORTER_DELAY_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { REPORTER_ENABLED_KEY, WebConfigKeyStatus.Optional},
            { REPORTER_MAIL_ADDRESS_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { REPORTER_MAIL_HOST_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { REPORTER_MAIL_PASSWORD_KEY, WebConfigKeyStatus.Optional},
            { REPORTER_MAIL_PORT_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { REPORTER_MAIL_USER_NAME_KEY, WebConfigKeyStatus.Optional},
            { ROOT_ADDRESS_KEY, WebConfigKeyStatus.Required},
            { ROOT_PATH_KEY, WebConfigKeyStatus.Required},
            { TEMP_PATH_KEY, WebConfigKeyStatus.Required},
            { SECONDARY_BIP_CONNECTION_STRING_KEY, WebConfigKeyStatus.RequiredOnCondition},
            { SHOW_BIP_DOCUMENT_STATUS_KEY, WebConfigKeyStatus.Optional},
            { SHOW_BIP_KEY, WebConfigKeyStatus.Optional},
            { SHOW_EFFECT_STATUS_KEY, WebConfigKeyStatus.Optional},
            { SHOW_ALL_DOCUMENTS_FOR_READER, WebConfigKeyStatus.Optional},
            { PUBLICATION_PLACES_ORDERED_MANUALLY, WebConfigKeyStatus.Optional},
            { YEARBOOK_BY_PUBLICATION_DATE_KEY, WebConfigKeyStatus.Optional},
            { SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY, WebConfigKeyStatus.Optional}
       };

        /// <summary>
        /// Holds the LDAP keys in a separate table, built under the same Add and duplicate-text
        /// rules as WebConfigKeyStatusesDict. Only the server and the service account login and
        /// password are Required. The group and attribute-name keys are Optional, and no entry here
        /// is RequiredOnCondition.
        /// </summary>
        public static Dictionary<string, WebConfigKeyStatus> WebConfigLdapKeyStatusesDict = new Dictionary<string, WebConfigKeyStatus>()
        {
            { LDAP_SERVER_KEY, WebConfigKeyStatus.Required},
            { LDAP_SERVICE_USER_LOGIN_KEY, WebConfigKeyStatus.Required},
            { LDAP_SERVICE_USER_PASSWORD_KEY, WebConfigKeyStatus.Required},
            { LDAP_ADMINS_GROUP_KEY, WebConfigKeyStatus.Optional},
            { LDAP_EDITORS_GROUP_KEY, WebConfigKeyStatus.Optional},
            { LDAP_VIEWERS_GROUP_KEY, WebConfigKeyStatus.Optional},
            { LDAP_CUSTOM_GROUPS_KEY, WebConfigKeyStatus.Optional},
            { LDAP_USER_LOGIN_ATTRIBUTE_NAME_KEY, WebConfigKeyStatus.Optional},
            { LDAP_USER_NAME_ATTRIBUTE_NAME_KEY, WebConfigKeyStatus.Optional},
            { LDAP_USER_SURNAME_ATTRIBUTE_NAME_KEY, WebConfigKeyStatus.Optional},
            { LDAP_USER_MAIL_ATTRIBUTE_NAME_KEY, WebConfigKeyStatus.Optional},
            { LDAP_USER_DISPLAY_NAME_ATTRIBUTE_NAME_KEY, WebConfigKeyStatus.Optional},
            { LDAP_GROUP_NAME_ATTRIBUTE_KEY, WebConfigKeyStatus.Optional},
            { LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_KEY, WebConfigKeyStatus.Optional},
            { LDAP_GROUP_DESCRIPTION_ATTRIBUTE_KEY, WebConfigKeyStatus.Optional},
            { LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_KEY, WebConfigKeyStatus.Optional},
        };


        /// <summary>
        /// Pairs each key with the text of a method name rather than a delegate, so the compiler
        /// does not check that such a method exists or that a renamed method still matches its text
        /// here. Every key of WebConfigKeyStatusesDict has an entry here, plus the four LDAP group
        /// attribute keys; the server, service account, group and user attribute keys of
        /// WebConfigLdapKeyStatusesDict have none. For those four group keys the method text says
        /// ROLE where the constant says GROUP, so the texts cannot be derived from the constant
        /// names. A new key needs a status entry and a matching entry here, both using the same
        /// constant.
        /// </summary>
        public static Dictionary<string, string> WebConfigKeyValidatorsDict = new Dictionary<string, string>()
        {
            {APPLICATION_TYPE_KEY, "Validate_APPLICATION_TYPE_KEY"},
            {BIP_ADDRESS_KEY, "Validate_BIP_ADDRESS_KEY"},
            {BIP_ENABLED_KEY, "Validate_BIP_ENABLED_KEY"},
            {BIP_UPDATE_DELAY_KEY, "Validate_BIP_UPDATE_DELAY_KEY"},
            {CLEAN_TABLE_TIMEOUT_KEY, "Validate_CLEAN_TABLE_TIMEOUT_KEY"},
            {DEFAULT_LOGIN_TIME_KEY, "Validate_DEFAULT_LOGIN_TIME_KEY"},
            {DOCUMENTS_PER_PAGE_KEY, "Validate_DOCUMENTS_PER_PAGE_KEY"},
            {HOME_PAGE_VIEW_KEY, "Validate_HOME_PAGE_VIEW_KEY"},
            {DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY, "Validate_DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY"},
            {DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY, "Validate_DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY"},
            {FORCE_STRONG_PASSWORDS_KEY, "Validate_FORCE_STRONG_PASSWORDS_KEY"},
            {LOCAL_BIP_CONNECTION_STRING_KEY, "Validate_LOCAL_BIP_CONNECTION_STRING_KEY"},
            {LOGO_ADDRESS_KEY, "Validate_LOGO_ADDRESS_KEY"},
            {LOGO_ALPHA_KEY, "Validate_LOGO_ALPHA_KEY"},
            {LDAP_MODE_KEY, "Validate_LDAP_MODE_KEY"},
            {LDAP_SSO_KEY, "Validate_LDAP_SSO_KEY"},
            {LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY, "Validate_LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY"},
            {LEX_MODE_KEY, "Validate_LEX_MODE_KEY"},
            {LEX_VERSION_KEY, "Validate_LEX_VERSION_KEY"},
            {LEX_PATH_KEY, "Validate_LEX_PATH_KEY"},
            {LEX_URL_KEY, "Validate_LEX_URL_KEY"},
            {LOG_USER_ACTIVITY_KEY, "Validate_LOG_USER_ACTIVITY_KEY"},
            {LOG_SAVED_DOCUMENTS_KEY, "Validate_LOG_SAVED_DOCUMENTS_KEY"},
            {LUCENE_SOLLALOR_INDEX_DIR_KEY, "Validate_LUCENE_SOLLALOR_INDEX_DIR_KEY"},
            {LUCENE_INDEX_DIR_KEY, "Validate_LUCENE_INDEX_DIR_KEY"},
            {MAIN_CONNECTION_STRING_KEY, "Validate_MAIN_CONNECTION_STRING_KEY"},
            {PASSWORD_EXPIRIATION_IN_DAYS_KEY, "Validate_PASSWORD_EXPIRIATION_IN_DAYS_KEY"},
            {PRIMARY_BIP_CONNECTION_STRING_KEY, "Validate_PRIMARY_BIP_CONNECTION_STRING_KEY"},
            {RAW_CONNECTION_STRING_KEY, "Validate_RAW_CONNECTION_STRING_KEY"},
            {REPLICATE_TABLE_TIMEOUT_KEY, "Validate_REPLICATE_TABLE_TIMEOUT_KEY"},
            {REPLICATION_TIMEOUT_KEY, "Validate_REPLICATION_TIMEOUT_KEY"},
            {REPORTER_DELAY_KEY, "Validate_REPORTER_DELAY_KEY"},
            {REPORTER_ENABLED_KEY, "Validate_REPORTER_ENABLED_KEY"},
            {REPORTER_MAIL_ADDRESS_KEY, "Validate_REPORTER_MAIL_ADDRESS_KEY"},
            {REPORTER_MAIL_HOST_KEY, "Validate_REPORTER_MAIL_HOST_KEY"},
            {REPORTER_MAIL_PASSWORD_KEY, "Validate_REPORTER_MAIL_PASSWORD_KEY"},
            {REPORTER_MAIL_PORT_KEY, "Validate_REPORTER_MAIL_PORT_KEY"},
            {REPORTER_MAIL_USER_NAME_KEY, "Validate_REPORTER_MAIL_USER_NAME_KEY"},
            {ROOT_ADDRESS_KEY, "Validate_ROOT_ADDRESS_KEY"},
            {ROOT_PATH_KEY, "Validate_ROOT_PATH_KEY"},
            {TEMP_PATH_KEY, "Validate_TEMP_PATH_KEY"},
            {SECONDARY_BIP_CONNECTION_STRING_KEY, "Validate_SECONDARY_BIP_CONNECTION_STRING_KEY"},
            {SHOW_BIP_DOCUMENT_STATUS_KEY, "Validate_SHOW_BIP_DOCUMENT_STATUS_KEY"},
            {SHOW_BIP_KEY, "Validate_SHOW_BIP_KEY"},
            {SHOW_EFFECT_STATUS_KEY, "Validate_SHOW_EFFECT_STATUS_KEY"},
            {SHOW_ALL_DOCUMENTS_FOR_READER, "Validate_SHOW_ALL_DOCUMENTS_FOR_READER"},
            {PUBLICATION_PLACES_ORDERED_MANUALLY, "Validate_PUBLICATION_PLACES_ORDERED_MANUALLY"},
            {YEARBOOK_BY_PUBLICATION_DATE_KEY, "Validate_YEARBOOK_BY_PUBLICATION_DATE_KEY"},
            {SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY, "Validate_SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY"},
            {LDAP_GROUP_NAME_ATTRIBUTE_KEY, "Validate_LDAP_ROLE_NAME_ATTRIBUTE_KEY"},
            {LDAP_GROUP_DISPLAY_NAME_ATTRIBUTE_KEY, "Validate_LDAP_ROLE_DISPLAY_NAME_ATTRIBUTE_KEY"},
            {LDAP_GROUP_DESCRIPTION_ATTRIBUTE_KEY, "Validate_LDAP_ROLE_DESCRIPTION_ATTRIBUTE_KEY"},
            {LDAP_GROUP_DISTINGUISHED_NAME_ATTRIBUTE_KEY, "Validate_LDAP_ROLE_DISTINGUISHED_NAME_ATTRIBUTE_KEY"}
       };

        
    
        /// <summary>
        /// Required is member 0, so default(WebConfigKeyStatus) is Required. RequiredOnCondition
        /// carries no condition of its own: the tables only mark a key with it, and what makes such
        /// a key required has to come from outside this class.
        /// </summary>
        public enum WebConfigKeyStatus
        {
            Required,
            Optional,
            RequiredOnCondition
        }


        /// <summary>
        /// Valid is member 0, so an unassigned result of this type reads as Valid rather than as an
        /// error; MissingKey and InvalidValue separate an absent key from one whose value was
        /// rejected.
        /// </summary>
        public enum WebConfigKeyErrorMessage
        {
            Valid,
            MissingKey,
            InvalidValue
        }
    
    }
}
