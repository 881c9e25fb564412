using System;
using System.Linq;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.Savant.Security.AuthorizationUtils
{
    /// <summary>
    /// Password rules of the strong-passwords policy (config key ForceStrongPasswords) and its
    /// expiry (PasswordExpirationInDays). Written from its callers: GatewayStarter, Management's
    /// GatewayManager and GatewayEditor, and 008 Setup, whose help text lists the rules.
    /// </summary>
    public static class AuthUtils
    {
        public static bool IsStrongPasswordsPolicyFromConfigOn
        {
            get { return AppConfigManager.ForceStrongPasswordsKeyValue; }
        }

        /// <summary>
        /// True when the password was last changed more than PasswordExpirationInDays days ago.
        /// </summary>
        public static bool IsChangePasswordNeeded(DateTime passwordModificationDate)
        {
            return passwordModificationDate.AddDays(AppConfigManager.PasswordExpiriationInDaysKeyValue) < DateTime.Now;
        }

        /// <summary>
        /// Empty when the password is accepted, otherwise the reason. Policy on: at least 8
        /// characters, an upper and a lower case letter, a digit and a special character. Policy
        /// off: at least 5 characters.
        /// </summary>
        public static string ValidateNewPassword(string password)
        {
            password = password ?? string.Empty;
            if (!IsStrongPasswordsPolicyFromConfigOn)
                return password.Length < 5 ? "USER_ERROR|PASSWORD_TOO_SHORT" : string.Empty;

            if (password.Length < 8)
                return "USER_ERROR|PASSWORD_TOO_SHORT";
            if (!password.Any(char.IsUpper) || !password.Any(char.IsLower))
                return "USER_ERROR|PASSWORD_NEEDS_UPPER_AND_LOWER_CASE_LETTER";
            if (!password.Any(char.IsDigit) || password.All(char.IsLetterOrDigit))
                return "USER_ERROR|PASSWORD_NEEDS_DIGIT_AND_SPECIAL_CHARACTER";
            return string.Empty;
        }

        /// <summary>
        /// The password a new or reset account gets: its login (as 008 Setup's user import and
        /// GatewaySystem give it).
        /// </summary>
        public static string GetDefaultUserPassword(string login)
        {
            return login;
        }
    }
}
