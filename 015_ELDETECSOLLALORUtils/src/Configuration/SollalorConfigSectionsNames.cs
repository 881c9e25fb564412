/*
 * Names three configuration sections, appSettings, LDAP integration and Lex integration, as shared
 * string constants for lookups.
 */
namespace ELDETEC.SOLLALOR.Utils.Configuration
{
    public class SollalorConfigSectionsNames
    {
        public static readonly string APP_SETTINGS_SECTION_NAME = "appSettings";
        public static readonly string LDAP_INTEGRATION_SECTION_NAME = "LDAPIntegration";
        public static readonly string LEX_INTEGRATION_SECTION_NAME = "LexIntegration";

    }
}
