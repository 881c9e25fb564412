/*
 * Typed configuration classes for the LDAPIntegration section: key/value setting elements, a
 * collection of basic settings keyed by key, a collection of domains keyed by name, and the domain
 * element, which is itself a collection of settings keyed by key. Each collection hides the base
 * GetEnumerator with a typed one, so foreach yields its own element type.
 */
using System.Collections.Generic;
using System.Configuration;

namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    // The parts of the LDAPIntegration section (LdapIntegrationConfiguration):
    //   <LDAPIntegration>
    //     <LDAPBasicSettings> <add key="..." value="..." /> ... </LDAPBasicSettings>
    //     <LDAPDomains>
    //       <Domains name="..." baseDn="..."> <add key="..." value="..." /> ... </Domains> ...
    //     </LDAPDomains>
    //   </LDAPIntegration>

    /// <summary>One key/value setting of LDAPBasicSettings.</summary>
    public class BasicElement : ConfigurationElement
    {
        /// <summary>
        /// Required key; the owning collection uses it as the element key.
        /// </summary>
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)base["key"]; }
        }

        [ConfigurationProperty("value")]
        public string Value
        {
            get { return (string)base["value"]; }
        }
    }

    public class LdapIntegrationBasicCollection : ConfigurationElementCollection, IEnumerable<BasicElement>
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new BasicElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((BasicElement)element).Key;
        }

        /// <summary>
        /// The cast makes foreach use the base non-generic enumerator instead of recursing into
        /// this method; calls through a base or non-generic reference still reach the base
        /// enumerator.
        /// </summary>
        public new IEnumerator<BasicElement> GetEnumerator()
        {
            foreach (BasicElement element in (ConfigurationElementCollection)this)
                yield return element;
        }
    }

    /// <summary>One key/value setting of a domain.</summary>
    public class DomainElement : ConfigurationElement
    {
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)base["key"]; }
        }

        [ConfigurationProperty("value")]
        public string Value
        {
            get { return (string)base["value"]; }
        }
    }

    /// <summary>One domain: its name, base DN and settings.</summary>
    public class DomainsElement : ConfigurationElementCollection, IEnumerable<DomainElement>
    {
        /// <summary>
        /// Required name, the key under which LdapIntegrationDomainsCollection stores the domain;
        /// baseDn is optional.
        /// </summary>
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)base["name"]; }
        }

        [ConfigurationProperty("baseDn")]
        public string BaseDn
        {
            get { return (string)base["baseDn"]; }
        }

        /// <summary>
        /// Returns this same element, not a separate child.
        /// </summary>
        public DomainsElement Domain
        {
            get { return this; }
        }

        /// <summary>
        /// CollectionType is not overridden here, so settings inside a domain use the default
        /// add/remove/clear form.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new DomainElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((DomainElement)element).Key;
        }

        public new IEnumerator<DomainElement> GetEnumerator()
        {
            foreach (DomainElement element in (ConfigurationElementCollection)this)
                yield return element;
        }
    }

    public class LdapIntegrationDomainsCollection : ConfigurationElementCollection, IEnumerable<DomainsElement>
    {
        /// <summary>
        /// BasicMap with ElementName Domains means each domain is written as its own Domains
        /// element rather than as an add entry.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "Domains"; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new DomainsElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((DomainsElement)element).Name;
        }

        public new IEnumerator<DomainsElement> GetEnumerator()
        {
            foreach (DomainsElement element in (ConfigurationElementCollection)this)
                yield return element;
        }
    }
}
