namespace ELDETEC.SOLLALOR.Utils.Ldap
{
    public class LdapBasicSettings
    {
        public const string LDAP_MODE_ON = "on";
        public const string LDAP_MODE_OFF = "off";
        private const string TRUE = "true";
        private const string FALSE = "false";

        public string Mode { get; set; }
        public string Sso { get; set; }
        public string TryLoginOnGarrizaUserIfLdapFailed { get; set; }

        public LdapBasicSettings(string mode, string sso, string tryLoginOnGarrizaUserIfLdapFailed)
        {
            // Null arguments fall back to "off" or "false". Empty strings are kept as they are and
            // read as off by the Is...On checks.
            Mode = mode ?? LDAP_MODE_OFF;
            Sso = sso ?? LDAP_MODE_OFF;
            TryLoginOnGarrizaUserIfLdapFailed = tryLoginOnGarrizaUserIfLdapFailed ?? FALSE;
        }

        public LdapBasicSettings()
        {
            Mode = LDAP_MODE_OFF;
            Sso = LDAP_MODE_OFF;
            TryLoginOnGarrizaUserIfLdapFailed = FALSE;
        }

        public bool IsModeOn()
        {
            if (!string.IsNullOrEmpty(Mode))
            {
                // Case and surrounding spaces are ignored, so " ON " counts as on. Any other
                // value, "true" included, counts as off.
                if (Mode.ToLower().Trim() == LDAP_MODE_ON)
                    return true;
            }
            return false;
        }

        public bool IsSsoOn()
        {
            if (!string.IsNullOrEmpty(Sso))
            {
                if (Sso.ToLower().Trim() == LDAP_MODE_ON)
                    return true;
            }
            return false;
        }

        public bool IsTryLoginOnGarrizaUserIfLdapFailedOn()
        {
            if (!string.IsNullOrEmpty(TryLoginOnGarrizaUserIfLdapFailed))
            {
                // This flag is compared with "true", unlike Mode and Sso, which are compared with
                // "on".
                if (TryLoginOnGarrizaUserIfLdapFailed.ToLower().Trim() == TRUE)
                    return true;
            }
            return false;
        }
    }
}
