namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    /// <summary>A group found in an LDAP domain, with the attributes LdapUtils reads.</summary>
    public class LdapGroup
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string DistinguishedName { get; set; }
    }
}
