using System.Configuration;

namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    public class LdapIntegrationConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("LDAPBasicSettings")]
        public LdapIntegrationBasicCollection BasicSetup
        {
            // The key must match the ConfigurationProperty name above. This section is optional.
            get { return ((LdapIntegrationBasicCollection)(base["LDAPBasicSettings"])); }
            set { base["LDAPBasicSettings"] = value; }
        }

        /// <summary>
        /// IsRequired makes the configuration system raise an error when the LDAPDomains element is
        /// missing.
        /// </summary>
        [ConfigurationProperty("LDAPDomains", IsRequired = true)]
        public LdapIntegrationDomainsCollection DomainsSetup
        {
            get { return ((LdapIntegrationDomainsCollection)(base["LDAPDomains"])); }
            set { base["LDAPDomains"] = value; }
        }
    }
}
