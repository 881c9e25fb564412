/*
 * Loads, validates and serves the application's appSettings values and custom configuration
 * sections through one static class. ValidateWebConfigKeys takes the keys listed in
 * SollalorConfigParamsKeys.WebConfigKeyStatusesDict, groups them by status, looks up a validator
 * method name for each key and calls that method by reflection. Each validator reads its key,
 * checks it and stores the parsed value in a private static field, and the typed properties hand
 * those fields out. Some validators read fields that others set, namely the application type, LEX
 * mode and version, and the reporter-enabled flag, so they rely on the order in which the keys are
 * listed. The raw getters and SetValueByKey work directly against ConfigurationManager and the
 * web.config file, apart from validation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using log4net;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.SOLLALOR.Utils.Version;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.SOLLALOR.Utils.Configuration
{
    /// <summary>
    /// All state is static and shared by the whole process. A validation run is computed once and
    /// cached through _validation and _webConfigInvalidKeys.
    /// </summary>
    public static class AppConfigManager
    {
        #region Atributes

        #region Logger

        /// <summary>
        /// Backing field for Logger. It is filled on first access instead of when the type loads.
        /// </summary>
        private static ILog _logger;

        private static ILog Logger
        {
            // The ?? assignment creates the log4net logger on the first call and returns the same
            // instance on every later call.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(AppConfigManager))); }
        }

        #endregion

        #region AppConfig Valodator

        /// <summary>
        /// Holds the outcome of the finished validation run. Once _validation is true,
        /// ValidateWebConfigKeys returns this dictionary unchanged instead of reading the
        /// configuration again.
        /// </summary>
        private static Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> _webConfigInvalidKeys =
            new Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage>();

        /// <summary>
        /// Set to true when ValidateWebConfigKeys finishes, including the early return for an
        /// unreadable LDAPIntegration section. It is never set back to false in this class.
        /// </summary>
        private static bool _validation = false;
        /// <summary>
        /// Cleared by a failing required key, a failing LDAP domain check, a failing
        /// required-on-condition key or an unreadable LDAPIntegration section. A failing optional
        /// key is reported but leaves this true.
        /// </summary>
        private static bool _isWebConfigValid = true;
        /// <summary>
        /// Written only when the configuration is otherwise valid. If the comparison never runs, it
        /// keeps its initial true.
        /// </summary>
        private static bool _isSollalorAndDbVersionTheSame = true;
        /// <summary>
        /// Per-attribute errors from the LDAP domain checks. Validate_LDAP_MODE_KEY assigns it only
        /// when LDAP mode is on, so it stays null when the mode is off.
        /// </summary>
        private static Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> _validateListOfLdapKeys;

        #endregion


        #region Keys w/o validation

        /// <summary>
        /// Stays NotSet until Validate_APPLICATION_TYPE_KEY parses a defined enum member. The three
        /// BIP connection-string validators compare against it, and they skip their checks for any
        /// value other than BIP.
        /// </summary>
        private static ELDETEC.GARRIZA.VO.Enums.ApplicationType _applicationTypeKeyValue =
            ELDETEC.GARRIZA.VO.Enums.ApplicationType.NotSet;

        /// <summary>
        /// Changes only when the configured text exactly equals the value of one of HomePageView's
        /// string properties. It stays empty for an empty optional key.
        /// </summary>
        private static string _homePageViewKeyValue = string.Empty;
        /// <summary>
        /// Login time, strong-password flag, expiration days and yearbook flag start with these
        /// fallbacks. The fallbacks remain whenever the matching validator returns Valid without
        /// storing anything, for example for an empty or missing optional key.
        /// </summary>
        private static int _defaultLoginTimeKeyValue = 3600;
        private static bool _forceStrongPasswordKeyValue = false;
        private static int _passwordExpirationInDaysKeyValue = 30;
        private static bool _yearbookByPublicationDateKeyValue = false;

        #endregion

        #region Indexer

        /// <summary>
        /// Null rather than empty until the Lucene validators copy in the appSettings value, and
        /// that value may itself be an empty string.
        /// </summary>
        private static string _luceneIndexDirKeyValue = null;
        private static string _luceneSollalorIndexDirKeyValue = null;

        #endregion

        #region Website

        /// <summary>
        /// Keeps 40 unless Validate_DOCUMENTS_PER_PAGE_KEY stores a value. That validator checks
        /// only that the text parses as an Int32.
        /// </summary>
        private static int _documentsPerPageKeyValue = 40;

        /// <summary>
        /// Set from a strictly parsed boolean by
        /// Validate_DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY. It stays false for an empty
        /// optional key.
        /// </summary>
        private static bool _documentHeaderTitleRemoveFormatingKeyValue = false;
        /// <summary>
        /// int.MinValue stays here until Validate_DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY stores a
        /// parsed integer.
        /// </summary>
        private static int _documentHeaderTitleMaximumLenghtKeyValue = int.MinValue;

        /// <summary>
        /// Filled by Validate_SHOW_EFFECT_STATUS_KEY and exposed through ShowEffectStatusKeyValue,
        /// although its name lacks the KeyValue suffix the other fields use.
        /// </summary>
        private static bool _showEffectStatusKey = false;

        /// <summary>
        /// Both flags default to false and change only through their own boolean validators.
        /// </summary>
        private static bool _showAllDocumentsForReader = false;
        private static bool _publicationPlacesOrderedManually = false;

        /// <summary>
        /// Validate_SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY sets this back to false
        /// explicitly when the optional key is empty, and otherwise stores the parsed boolean.
        /// </summary>
        private static bool _sortDocumentsUsingDocumentTypePriority = false;

        #endregion

        #region ConnectionStrings

        /// <summary>
        /// Each connection string is stored before its connectivity test runs. A string whose
        /// connection failed to open is therefore still held here, even though its key is reported
        /// InvalidValue.
        /// </summary>
        private static string _mainConnectionStringKeyValue = string.Empty;
        /// <summary>
        /// The raw connection string is always required to open, just like the main one. It is not
        /// tied to the application type the way the BIP strings are.
        /// </summary>
        private static string _rawConnectionStringKeyValue = string.Empty;
        /// <summary>
        /// The three BIP connection strings stay empty unless the application type is BIP, because
        /// their validators return Valid before reading anything for other types.
        /// </summary>
        private static string _primaryBipConnectionStringKeyValue = string.Empty;
        private static string _secondaryBipConnectionStringKeyValue = string.Empty;
        private static string _localBipConnectionStringKeyValue = string.Empty;

        #endregion

        #region Paths

        /// <summary>
        /// Root path and root address are stored exactly as read, and an empty value is only
        /// logged. The temp path is the only one checked against the file system.
        /// </summary>
        private static string _rootPathKeyValue = string.Empty;
        private static string _tempPathKeyValue = string.Empty;
        private static string _rootAddressKeyValue = string.Empty;
        /// <summary>
        /// Set from the raw appSettings value without any format or reachability check.
        /// </summary>
        private static string _logoAddressKeyValue = string.Empty;

        #endregion

        #region LogoAlphaChanel

        /// <summary>
        /// -1.0 is itself an accepted configured value. Apart from that, Validate_LOGO_ALPHA_KEY
        /// stores only values from 0.0 to 1.0 inclusive.
        /// </summary>
        private static double _logoAlphaKeyValue = -1.0;

        #endregion

        #region BIP

        /// <summary>
        /// The BIP display and enabled flags default to false and are set only from text that
        /// Boolean.TryParse accepts.
        /// </summary>
        private static bool _showBipDocumentStatusKeyValue = false;
        private static bool _showBipKeyValue = false;
        private static bool _bipEnabledKeyValue = false;
        /// <summary>
        /// Re-read and re-stored each time Validate_BIP_UPDATE_DELAY_KEY runs, because that
        /// validator calls Validate_BIP_ADDRESS_KEY first.
        /// </summary>
        private static string _bipAddressKeyValue = string.Empty;
        /// <summary>
        /// Receives -1 or a positive number from Validate_BIP_UPDATE_DELAY_KEY. int.MinValue here
        /// means no value has been stored.
        /// </summary>
        private static int _bipUpdateDelayKeyValue = int.MinValue;

        #endregion

        #region LEX

        /// <summary>
        /// LEX mode gates the LEX version, path and URL validators. Unless the mode is On, they
        /// return Valid without reading their keys.
        /// </summary>
        private static SollalorConfigParamsKeys.LexPossibleModes _lexModeKeyValue =
            SollalorConfigParamsKeys.LexPossibleModes.Off;

        /// <summary>
        /// Stays DVD unless the mode is On and a version parses. Any version other than Online
        /// needs lex.ini under the configured path, and Online needs the URL instead.
        /// </summary>
        private static SollalorConfigParamsKeys.LexPossibleVersions _lexVersionKeyValue =
            SollalorConfigParamsKeys.LexPossibleVersions.DVD;

        /// <summary>
        /// Holds the lowercased section value, because the section lookup lowercases by default. It
        /// is stored even when the lex.ini check then fails.
        /// </summary>
        private static string _lexPathKeyValue = string.Empty;
        /// <summary>
        /// Keeps its original letter case, because Validate_LEX_URL_KEY reads it with lowerCase set
        /// to false.
        /// </summary>
        private static string _lexUrlKeyValue = string.Empty;

        #endregion

        #region Replicator

        /// <summary>
        /// The replicator timeouts keep int.MinValue unless their validators accept an integer. Any
        /// value Int32.TryParse accepts is stored, whatever its sign.
        /// </summary>
        private static int _replicationTimeoutKeyValue = int.MinValue;
        private static int _replicateTableTimeoutKeyValue = int.MinValue;
        private static int _cleanTableTimeoutKeyValue = int.MinValue;

        #endregion

        #region Reporter

        /// <summary>
        /// The delay, address, host and port validators read this flag and return Valid at once
        /// while it is false. REPORTER_ENABLED_KEY must therefore be validated before them to have
        /// any effect.
        /// </summary>
        private static bool _reporterEnabledKeyValue = false;
        private static int _reporterDelayKeyValue = int.MinValue;
        private static string _reporterMailAddressKeyValue = string.Empty;
        private static string _reporterMailHostKeyValue = string.Empty;
        private static int _reporterMailPortKeyValue = int.MinValue;
        private static string _reporterMailUserNameKeyValue = string.Empty;
        /// <summary>
        /// The reporter user name and password validators do not read the enabled flag. They store
        /// their values whenever the keys are present.
        /// </summary>
        private static string _reporterMailPasswordKeyValue = string.Empty;

        #endregion

        #region Logs

        /// <summary>
        /// Both logging flags default to false and change only through their boolean validators.
        /// </summary>
        private static bool _logSavedDocumentKeyValue = false;
        private static bool _logUserActivityKeyValue = false;

        #endregion

        #region LDAP

        /// <summary>
        /// Assigned from the LDAPIntegration section at the start of validation. A section of
        /// another type leaves it null through the as cast, while a malformed section throws and
        /// ends validation early.
        /// </summary>
        private static LdapIntegrationConfiguration _section;

        /// <summary>
        /// Set only when the LDAP mode text parses to a defined member. The domain checks depend on
        /// BasicLdapSettings.IsModeOn rather than on this field.
        /// </summary>
        private static SollalorConfigParamsKeys.LdapPossibleModes _ldapModeKeyValue =
            SollalorConfigParamsKeys.LdapPossibleModes.Off;

        /// <summary>
        /// Read and set only when LDAP mode is on. Otherwise it keeps Off.
        /// </summary>
        private static SollalorConfigParamsKeys.LdapSsoPossibleModes _ldapSsoKeyValue =
            SollalorConfigParamsKeys.LdapSsoPossibleModes.Off;

        /// <summary>
        /// Filled by Validate_LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY from a value read
        /// through LdapUtils.BasicLdapSettings, not from appSettings directly.
        /// </summary>
        private static bool _ldapTryLoginOnGarrizaUserIfLdapFailedKeyValue = false;

        #endregion
           
        #endregion

        #region Getters

        /// <summary>
        /// Returns whatever object ConfigurationManager builds for the section, or null for an
        /// undeclared section name. Callers cast the result to the handler type they expect.
        /// </summary>
        public static object GetSectionByName(string name)
        {
            return ConfigurationManager.GetSection(name);
        }

        /// <summary>
        /// Looks the key up in the cached appSettings of the running process. An absent key gives
        /// null, while a present key with an empty value gives an empty string, and the validators
        /// rely on that difference.
        /// </summary>
        public static string GetValueByKey(string key)
        {
            // Checking AllKeys first means the indexer is only reached for keys that exist. The
            // null return below is therefore reserved for absent keys.
            if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
            {
                string value = ConfigurationManager.AppSettings[key];

                // Values of zero or one character are returned as read, and longer values lose
                // leading and trailing whitespace. For example, "  42 " becomes "42", so
                // Int32.Parse and Boolean.Parse later see clean text.
                if (value.Length > 1) value = value.Trim();

                return value;
            }
            
            return null;
        }

        /// <summary>
        /// Same lookup, but against an explicitly opened Configuration object such as one from
        /// OpenWebConfiguration, instead of the cached process settings.
        /// </summary>
        public static string GetValueByKey(System.Configuration.Configuration config, string key)
        {
            KeyValueConfigurationCollection appSettings = config.AppSettings.Settings;
            
            if (appSettings.AllKeys.Contains(key))
            {
                // The entry cannot be null here, because AllKeys has just confirmed the key exists
                // in this collection.
                string value = appSettings[key].Value;

                if (value.Length > 1) value = value.Trim();

                return value;
            }

            return null;
        }

        /// <summary>
        /// Substitutes defaultValue only when the key is absent. A present but empty key still
        /// returns an empty string.
        /// </summary>
        public static string GetValueByKey(string key, string defaultValue)
        {
            string value = GetValueByKey(key);

            if (value == null) value = defaultValue;

            return value;
        }

        /// <summary>
        /// Same default rule as the single-source overload, applied to the given Configuration
        /// object.
        /// </summary>
        public static string GetValueByKey(System.Configuration.Configuration config, string key, string defaultValue)
        {
            string value = GetValueByKey(config, key);

            if (value == null) value = defaultValue;

            return value;
        }

        /// <summary>
        /// Unlike the WithoutLog variant the validators use, this writes a Fatal log entry before
        /// throwing ConfigurationKeyNotFoundException. It suits callers for which a missing key is
        /// an error.
        /// </summary>
        public static string GetValueByKeyOrTwrowException(string key)
        {
            string value = GetValueByKey(key);

            if (value == null)
            {
                ConfigurationKeyNotFoundException ex = new ConfigurationKeyNotFoundException(key);
                Logger.Fatal("GetValueByKeyOrTwrowException(string key) key == " + key + " > Exception: " + ex.Message, ex);
                throw ex;
            }

            return value;
        }
        
        /// <summary>
        /// Reads a key from a named section handled as a NameValueCollection. Empty and missing
        /// values both come back as null, and values are lowercased unless lowerCase is false, so
        /// "On" is returned as "on".
        /// </summary>
        public static string GetValueByKeyFromSection(string key, string sectionName, bool lowerCase = true)
        {
            try
            {
                // An undeclared section (null) or a section built by another handler type raises
                // an exception here. The handler below catches only ConfigurationErrorsException,
                // so those exceptions reach the caller.
                var section = (NameValueCollection) GetSectionByName(sectionName);
                var value = section[key];

                if (!string.IsNullOrEmpty(value))
                {
                    // ToLower uses the current culture, so the comparison text the LEX validators
                    // parse is culture-lowercased.
                    if (lowerCase) return value.ToLower();

                    return value;
                }

                return null;
            }
            catch (ConfigurationErrorsException ex)
            {
                // Errors reading the section itself are logged as Fatal and reported the same way
                // as a missing value, as null.
                Logger.Fatal("GetValueByKeyFromSection(string key, string sectionName) key: " + key + ", sectionName: " + sectionName + " > Exception: " + ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Always lowercases. An empty value is treated like a missing one, so both end in
        /// ConfigurationKeyNotFoundException after a Fatal log entry.
        /// </summary>
        public static string GetValueByKeyFromSectionOrThrowException(string key, string sectionName)
        {
            string value = GetValueByKeyFromSection(key, sectionName, true);

            if(value == null)
            {
                ConfigurationKeyNotFoundException ex = new ConfigurationKeyNotFoundException(key);
                Logger.Fatal("GetValueByKeyFromSectionOrThrowException(string key, string sectionName) key: " + key + ", sectionName: " + sectionName + " > Exception: " + ex.Message, ex);
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Returns every key name currently in the cached appSettings, without values. After
        /// SetValueByKey, the list reflects the refreshed section.
        /// </summary>
        public static string[] GetAllParamKeys()
        {
            return ConfigurationManager.AppSettings.AllKeys; 
        }

        #endregion

        #region Setters


        /// <summary>
        /// Writes the value to the web.config file of the current request's application and reloads
        /// AppSettings from it. It needs an HttpContext, and the key must already exist in the
        /// file, or the Settings indexer returns null. Any failure is logged and rethrown.
        /// </summary>
        public static void SetValueByKey(string key, string val)
        {
            try
            {
                // save to config file
                System.Configuration.Configuration config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(System.Web.HttpContext.Current.Request.ApplicationPath);
                AppSettingsSection appSettings = config.AppSettings;

                // Change the KEY/VALUE setting
                appSettings.Settings[key].Value = val;
                // ConfigurationSaveMode.Modified writes only the properties changed on this
                // Configuration object back to the file.
                config.Save(ConfigurationSaveMode.Modified);

                // RefreshSection drops the cached appSettings, so the next GetValueByKey call
                // reads the new value. The parsed static fields are not updated, and because
                // _validation stays true, ValidateWebConfigKeys keeps returning its earlier
                // result.
                ConfigurationManager.RefreshSection(SollalorConfigSectionsNames.APP_SETTINGS_SECTION_NAME);
            }
            catch (Exception ex)
            {
                Logger.Fatal("SetValueByKey(string key, string val) key == " + key + " > Exception: " + ex.Message, ex);
                // A bare throw rethrows the original exception after logging and keeps its stack
                // trace.
                throw;
            }
        }

        #endregion

        #region ValidateWebConfig

        /// <summary>
        /// Checks every key listed in SollalorConfigParamsKeys.WebConfigKeyStatusesDict and returns the
        /// failing keys with their error codes. As a side effect, each validator stores the parsed
        /// value in the matching field, so the property getters below only hold configured values
        /// after this has run. Before that they return the field defaults, because
        /// _isWebConfigValid starts as true.
        /// </summary>
        public static Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> ValidateWebConfigKeys()
        {
            // After one finished run, every call returns the stored dictionary without touching
            // the configuration or the validators again.
            if (_validation) return _webConfigInvalidKeys;
            
            var invalidKeys = new Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage>();

            try
            {
                // Jeżeli wszędzie koło "ConfigurationManager.GetSection(name)"
                // nie będzie odpowiednio zdefiniowanej sekcji, w sposób zgodny z klasą LdapIntegrationConfiguration, to zo sypie się
                // nawer jak LDAP jest wyłączony w ogóle.

                _section = ConfigurationManager.GetSection("LDAPIntegration")
                    as ELDETEC.SOLLALOR.Utils.Ldap.LdapIntegrationConfiguration;
            }
            catch (Exception ex)
            {
                // An unreadable section stops validation here. No key validator runs, validity is
                // cleared and the single section entry is cached, so every typed property throws
                // from now on.
                Logger.Error("AppConfigManager: Error in Ldap Handler, can't parse LDAPIntegration section. - Missing keys.\r\nError : " + ex.Message, ex);
                invalidKeys.Add("LDAPIntegration - sprawdź klucze sekcji", SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey);
                _isWebConfigValid = false;
                _validation = true;
                _webConfigInvalidKeys = invalidKeys;
                return invalidKeys;
            }

            // Each list is WebConfigKeyStatusesDict filtered by one status, in the order the
            // dictionary enumerates its entries. That order is the order in which the validators
            // run within a group.
            List<string> requiredKeys = SollalorConfigParamsKeys.WebConfigKeyStatusesDict.Where(pair =>
                pair.Value == SollalorConfigParamsKeys.WebConfigKeyStatus.Required).Select(pair => pair.Key).ToList();

            List<string> optionalKeys = SollalorConfigParamsKeys.WebConfigKeyStatusesDict.Where(pair =>
                pair.Value == SollalorConfigParamsKeys.WebConfigKeyStatus.Optional).Select(pair => pair.Key).ToList();

            List<string> requiredOnConditionKeys = SollalorConfigParamsKeys.WebConfigKeyStatusesDict.Where(pair =>
                pair.Value == SollalorConfigParamsKeys.WebConfigKeyStatus.RequiredOnCondition).Select(pair => pair.Key).ToList();

            // required keys are validating firts.

            Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> requiredKeysInvalidValues = ValidateListOfKeys(requiredKeys);

            // Only this required group, the LDAP domain group and the required-on-condition group
            // clear validity. Optional failures below are added to the result but leave
            // _isWebConfigValid true.
            if (requiredKeysInvalidValues.Keys.Count > 0) _isWebConfigValid = false;

            // Gather all required keys. Validation result should be added to a dictionary as an error code.

            invalidKeys = invalidKeys
                .Concat(requiredKeysInvalidValues)
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            // Then all the optional keys.

            invalidKeys = invalidKeys
                .Concat(ValidateListOfKeys(optionalKeys))
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            // LDAP Keys Validation.

            Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> ldapInvalidKeys = _validateListOfLdapKeys;

            // _validateListOfLdapKeys is a side effect of Validate_LDAP_MODE_KEY, which runs by
            // reflection in one of the groups above if LDAP_MODE_KEY is listed. It is null when
            // LDAP mode is off or that validator has not run.
            if (ldapInvalidKeys != null && ldapInvalidKeys.Count > 0)
            {
                _isWebConfigValid = false;
                // Each merge rebuilds the dictionary with ToDictionary, which throws
                // ArgumentException when the same key arrives twice. A key must therefore not be
                // reported by two groups in the same run.
                invalidKeys = invalidKeys.Concat(_validateListOfLdapKeys).ToDictionary(pair => pair.Key, pair => pair.Value);
            }
                
            // And optional on condition keys.

            Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> requiredOnConditionInvalidKeys = ValidateListOfKeys(requiredOnConditionKeys);

            // This group runs last, so its validators can read fields that the required and
            // optional groups have already set.
            if (requiredOnConditionInvalidKeys != null && requiredOnConditionInvalidKeys.Count > 0)
            { 
                _isWebConfigValid = false;
                invalidKeys = invalidKeys.Concat(requiredOnConditionInvalidKeys).ToDictionary(pair => pair.Key, pair => pair.Value);
            }
                

            // Checking if the SOLLALOR version is equal to the database version.

            if (_isWebConfigValid) _isSollalorAndDbVersionTheSame = VersionUtils.CompareSollalorAndDbVersion("Version");

            // Marking the run finished only here means that an exception escaping from a validator
            // above leaves _validation false. The next call then validates again, starting from
            // whatever fields were already written.
            _validation = true;
            _webConfigInvalidKeys = invalidKeys;
            
            return invalidKeys;
        }

        /// <summary>
        /// Runs the validator of each key in list order and keeps only the results that are not
        /// Valid. Despite the parameter name, it serves all three status groups.
        /// </summary>
        private static Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> ValidateListOfKeys(List<string> requiredKeys)
        {
            Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage> invalidKeys = new Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage>();
            
            for (int i = 0; i < requiredKeys.Count; i++)
            {
                string key = requiredKeys.ElementAt(i);
                // Every key in the list needs an entry in WebConfigKeyValidatorsDict, otherwise
                // the indexer throws KeyNotFoundException.
                string methodName = SollalorConfigParamsKeys.WebConfigKeyValidatorsDict[key];

                Type type = typeof(AppConfigManager);

                // GetMethod with only a name finds public methods. Validators must stay public,
                // static and parameterless: a misspelled or non-public name returns null, and the
                // Invoke below then throws NullReferenceException.
                MethodInfo method = type.GetMethod(methodName);
                // A null target works because the validators are static. Any exception a validator
                // does not catch itself reaches ValidateWebConfigKeys wrapped in
                // TargetInvocationException.
                SollalorConfigParamsKeys.WebConfigKeyErrorMessage errorMessage =
                    (SollalorConfigParamsKeys.WebConfigKeyErrorMessage)method.Invoke(null, new object[] { });

                if (errorMessage != SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    // A key with an error string is added to a dictionary of invalid keys.
                    invalidKeys.Add(key, errorMessage);
                }
            }

            return invalidKeys;
        }

        #endregion

        #region ValidateWebConfig Getters

        /// <summary>
        /// Reports the outcome of the last validation run. Every typed property below checks this
        /// same flag.
        /// </summary>
        public static bool IsWebConfigValid
        {
            get { return _isWebConfigValid; }
        }

        /// <summary>
        /// False only when the configuration was otherwise valid and
        /// VersionUtils.CompareSollalorAndDbVersion returned false.
        /// </summary>
        public static bool IsSollalorAndDbVersionTheSame
        {
            get { return _isSollalorAndDbVersionTheSame; }
        }

        /// <summary>
        /// Filled by Validate_APPLICATION_TYPE_KEY. Like every typed property below, it throws
        /// ConfigurationErrorsException carrying the key name once validation has failed, instead
        /// of returning a value that may never have been parsed.
        /// </summary>
        public static ApplicationType ApplicationTypeKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _applicationTypeKeyValue;
                }

                throw new ConfigurationErrorsException("ApplicationTypeKey");
            }
        }

        /// <summary>
        /// Returns the parsed login time, or 3600 if Validate_DEFAULT_LOGIN_TIME_KEY stored
        /// nothing.
        /// </summary>
        public static int DefaultLoginTimeKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _defaultLoginTimeKeyValue;
                }

                throw new ConfigurationErrorsException("DefaultLoginTimeKey");
            }
        }

        /// <summary>
        /// Returns false unless Validate_FORCE_STRONG_PASSWORDS_KEY parsed a boolean.
        /// </summary>
        public static bool ForceStrongPasswordsKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _forceStrongPasswordKeyValue;
                }

                throw new ConfigurationErrorsException("ForceStrongPasswordKey");
            }
        }

        /// <summary>
        /// Returns the parsed day count, or 30 when the optional key was empty or missing.
        /// </summary>
        public static int PasswordExpiriationInDaysKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _passwordExpirationInDaysKeyValue;
                }

                throw new ConfigurationErrorsException("PasswordExpirationIndaysKey");
            }
        }

        /// <summary>
        /// Set by Validate_YEARBOOK_BY_PUBLICATION_DATE_KEY, and false by default.
        /// </summary>
        public static bool YearbookByPublicationDateKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _yearbookByPublicationDateKeyValue;
                }

                throw new ConfigurationErrorsException("YearbookByPublicationDateKey");
            }
        }

        /// <summary>
        /// May return null before validation, or an empty string when the key is present but empty.
        /// </summary>
        public static string LuceneIndexDirKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _luceneIndexDirKeyValue;
                }

                throw new ConfigurationErrorsException("LuceneIndexDirKey");
            }
        }

        /// <summary>
        /// Same contract as LuceneIndexDirKeyValue, for the second index directory.
        /// </summary>
        public static string LuceneSollalorIndexDirKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _luceneSollalorIndexDirKeyValue;
                }

                throw new ConfigurationErrorsException("LuceneSOLLALORIndexDirKey");
            }
        }

        /// <summary>
        /// Returns 40 unless Validate_DOCUMENTS_PER_PAGE_KEY stored an integer.
        /// </summary>
        public static int DocumentsPerPageKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _documentsPerPageKeyValue;
                }

                throw new ConfigurationErrorsException("DocumentsPerPageKey");
            }
        }

        /// <summary>
        /// Returns the HomePageView property value that matched the configured text, or an empty
        /// string.
        /// </summary>
        public static string HomePageViewKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _homePageViewKeyValue;
                }

                throw new ConfigurationErrorsException("HomePageViewKey");
            }
        }

        /// <summary>
        /// Set by Validate_DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY, and false by default.
        /// </summary>
        public static bool DocumentHeaderTitleRemoveFormatingKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _documentHeaderTitleRemoveFormatingKeyValue;
                }

                throw new ConfigurationErrorsException("DocumentHeaderTitleRemoveFormatingKey");
            }
        }

        /// <summary>
        /// Returns int.MinValue when no length was stored, so callers can tell that case apart from
        /// any configured value.
        /// </summary>
        public static int DocumentHeaderTitleMaximumLenghtKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _documentHeaderTitleMaximumLenghtKeyValue;
                }

                throw new ConfigurationErrorsException("DocumentHeaderTitleMaximumLenghtKey");
            }
        }

        /// <summary>
        /// Exposes _showEffectStatusKey, set by Validate_SHOW_EFFECT_STATUS_KEY.
        /// </summary>
        public static bool ShowEffectStatusKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _showEffectStatusKey;
                }

                throw new ConfigurationErrorsException("ShowEffectStatusKey");
            }
        }

        /// <summary>
        /// Exposes the sort flag. It stays false for an empty optional key, because the validator
        /// then sets it to false explicitly.
        /// </summary>
        public static bool SortDocumentsUsingDocumentTypePriority
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _sortDocumentsUsingDocumentTypePriority;
                }

                throw new ConfigurationErrorsException("SortDocumentsUsingDocumentTypePriority");
            }
        }

        /// <summary>
        /// Set by Validate_SHOW_ALL_DOCUMENTS_FOR_READER, and false by default.
        /// </summary>
        public static bool ShowAllDocumentsForReader
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _showAllDocumentsForReader;
                }

                throw new ConfigurationErrorsException("ShowAllDocumentsForReader");
            }
        }

        /// <summary>
        /// Set by Validate_PUBLICATION_PLACES_ORDERED_MANUALLY, and false by default.
        /// </summary>
        public static bool PublicationPlacesOrderedManually
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _publicationPlacesOrderedManually;
                }

                throw new ConfigurationErrorsException("PublicationPlacesOrderedManually");
            }
        }

        /// <summary>
        /// Returns the connection string as stored. When validation succeeded, a connection with it
        /// opened during the check.
        /// </summary>
        public static string MainConnectionStringKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _mainConnectionStringKeyValue;
                }

                throw new ConfigurationErrorsException("MainConnectionStringKey");
            }
        }

        /// <summary>
        /// Same as the main connection string. Validate_RAW_CONNECTION_STRING_KEY also opens it
        /// once during validation.
        /// </summary>
        public static string RawConnectionStringKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _rawConnectionStringKeyValue;
                }

                throw new ConfigurationErrorsException("RawConnectionStringKey");
            }
        }

        /// <summary>
        /// Empty unless the application type is BIP, because the validator stores nothing for other
        /// types.
        /// </summary>
        public static string PrimaryBipConnectionStringKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _primaryBipConnectionStringKeyValue;
                }

                throw new ConfigurationErrorsException("PrimaryBIPConnectionStringKey");
            }
        }

        /// <summary>
        /// Empty unless the application type is BIP, as with the primary BIP string.
        /// </summary>
        public static string SecondaryBipConnectionStringKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _secondaryBipConnectionStringKeyValue;
                }

                throw new ConfigurationErrorsException("SecondaryBIPConnectionStringKey");
            }
        }

        /// <summary>
        /// Empty unless the application type is BIP, as with the other BIP strings.
        /// </summary>
        public static string LocalBipConnectionStringKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _localBipConnectionStringKeyValue;
                }

                throw new ConfigurationErrorsException("LocalBIPConnectionStringKey");
            }
        }

        /// <summary>
        /// Returns the raw root path, which may be empty.
        /// </summary>
        public static string RootPathKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _rootPathKeyValue;
                }

                throw new ConfigurationErrorsException("RootPathKey");
            }
        }

        /// <summary>
        /// Returns the raw temp path. When it is non-empty, the directory was created during
        /// validation if it was missing.
        /// </summary>
        public static string TempPathKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _tempPathKeyValue;
                }

                throw new ConfigurationErrorsException("TempPathKey");
            }
        }

        /// <summary>
        /// Returns the raw root address, which may be empty.
        /// </summary>
        public static string RootAddressKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _rootAddressKeyValue;
                }

                throw new ConfigurationErrorsException("RootAddressKey");
            }
        }

        /// <summary>
        /// Returns the logo address exactly as configured.
        /// </summary>
        public static string LogoAddressKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _logoAddressKeyValue;
                }

                throw new ConfigurationErrorsException("LogoAddressKey");
            }
        }

        /// <summary>
        /// Returns a value in the range 0.0 to 1.0, or -1.0, which is both the default and an
        /// accepted configured value.
        /// </summary>
        public static double LogoAlphaKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _logoAlphaKeyValue;
                }

                throw new ConfigurationErrorsException("LogoAlphaKey");
            }
        }

        /// <summary>
        /// Set by Validate_SHOW_BIP_DOCUMENT_STATUS_KEY, and false by default.
        /// </summary>
        public static bool ShowBipDocumentStatusKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _showBipDocumentStatusKeyValue;
                }

                throw new ConfigurationErrorsException("ShowBIPDocumentStatusKey");
            }
        }

        /// <summary>
        /// Set by Validate_SHOW_BIP_KEY, and false by default.
        /// </summary>
        public static bool ShowBipKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _showBipKeyValue;
                }

                throw new ConfigurationErrorsException("ShowBIPKey");
            }
        }

        /// <summary>
        /// Set by Validate_BIP_ENABLED_KEY, and false by default.
        /// </summary>
        public static bool BipEnabledKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _bipEnabledKeyValue;
                }

                throw new ConfigurationErrorsException("BIPEnabledKey");
            }
        }

        /// <summary>
        /// Returns the BIP address string with no format check applied.
        /// </summary>
        public static string BipAddressKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _bipAddressKeyValue;
                }

                throw new ConfigurationErrorsException("BIPAddresKey");
            }
        }

        /// <summary>
        /// Returns -1, a positive number, or int.MinValue if nothing was stored.
        /// </summary>
        public static int BipUpdateDelayKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _bipUpdateDelayKeyValue;
                }

                throw new ConfigurationErrorsException("BIPUpdateDelayKey");
            }
        }

        /// <summary>
        /// Off unless Validate_LEX_MODE_KEY parsed a defined mode.
        /// </summary>
        public static SollalorConfigParamsKeys.LexPossibleModes LexModeKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _lexModeKeyValue;
                }

                throw new ConfigurationErrorsException("LexModeKey");
            }
        }

        /// <summary>
        /// Meaningful only when LexModeKeyValue is On. Otherwise it stays DVD.
        /// </summary>
        public static SollalorConfigParamsKeys.LexPossibleVersions LexVersionKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _lexVersionKeyValue;
                }

                throw new ConfigurationErrorsException("LexVersionKey");
            }
        }

        /// <summary>
        /// Holds the lowercased configured path, not the combined lex.ini path the validator
        /// tested.
        /// </summary>
        public static string LexPathKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _lexPathKeyValue;
                }

                throw new ConfigurationErrorsException("LexPathKey");
            }
        }

        /// <summary>
        /// Holds the URL in its original case. It is set only for the Online version with mode On.
        /// </summary>
        public static string LexUrlKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _lexUrlKeyValue;
                }

                throw new ConfigurationErrorsException("LexUrlKey");
            }
        }


        /// <summary>
        /// Returns int.MinValue unless Validate_REPLICATION_TIMEOUT_KEY stored an integer.
        /// </summary>
        public static int ReplicationTimeoutKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _replicationTimeoutKeyValue;
                }

                throw new ConfigurationErrorsException("ReplicationTimeoutKey");
            }
        }

        /// <summary>
        /// Returns int.MinValue unless Validate_REPLICATE_TABLE_TIMEOUT_KEY stored an integer.
        /// </summary>
        public static int ReplicateTableTimeoutKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _replicateTableTimeoutKeyValue;
                }

                throw new ConfigurationErrorsException("ReplicateTableTimeoutKey");
            }
        }

        /// <summary>
        /// Returns int.MinValue unless Validate_CLEAN_TABLE_TIMEOUT_KEY stored an integer.
        /// </summary>
        public static int CleanTableTimeoutKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _cleanTableTimeoutKeyValue;
                }

                throw new ConfigurationErrorsException("CleanTableTimeoutKey");
            }
        }

        /// <summary>
        /// Gates the other reporter properties. While it is false, the delay, address, host and
        /// port keep their defaults.
        /// </summary>
        public static bool ReporterEnabledKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterEnabledKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterEnabledKey");
            }
        }

        /// <summary>
        /// Returns int.MinValue when reporting is off, because the delay validator then returns
        /// before reading the key.
        /// </summary>
        public static int ReporterDelayKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterDelayKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterDelayKey");
            }
        }

        /// <summary>
        /// Empty when reporting is off. When it is set, MailAddress accepted its format during
        /// validation.
        /// </summary>
        public static string ReporterMailAddressKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterMailAddressKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterMailAddressKey");
            }
        }

        /// <summary>
        /// Empty when reporting is off. When it is set, it was stored without a content check.
        /// </summary>
        public static string ReporterMailHostKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterMailHostKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterMailHostKey");
            }
        }

        /// <summary>
        /// Returns int.MinValue when reporting is off or no port was stored.
        /// </summary>
        public static int ReporterMailPortKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterMailPortKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterMailPortKey");
            }
        }

        /// <summary>
        /// Stored whenever the key is present, whether or not reporting is enabled.
        /// </summary>
        public static string ReporterMailUserNameKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterMailUserNameKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterMailUserNameKey");
            }
        }

        /// <summary>
        /// Stored whenever the key is present, whether or not reporting is enabled.
        /// </summary>
        public static string ReporterMailPasswordKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _reporterMailPasswordKeyValue;
                }

                throw new ConfigurationErrorsException("ReporterMailPasswordKey");
            }
        }

        /// <summary>
        /// Exposes _logSavedDocumentKeyValue, set by Validate_LOG_SAVED_DOCUMENTS_KEY.
        /// </summary>
        public static bool LogSavedDocumentsKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _logSavedDocumentKeyValue;
                }

                throw new ConfigurationErrorsException("LogSavedDocumentKey");
            }
        }

        /// <summary>
        /// Exposes _logUserActivityKeyValue, set by Validate_LOG_USER_ACTIVITY_KEY.
        /// </summary>
        public static bool LogUserActivityKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _logUserActivityKeyValue;
                }

                throw new ConfigurationErrorsException("LogUserActivityKey");
            }
        }

        /// <summary>
        /// Returns Off unless the mode text parsed to a defined member.
        /// </summary>
        public static SollalorConfigParamsKeys.LdapPossibleModes LdapModeKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _ldapModeKeyValue;
                }

                throw new ConfigurationErrorsException("LdapModeKey");
            }
        }

        /// <summary>
        /// Returns Off unless LDAP mode is on and the SSO text parsed.
        /// </summary>
        public static SollalorConfigParamsKeys.LdapSsoPossibleModes LdapSsoKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _ldapSsoKeyValue;
                }

                throw new ConfigurationErrorsException("LdapSsoKey");
            }
        }

        /// <summary>
        /// Set from a strictly parsed boolean read through BasicLdapSettings, and false by default.
        /// </summary>
        public static bool LdapTryLoginOnGarrizaUserIfLdapFailedKeyValue
        {
            get
            {
                if (_isWebConfigValid)
                {
                    return _ldapTryLoginOnGarrizaUserIfLdapFailedKeyValue;
                }

                throw new ConfigurationErrorsException("LdapTryLoginOnGARRIZAUserIfLdapFailedKey");
            }
        }

        #endregion

        #region Validate Methods

        //Mode
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LDAP_MODE_KEY()
        {
            // Reads the mode through LdapUtils.BasicLdapSettings instead of appSettings. Besides
            // storing the mode, it checks every configured LDAP domain when the mode is on and
            // leaves per-attribute errors for ValidateWebConfigKeys to merge.
            try
            {
                string value = LdapUtils.BasicLdapSettings.Mode;

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_MODE_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                try
                {
                    // Enum.Parse with ignoreCase maps "ON" and "on" to the same member. Unknown
                    // names and an empty string throw ArgumentException, which the handler below
                    // turns into InvalidValue.
                    SollalorConfigParamsKeys.LdapPossibleModes mode = (SollalorConfigParamsKeys.LdapPossibleModes)Enum.Parse(
                        typeof(SollalorConfigParamsKeys.LdapPossibleModes), value, true);

                    // Enum.Parse also accepts numeric text such as "7" and returns an undefined
                    // value for it, so IsDefined rejects numbers that name no member.
                    if (Enum.IsDefined(typeof(SollalorConfigParamsKeys.LdapPossibleModes), mode))
                    {
                        _ldapModeKeyValue = mode;

						// validate the keys of every LDAP domain
                        if (LdapUtils.BasicLdapSettings.IsModeOn())
                        {
                            // Created afresh whenever the mode is on. Errors are keyed by
                            // attribute key rather than by domain, so the domain number and name
                            // appear only in the log.
                            _validateListOfLdapKeys = new Dictionary<string, SollalorConfigParamsKeys.WebConfigKeyErrorMessage>();

                            List<Ldap.LdapDomain> domains = LdapUtils.Domains;

                            // Holds the 1-based position of the current domain in
                            // LdapUtils.Domains and is used only in the log messages.
                            int num = 0;

                            // These lists hold the names and BaseDn values seen so far. A later
                            // domain repeating one is reported, while the first occurrence is
                            // accepted: with domains A, B, A, only the third is flagged.
                            List<string> domainNames = new List<string>();
                            List<string> domainDistinguishedName = new List<string>();

                            foreach (var domain in domains)
                            {
                                num++;

                                // Sprawdzam czy nazwa domeny nie jest pusta
                                if(string.IsNullOrEmpty(domain.Name))
                                {
                                    Logger.Error("Domena nr [" + num + "] nie posiada zdefiniowanej nazwy");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_DOMAIN_NAME_ATTRIBUTR_KEY, 
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }
                                else if(domainNames.Contains(domain.Name))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] posiada nazwę identyczną z inną domeną");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_DOMAIN_NAME_ATTRIBUTR_KEY,
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }
                                else
                                {
                                    domainNames.Add(domain.Name);
                                }

                                // Sprawdzam czy "distinguished name" (BaseDn) nie jest puste.
                                if (string.IsNullOrEmpty(domain.BaseDn))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] nie posiada zdefiniowanej pełnej nazwy Domenowe 'BaseDn'(DistinguishedName)");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_DOMAIN_DISTINGUISHED_NAME_ATTRIBUTR_KEY,
                                            SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }
                                else if (domainDistinguishedName.Contains(domain.BaseDn))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] o 'BaseDn' [" + domain.BaseDn + "] posiada 'BaseDn' identyczny z inną domeną");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_DOMAIN_DISTINGUISHED_NAME_ATTRIBUTR_KEY,
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }
                                else
                                {
                                    domainDistinguishedName.Add(domain.BaseDn);
                                }

                                // Server, service login and service password are checked only for
                                // being present. No connection to the LDAP server is attempted
                                // here.
                                if (string.IsNullOrEmpty(domain.Server))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] nie posiada zdefiniowanego adresu serwera LDAP");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_SERVER_KEY,
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }

                                if (string.IsNullOrEmpty(domain.LdapUserLogin))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] nie posiada zdefiniowanego loginu konta użytkownika za pomocą, którego GARRIZA łączy się z serwerem LDAP.");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_SERVICE_USER_LOGIN_KEY,
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }

                                if (string.IsNullOrEmpty(domain.LdapUserPassword))
                                {
                                    Logger.Error("Domena nr [" + num + "] o nazwie [" + domain.Name +
                                                "] nie posiada zdefiniowanego hasła konta użytkownika za pomocą, którego GARRIZA łączy się z serwerem LDAP.");
                                    _validateListOfLdapKeys.Add(SollalorConfigParamsKeys.LDAP_SERVICE_USER_PASSWORD_KEY,
                                        SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue);
                                }

                                
                            }

                            // Any domain error makes the mode key itself InvalidValue. The
                            // individual attribute keys are merged into the result later, from
                            // _validateListOfLdapKeys.
                            if(_validateListOfLdapKeys.Count > 0)
                                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                        }

                        // Reached when the mode is off or every domain passed. With the mode off,
                        // no domain is inspected.
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }

                    Logger.Error("AppConfigManager: LDAP_MODE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
                catch (ArgumentException)
                {
                    Logger.Error("AppConfigManager: LDAP_MODE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // An optional key that cannot be found counts as Valid, and the mode keeps its Off
                // default.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_MODE_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LDAP_MODE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Sso
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LDAP_SSO_KEY()
        {
            try
            {
                // SSO is read only when LDAP mode is on. Otherwise _ldapSsoKeyValue stays Off and
                // the key is reported Valid.
                if (LdapUtils.BasicLdapSettings.IsModeOn())
                {
                    string value = LdapUtils.BasicLdapSettings.Sso;

                    // handling Optional key
                    if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_SSO_KEY] ==
                         SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                    try
                    {
                        // Case-insensitive parse. Unknown names go to the ArgumentException
                        // handler.
                        SollalorConfigParamsKeys.LdapSsoPossibleModes value2 = (SollalorConfigParamsKeys.LdapSsoPossibleModes)Enum.Parse(
                            typeof(SollalorConfigParamsKeys.LdapSsoPossibleModes), value, true);

                        if (Enum.IsDefined(typeof(SollalorConfigParamsKeys.LdapSsoPossibleModes), value2))
                        {
                            _ldapSsoKeyValue = value2;
                            return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                        }
                    }
                    catch (ArgumentException)
                    {
                        Logger.Error("AppConfigManager: LDAP_SSO_KEY - Invalid value.");
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                    }
                }

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_SSO_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LDAP_SSO_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //TryLoginOnGarrizaUserIfLdapFailed
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY()
        {
            try
            {
                // Read through BasicLdapSettings like the mode, so LdapUtils decides where this
                // value comes from.
                string value = LdapUtils.BasicLdapSettings.TryLoginOnGarrizaUserIfLdapFailed;

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == ""))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Boolean.TryParse accepts only "true" or "false" in any letter case, with
                // surrounding whitespace. "1" or "yes" gives InvalidValue, and the Parse call
                // below cannot fail once this check has passed.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _ldapTryLoginOnGarrizaUserIfLdapFailedKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LDAP_TRY_LOGIN_ON_GARRIZA_USER_IF_LDAP_FAILED_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Mode
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LEX_MODE_KEY()
        {
            try
            {
                // Reads from the LEX integration section, lowercased. An empty value comes back as
                // null from the section lookup and is thrown as missing, so it takes the catch
                // path, not the empty-value check below.
                string value = GetValueByKeyFromSectionOrThrowExceptionWithoutLog(SollalorConfigParamsKeys.LEX_MODE_KEY, SollalorConfigSectionsNames.LEX_INTEGRATION_SECTION_NAME);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_MODE_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                try
                {
                    SollalorConfigParamsKeys.LexPossibleModes mode = (SollalorConfigParamsKeys.LexPossibleModes)Enum.Parse(
                        typeof(SollalorConfigParamsKeys.LexPossibleModes), value, true);

                    // IsDefined rejects numeric text that Enum.Parse turns into values outside
                    // LexPossibleModes.
                    if (Enum.IsDefined(typeof(SollalorConfigParamsKeys.LexPossibleModes), mode))
                    {
                        // Stored before the LEX version, path and URL validators run, which read
                        // it. Those validators must come after this one in the key order to see
                        // it.
                        _lexModeKeyValue = mode;
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }

                    Logger.Error("AppConfigManager: LEX_MODE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
                catch (ArgumentException)
                {
                    Logger.Error("AppConfigManager: LEX_MODE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing or empty optional mode counts as Valid and keeps the Off default,
                // which makes the later LEX validators skip their checks.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_MODE_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LEX_MODE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Version

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LEX_VERSION_KEY()
        {
            try
            {
                // Depends on _lexModeKeyValue from Validate_LEX_MODE_KEY. When the mode is not On,
                // the version is neither read nor checked and stays DVD.
                if (_lexModeKeyValue != SollalorConfigParamsKeys.LexPossibleModes.On)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                string value = GetValueByKeyFromSectionOrThrowExceptionWithoutLog(SollalorConfigParamsKeys.LEX_VERSION_KEY, SollalorConfigSectionsNames.LEX_INTEGRATION_SECTION_NAME);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_VERSION_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                try
                {
                    SollalorConfigParamsKeys.LexPossibleVersions version = (SollalorConfigParamsKeys.LexPossibleVersions)Enum.Parse(
                        typeof(SollalorConfigParamsKeys.LexPossibleVersions), value, true);

                    if (Enum.IsDefined(typeof(SollalorConfigParamsKeys.LexPossibleVersions), version))
                    {
                        // The stored version decides which of Validate_LEX_PATH_KEY and
                        // Validate_LEX_URL_KEY does the real check.
                        _lexVersionKeyValue = version;
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }
                
                    Logger.Error("AppConfigManager: LEX_VERSION_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
                catch (ArgumentException)
                {
                    Logger.Error("AppConfigManager: LEX_VERSION_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional version counts as Valid and keeps DVD, which then makes
                // Validate_LEX_PATH_KEY look for lex.ini.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_VERSION_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LEX_VERSION_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Path

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LEX_PATH_KEY()
        {
            try
            {
                // Both gates read fields set by earlier validators: the mode from
                // Validate_LEX_MODE_KEY and the version from Validate_LEX_VERSION_KEY.
                if (_lexModeKeyValue != SollalorConfigParamsKeys.LexPossibleModes.On)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // The Online version is served from a URL rather than a local path, so the path is
                // not read.
                if (_lexVersionKeyValue == SollalorConfigParamsKeys.LexPossibleVersions.Online)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                string value = GetValueByKeyFromSectionOrThrowExceptionWithoutLog(SollalorConfigParamsKeys.LEX_PATH_KEY, SollalorConfigSectionsNames.LEX_INTEGRATION_SECTION_NAME);
                // Stored before any checks, so a path that fails the lex.ini test is still kept in
                // the field.
                _lexPathKeyValue = value;

                // Trim catches values made only of whitespace. A value that is exactly empty is
                // handled earlier, because the section helper throws for it.
                if (String.IsNullOrEmpty(_lexPathKeyValue.Trim()))
                {
                    Logger.Error("AppConfigManager: LEX_PATH_KEY - Empty value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }

                // Accepts either a folder or the file itself. "C:\Lex" becomes "c:\lex\lex.ini",
                // while "C:\Lex\LEX.INI" is lowercased and used as is.
                string folderPath = _lexPathKeyValue.ToLower();

                if (!folderPath.EndsWith("lex.ini"))
                {
                    folderPath = Path.Combine(folderPath, "lex.ini");
                }

                // Any exception raised while checking for the file is logged and reported as
                // InvalidValue instead of leaving the validator.
                try
                {
                    if (!File.Exists(folderPath))
                    {
                        Logger.Error("AppConfigManager: LEX_PATH_KEY - lex.ini file does not exists in given path.");
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("AppConfigManager: LEX_PATH_KEY - error during chceckin if 'lex.ini' file exists:\r\n" + ex.Message, ex);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }


                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional path counts as Valid, and _lexPathKeyValue stays empty.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_PATH_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LEX_PATH_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Url

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LEX_URL_KEY()
        {
            try
            {
                // Runs only when the mode is On and the version is Online, the one case in which
                // the path validator skips.
                if (_lexModeKeyValue != SollalorConfigParamsKeys.LexPossibleModes.On)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (_lexVersionKeyValue != SollalorConfigParamsKeys.LexPossibleVersions.Online)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // lowerCase false keeps the URL's letter case, unlike the other LEX values.
                string value = GetValueByKeyFromSectionOrThrowExceptionWithoutLog(SollalorConfigParamsKeys.LEX_URL_KEY, SollalorConfigSectionsNames.LEX_INTEGRATION_SECTION_NAME, false);
                _lexUrlKeyValue = value;

                if (value == string.Empty)
                {
                    Logger.Error("AppConfigManager: LEX_URL_KEY - Empty value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LEX_PATH_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LEX_PATH_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        //Enabled
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_ENABLED_KEY()
        {
            try
            {
                // The WithoutLog helper throws ConfigurationKeyNotFoundException for an absent
                // key. A present but empty key reaches the optional check instead.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_ENABLED_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_ENABLED_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    // Setting this flag turns on the delay, address, host and port checks that
                    // follow. Left false, each of them returns Valid at once.
                    _reporterEnabledKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: REPORTER_ENABLED_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_ENABLED_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_ENABLED_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_DELAY_KEY()
        {
            // The enabled test comes before the try, so with reporting off even a missing required
            // delay key is not reported.
            if (!_reporterEnabledKeyValue) return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_DELAY_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_DELAY_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Only the Int32 format is checked. Any value from int.MinValue to int.MaxValue is
                // stored.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _reporterDelayKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: REPORTER_DELAY_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_DELAY_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_DELAY_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_MAIL_ADDRESS_KEY()
        {
            // Skipped entirely while reporting is off, so the address keeps its empty default.
            if (!_reporterEnabledKeyValue)
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_MAIL_ADDRESS_KEY);
                // Stored before validation, so a malformed address is still kept in the field.
                _reporterMailAddressKeyValue = value;

                // An empty address gives MissingKey rather than InvalidValue, whatever the key's
                // status.
                if(value == string.Empty)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
                
                    try
                    {
                        // MailAddress throws FormatException for text that is not an address, so
                        // constructing it serves as the format check. The instance itself is
                        // discarded.
                        MailAddress testMailAddress = new MailAddress(value);
                    }
                    catch (Exception)
                    {
                        // This path returns InvalidValue without writing a log entry, unlike most
                        // validators.
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                    }

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_ADDRESS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_MAIL_ADDRESS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_MAIL_HOST_KEY()
        {
            // Skipped while reporting is off.
            if (!_reporterEnabledKeyValue) return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_MAIL_HOST_KEY);
                // Any host text, including an empty one, is accepted. Only the absence of a
                // required key fails.
                _reporterMailHostKeyValue = value;

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_HOST_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_MAIL_HOST_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_MAIL_PASSWORD_KEY()
        {
            try
            {
                // Reads the password with no enabled check and no content check. Only the absence
                // of a required key fails.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_MAIL_PASSWORD_KEY);
                _reporterMailPasswordKeyValue = value;

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_PASSWORD_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_MAIL_PASSWORD_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_MAIL_PORT_KEY()
        {
            // Skipped while reporting is off, so the port stays int.MinValue.
            if (!_reporterEnabledKeyValue) return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_MAIL_PORT_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_PORT_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Only the Int32 format is checked here. The stored number is whatever the text
                // parses to.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _reporterMailPortKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: REPORTER_MAIL_PORT_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_PORT_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_MAIL_PORT_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPORTER_MAIL_USER_NAME_KEY()
        {
            try
            {
                // Reads the user name with no enabled check. An empty value is stored and reported
                // Valid.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPORTER_MAIL_USER_NAME_KEY);
                _reporterMailUserNameKeyValue = value;

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPORTER_MAIL_USER_NAME_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPORTER_MAIL_USER_NAME_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        /// <summary>
        /// Must run before the BIP connection string validators, which check their strings only
        /// when the application type is BIP.
        /// </summary>
        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_APPLICATION_TYPE_KEY()
        {
            try
            {
                // Read from appSettings through the WithoutLog helper, so a missing optional key
                // writes nothing to the log.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.APPLICATION_TYPE_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.APPLICATION_TYPE_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                try
                {
                    // Case-insensitive parse into the shared ApplicationType enum. Numeric text
                    // parses too, and IsDefined filters it.
                    ApplicationType type = (ApplicationType) Enum.Parse(typeof (ApplicationType), value, true);

                    if (Enum.IsDefined(typeof (ApplicationType), type))
                    {
                        // Stored here for the BIP connection-string validators that read it.
                        _applicationTypeKeyValue = type;
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }
                
                    Logger.Error("AppConfigManager: APPLICATION_TYPE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
                catch (ArgumentException)
                {
                    Logger.Error("AppConfigManager: APPLICATION_TYPE_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional type counts as Valid and leaves NotSet, which makes every BIP
                // connection-string validator skip.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.APPLICATION_TYPE_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: APPLICATION_TYPE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_BIP_ADDRESS_KEY()
        {
            try
            {
                // The address is stored as read, with no format check. Only the key's presence is
                // validated.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.BIP_ADDRESS_KEY);
                _bipAddressKeyValue = value;

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // This result also decides whether Validate_BIP_UPDATE_DELAY_KEY goes on to check
                // the delay.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.BIP_ADDRESS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                {
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: BIP_ADDRESS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_BIP_ENABLED_KEY()
        {
            try
            {
                // A strictly parsed boolean, stored in _bipEnabledKeyValue.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.BIP_ENABLED_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.BIP_ENABLED_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _bipEnabledKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: BIP_ENABLED_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.BIP_ENABLED_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: BIP_ENABLED_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_BIP_UPDATE_DELAY_KEY()
        {
            // Runs the address validator again and skips the delay when it does not return Valid,
            // which happens only for a missing required address. As a side effect,
            // _bipAddressKeyValue is read and stored again.
            if (Validate_BIP_ADDRESS_KEY() != SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.BIP_UPDATE_DELAY_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.BIP_UPDATE_DELAY_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    int parsedValue = Int32.Parse(value);

                    // Accepts -1 or any positive number: "-1" and "300" are stored, while "0" and
                    // "-5" fall through to InvalidValue. A non-integer such as "5.5" fails
                    // TryParse and also falls through.
                    if (parsedValue == -1 || parsedValue > 0)
                    {
                        _bipUpdateDelayKeyValue = parsedValue;
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }
                }

                Logger.Error("AppConfigManager: BIP_UPDATE_DELAY_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional delay counts as Valid and leaves int.MinValue in the field.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.BIP_UPDATE_DELAY_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: APPLICATION_TYPE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_CLEAN_TABLE_TIMEOUT_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.CLEAN_TABLE_TIMEOUT_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.CLEAN_TABLE_TIMEOUT_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Any Int32 is accepted and stored, with no range check.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _cleanTableTimeoutKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: CLEAN_TABLE_TIMEOUT_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional timeout keeps int.MinValue.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.CLEAN_TABLE_TIMEOUT_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: CLEAN_TABLE_TIMEOUT_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_DEFAULT_LOGIN_TIME_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.DEFAULT_LOGIN_TIME_KEY);
                
                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.DEFAULT_LOGIN_TIME_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // The parsed login time replaces the 3600 default. Text such as "3600s" fails
                // TryParse and is reported InvalidValue.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _defaultLoginTimeKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: DEFAULT_LOGIN_TIME_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional key keeps 3600.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.DEFAULT_LOGIN_TIME_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: DEFAULT_LOGIN_TIME_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_DOCUMENTS_PER_PAGE_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.DOCUMENTS_PER_PAGE_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.DOCUMENTS_PER_PAGE_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Any integer text replaces the default of 40.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _documentsPerPageKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: DOCUMENTS_PER_PAGE_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional key keeps 40.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.DOCUMENTS_PER_PAGE_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: DOCUMENTS_PER_PAGE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_HOME_PAGE_VIEW_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.HOME_PAGE_VIEW_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.HOME_PAGE_VIEW_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                try
                {
                    // An instance is created so that the value of each public property can be
                    // read. The configured text must equal one of those values exactly, with
                    // letter case counting.
                    HomePageView homePageView = new HomePageView();
                    PropertyInfo[] properties = typeof(HomePageView).GetProperties();

                    foreach (var pInfo in properties)
                    {
                        // Properties that are not strings give null through the as cast, and null
                        // never equals the non-null configured text, so those properties are
                        // passed over.
                        if (value == pInfo.GetValue(homePageView, null) as string)
                        {
                            _homePageViewKeyValue = pInfo.GetValue(homePageView, null) as string;
                            return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                        }
                    }

                    // Reached when no property matched. _homePageViewKeyValue then stays empty.
                    Logger.Error("AppConfigManager: HOME_PAGE_VIEW_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
                catch (ArgumentException)
                {
                    Logger.Error("AppConfigManager: HOME_PAGE_VIEW_KEY - Invalid value.");
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
                }
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.HOME_PAGE_VIEW_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: HOME_PAGE_VIEW_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY()
        {
            try
            {
                string value =
                    GetValueByKeyOrTwrowExceptionWithoutLog(
                        SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[
                     SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    // Stored as parsed. A present but empty optional key leaves int.MinValue.
                    _documentHeaderTitleMaximumLenghtKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (
                    SollalorConfigParamsKeys.WebConfigKeyStatusesDict[
                        SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: DOCUMENT_HEADER_TITLE_MAXIMUM_LENGHT_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage
            Validate_DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY()
        {
            try
            {
                string value =
                    GetValueByKeyOrTwrowExceptionWithoutLog(
                        SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[
                     SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    // Stored only after TryParse has accepted the text, so Boolean.Parse here
                    // cannot throw.
                    _documentHeaderTitleRemoveFormatingKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (
                    SollalorConfigParamsKeys.WebConfigKeyStatusesDict[
                        SollalorConfigParamsKeys.DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: DOCUMENT_HEADER_TITLE_REMOVE_FORMATING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_FORCE_STRONG_PASSWORDS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.FORCE_STRONG_PASSWORDS_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.FORCE_STRONG_PASSWORDS_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // "True" and "FALSE" both pass, because Boolean.TryParse ignores letter case.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _forceStrongPasswordKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: FORCE_STRONG_PASSWORDS_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.FORCE_STRONG_PASSWORDS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: FORCE_STRONG_PASSWORDS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LOCAL_BIP_CONNECTION_STRING_KEY()
        {
            // BIP connection strings are required only for the BIP application type, so this
            // depends on Validate_APPLICATION_TYPE_KEY having already set
            // _applicationTypeKeyValue.
            if (_applicationTypeKeyValue != ApplicationType.BIP)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            try
            {
                // Validity is tested by actually opening a SQL connection, so this check needs the
                // local BIP database to be reachable at validation time.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY);
                _localBipConnectionStringKeyValue = value;

                if (CheckConnectivity(_localBipConnectionStringKeyValue))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                
                Logger.Error("AppConfigManager: LOCAL_BIP_CONNECTION_STRING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional BIP string counts as Valid, and the field stays empty.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LOCAL_BIP_CONNECTION_STRING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LOGO_ADDRESS_KEY()
        {
            try
            {
                // Stored as read. The address is not fetched or checked.
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LOGO_ADDRESS_KEY);
                _logoAddressKeyValue = value;

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOGO_ADDRESS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LOGO_ADDRESS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LOGO_ALPHA_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LOGO_ALPHA_KEY);

                // Double.Parse uses the current culture. Swapping '.' for the culture's decimal
                // separator lets "0.5" parse as 0.5 whichever separator the server uses.
                if (value.Contains('.')) value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOGO_ALPHA_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == ""))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // After the separator swap, TryParse runs in the current culture. For example,
                // "0.25" parses to 0.25 and is stored, while "1.5" parses but fails the range test
                // below.
                if (ValidateToDouble(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    double _value = Double.Parse(value);

                    // Accepts the closed range 0.0 to 1.0 plus exactly -1.0. Values such as -0.5
                    // or 1.01 end as InvalidValue.
                    if ((_value >= 0.0 && _value <= 1.0) || _value.Equals(-1.0))
                    {
                        _logoAlphaKeyValue = _value;
                        return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                    }
                }

                Logger.Error("AppConfigManager: LOGO_ALPHA_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                // A missing optional key keeps the -1.0 default.
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOGO_ALPHA_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LOGO_ALPHA_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LOG_SAVED_DOCUMENTS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LOG_SAVED_DOCUMENTS_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOG_SAVED_DOCUMENTS_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _logSavedDocumentKeyValue.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _logSavedDocumentKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: LOG_SAVED_DOCUMENTS_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOG_SAVED_DOCUMENTS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LOG_SAVED_DOCUMENTS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LOG_USER_ACTIVITY_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LOG_USER_ACTIVITY_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOG_USER_ACTIVITY_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _logUserActivityKeyValue.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _logUserActivityKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: LOG_USER_ACTIVITY_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LOG_USER_ACTIVITY_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LOG_USER_ACTIVITY_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LUCENE_SOLLALOR_INDEX_DIR_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LUCENE_SOLLALOR_INDEX_DIR_KEY);
                // Stored before the empty check. An empty directory is only logged at Info level
                // and still counts as Valid.
                _luceneSollalorIndexDirKeyValue = value;

                if(value == string.Empty)
                    Logger.Info("AppConfigManager: LUCENE_SOLLALOR_INDEX_DIR_KEY - Empty value.");

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LUCENE_SOLLALOR_INDEX_DIR_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LUCENE_SOLLALOR_INDEX_DIR_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_LUCENE_INDEX_DIR_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.LUCENE_INDEX_DIR_KEY);
                // Same rule as the other Lucene key: empty is logged at Info level and accepted.
                _luceneIndexDirKeyValue = value;

                if(value  == string.Empty)
                    Logger.Info("AppConfigManager: LUCENE_INDEX_DIR_KEY - Empty value.");

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.LUCENE_INDEX_DIR_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: LUCENE_INDEX_DIR_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_MAIN_CONNECTION_STRING_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
                _mainConnectionStringKeyValue = value;

                // Opens a real SQL connection. A string that parses but points at an unreachable
                // server is reported InvalidValue, just like a malformed one.
                if (CheckConnectivity(_mainConnectionStringKeyValue))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                
                Logger.Error("AppConfigManager: MAIN_CONNECTION_STRING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: MAIN_CONNECTION_STRING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_PASSWORD_EXPIRIATION_IN_DAYS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.PASSWORD_EXPIRIATION_IN_DAYS_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.PASSWORD_EXPIRIATION_IN_DAYS_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Only the integer format is checked. Zero and negative numbers are stored as
                // given.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _passwordExpirationInDaysKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: PASSWORD_EXPIRIATION_IN_DAYS_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.PASSWORD_EXPIRIATION_IN_DAYS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: PASSWORD_EXPIRIATION_IN_DAYS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_PRIMARY_BIP_CONNECTION_STRING_KEY()
        {
            // Like the other BIP strings, this is checked only when Validate_APPLICATION_TYPE_KEY
            // has already set the type to BIP.
            if (_applicationTypeKeyValue != ApplicationType.BIP)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY);
                _primaryBipConnectionStringKeyValue = value;

                // Connectivity is tested by opening the connection, which needs the primary BIP
                // database to be reachable.
                if (CheckConnectivity(_primaryBipConnectionStringKeyValue))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: PRIMARY_BIP_CONNECTION_STRING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: PRIMARY_BIP_CONNECTION_STRING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_RAW_CONNECTION_STRING_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);
                _rawConnectionStringKeyValue = value;

                // The raw connection string is tested like the main one, whatever the application
                // type.
                if (CheckConnectivity(_rawConnectionStringKeyValue))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                
                Logger.Error("AppConfigManager: RAW_CONNECTION_STRING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: RAW_CONNECTION_STRING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPLICATE_TABLE_TIMEOUT_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPLICATE_TABLE_TIMEOUT_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPLICATE_TABLE_TIMEOUT_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Any Int32 is accepted and stored.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _replicateTableTimeoutKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: REPLICATE_TABLE_TIMEOUT_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPLICATE_TABLE_TIMEOUT_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPLICATE_TABLE_TIMEOUT_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_REPLICATION_TIMEOUT_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.REPLICATION_TIMEOUT_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPLICATION_TIMEOUT_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // Any Int32 is accepted and stored.
                if (ValidateToInt(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _replicationTimeoutKeyValue = Int32.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: REPLICATION_TIMEOUT_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.REPLICATION_TIMEOUT_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: REPLICATION_TIMEOUT_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_ROOT_ADDRESS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.ROOT_ADDRESS_KEY);
                _rootAddressKeyValue = value;

                // An empty root address is logged at Info level and still counts as Valid.
                if (value == string.Empty) 
                    Logger.Info("AppConfigManager: ROOT_ADDRESS_KEY - Empty value.");

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.ROOT_ADDRESS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: ROOT_ADDRESS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_ROOT_PATH_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.ROOT_PATH_KEY);
                _rootPathKeyValue = value;

                // An empty root path is logged at Info level and still counts as Valid.
                if(value == string.Empty)
                    Logger.Info("AppConfigManager: ROOT_PATH_KEY - Empty value.");

                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.ROOT_PATH_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: ROOT_PATH_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_TEMP_PATH_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.TEMP_PATH_KEY);
                _tempPathKeyValue = value;

                // An existing directory is left alone and a missing one is created. An exception
                // from CreateDirectory, for example on denied access, is not caught by the handler
                // below and leaves the validator.
                if (!string.IsNullOrEmpty(_tempPathKeyValue))
                    if (!Directory.Exists(_tempPathKeyValue))
                    {
                        // The message is logged before CreateDirectory runs, so it appears even if
                        // the creation then fails.
                        Logger.Info("Temp directory created: [" + _tempPathKeyValue + "]");
                        Directory.CreateDirectory(_tempPathKeyValue);
                    }

                if (value == string.Empty)
                    Logger.Info("AppConfigManager: TEMP_PATH_KEY - Empty value.");

                // Checking if the MS Office Word is installed on the server
                Type officeType = Type.GetTypeFromProgID("Word.Application");

                // Type.GetTypeFromProgID returns null when no COM class is registered under that
                // ProgID. The result is only logged and does not affect the key's status.
                if (officeType == null)
                {
                    Logger.Info("AppConfigManager: TEMP_PATH_KEY validation - Office not installed.");
                }

                // The temp path key is Valid whenever it is present, whether or not it was empty.
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.TEMP_PATH_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: TEMP_PATH_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SECONDARY_BIP_CONNECTION_STRING_KEY()
        {
            // Checked only when Validate_APPLICATION_TYPE_KEY has already set the type to BIP.
            if (_applicationTypeKeyValue != ApplicationType.BIP)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY);
                _secondaryBipConnectionStringKeyValue = value;

                // Connectivity is tested by opening the connection, which needs the secondary BIP
                // database to be reachable.
                if (CheckConnectivity(_secondaryBipConnectionStringKeyValue))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SECONDARY_BIP_CONNECTION_STRING_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SECONDARY_BIP_CONNECTION_STRING_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SHOW_BIP_DOCUMENT_STATUS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SHOW_BIP_DOCUMENT_STATUS_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_BIP_DOCUMENT_STATUS_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _showBipDocumentStatusKeyValue.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _showBipDocumentStatusKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: SHOW_BIP_DOCUMENT_STATUS_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_BIP_DOCUMENT_STATUS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SHOW_BIP_DOCUMENT_STATUS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SHOW_BIP_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SHOW_BIP_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_BIP_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _showBipKeyValue.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _showBipKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: SHOW_BIP_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_BIP_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SHOW_BIP_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SHOW_EFFECT_STATUS_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SHOW_EFFECT_STATUS_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_EFFECT_STATUS_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _showEffectStatusKey.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _showEffectStatusKey = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: SHOW_EFFECT_STATUS_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_EFFECT_STATUS_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SHOW_EFFECT_STATUS_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SHOW_ALL_DOCUMENTS_FOR_READER()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SHOW_ALL_DOCUMENTS_FOR_READER);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_ALL_DOCUMENTS_FOR_READER] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _showAllDocumentsForReader.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _showAllDocumentsForReader = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: SHOW_ALL_DOCUMENTS_FOR_READER - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SHOW_ALL_DOCUMENTS_FOR_READER] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SHOW_ALL_DOCUMENTS_FOR_READER - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_PUBLICATION_PLACES_ORDERED_MANUALLY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.PUBLICATION_PLACES_ORDERED_MANUALLY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.PUBLICATION_PLACES_ORDERED_MANUALLY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _publicationPlacesOrderedManually.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _publicationPlacesOrderedManually = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: PublicationPlacesOrderedManually - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.PUBLICATION_PLACES_ORDERED_MANUALLY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: PUBLICATION_PLACES_ORDERED_MANUALLY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_YEARBOOK_BY_PUBLICATION_DATE_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.YEARBOOK_BY_PUBLICATION_DATE_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.YEARBOOK_BY_PUBLICATION_DATE_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                // A strictly parsed boolean, stored in _yearbookByPublicationDateKeyValue.
                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    _yearbookByPublicationDateKeyValue = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: YEARBOOK_BY_PUBLICATION_DATE_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.YEARBOOK_BY_PUBLICATION_DATE_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: YEARBOOK_BY_PUBLICATION_DATE_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        public static SollalorConfigParamsKeys.WebConfigKeyErrorMessage Validate_SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY()
        {
            try
            {
                string value = GetValueByKeyOrTwrowExceptionWithoutLog(SollalorConfigParamsKeys.SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY);

                // handling Optional key

                if ((SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY] ==
                     SollalorConfigParamsKeys.WebConfigKeyStatus.Optional) && (value == string.Empty))
                {
                    // The only validator that writes a value for an empty optional key. It sets
                    // false explicitly instead of relying on the field's initial value.
                    _sortDocumentsUsingDocumentTypePriority = false;
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                if (ValidateToBool(value) == SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid)
                {
                    // "true" or "false" in any letter case. Any other text falls through to
                    // InvalidValue.
                    _sortDocumentsUsingDocumentTypePriority = Boolean.Parse(value);
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
                }

                Logger.Error("AppConfigManager: SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY - Invalid value.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
            }
            catch (ConfigurationKeyNotFoundException)
            {
                if (SollalorConfigParamsKeys.WebConfigKeyStatusesDict[SollalorConfigParamsKeys.SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY] ==
                    SollalorConfigParamsKeys.WebConfigKeyStatus.Optional)
                    return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;

                Logger.Error("AppConfigManager: SORT_DOCUMENTS_USING_DOCUMENT_TYPE_PRIORITY_KEY - Missing key.");
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.MissingKey;
            }
        }

        #endregion

        #region Validate Subroutines

        /// <summary>
        /// A format check only: callers parse again with Int32.Parse when it returns Valid.
        /// TryParse uses the current culture and rejects values outside the Int32 range, so
        /// "2147483648" is InvalidValue.
        /// </summary>
        private static SollalorConfigParamsKeys.WebConfigKeyErrorMessage ValidateToInt(string value)
        {
            int val;
            bool isInt = Int32.TryParse(value, out val);

            if (isInt)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
        }

        /// <summary>
        /// Accepts only the Boolean.TrueString and FalseString texts, ignoring letter case and
        /// surrounding whitespace. The callers then repeat the parse with Boolean.Parse.
        /// </summary>
        private static SollalorConfigParamsKeys.WebConfigKeyErrorMessage ValidateToBool(string value)
        {
            bool val;
            bool isBoolean = Boolean.TryParse(value, out val);

            if (isBoolean)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
        }

        /// <summary>
        /// The caller has already swapped '.' for the current culture's decimal separator. The
        /// result depends on the server's current culture.
        /// </summary>
        private static SollalorConfigParamsKeys.WebConfigKeyErrorMessage ValidateToDouble(string value)
        {
            double val;
            // Double.TryParse with its default styles also accepts thousands separators and
            // exponent notation, so "1e-1" passes and parses to 0.1.
            bool isDouble = Double.TryParse(value, out val);

            if (isDouble)
            {
                return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.Valid;
            }

            return SollalorConfigParamsKeys.WebConfigKeyErrorMessage.InvalidValue;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Reports whether a SqlConnection opens with the given string. The using block closes the
        /// connection again at once.
        /// </summary>
        private static bool CheckConnectivity(string connectionString)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception counts as failure, whether from a malformed string, a failed login
                // or a network error. The message is logged and false is returned.
                Logger.Error(ex.Message, ex);
                return false;
            }
            
        }

        /// <summary>
        /// Same contract as GetValueByKeyOrTwrowException without the Fatal log entry, so
        /// validators can treat a missing optional key as a normal case.
        /// </summary>
        private static string GetValueByKeyOrTwrowExceptionWithoutLog(string key)
        {
            string value = GetValueByKey(key);

            if (value == null)
            {
                ConfigurationKeyNotFoundException ex = new ConfigurationKeyNotFoundException(key);
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Section counterpart of the helper above, passing lowerCase through. The null from the
        /// section lookup, whether the value is missing, empty or the section is unreadable,
        /// becomes ConfigurationKeyNotFoundException.
        /// </summary>
        private static string GetValueByKeyFromSectionOrThrowExceptionWithoutLog(string key, string sectionName, bool lowerCase = true)
        {
            string value = GetValueByKeyFromSection(key, sectionName, lowerCase);

            if (value == null)
            {
                ConfigurationKeyNotFoundException ex = new ConfigurationKeyNotFoundException(key);
                throw ex;
            }

            return value;
        }

        #endregion
    }
}
