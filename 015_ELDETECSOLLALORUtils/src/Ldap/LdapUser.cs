using System.Collections.Generic;

namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    /// <summary>
    /// A user found in an LDAP domain: the attributes LdapUtils reads, the password it was checked
    /// with and the LDAP groups it belongs to.
    /// </summary>
    public class LdapUser
    {
        /// <summary>userAccountControl flag of a disabled account.</summary>
        private const int ACCOUNT_DISABLE = 0x2;

        public LdapUser()
        {
            LdapGroups = new List<LdapGroup>();
        }

        public LdapDomain Domain { get; set; }
        public string Login { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Mail { get; set; }
        public string DistinguishedName { get; set; }
        public int UserAccountControl { get; set; }
        public string Password { get; set; }
        public bool IsAuthenticated { get; set; }
        public List<LdapGroup> LdapGroups { get; private set; }

        public void AddLdapGroup(LdapGroup group)
        {
            LdapGroups.Add(group);
        }

        public bool IsUserActive()
        {
            return (UserAccountControl & ACCOUNT_DISABLE) == 0;
        }
    }
}
