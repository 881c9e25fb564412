using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Security.AuthorizationUtils
{
    /// <summary>
    /// Messages of the administration rules in Management's GatewayManager, in the
    /// "USER_ERROR|CODE" form the editor's own errors use.
    /// </summary>
    public static class AuthorizationConstants
    {
        public const string CANNOT_REMOVE_SYSTEM_ROLE = "USER_ERROR|CANNOT_REMOVE_SYSTEM_ROLE";
        public const string UNASSIGN_EVERYONE = "USER_ERROR|UNASSIGN_EVERYONE";
        public const string UNASSIGN_SYS_ADMIN = "USER_ERROR|UNASSIGN_SYS_ADMIN";
        public const string SYS_ADMIN_CANNOT_HAVE_OTHER_ROLES = "USER_ERROR|SYS_ADMIN_CANNOT_HAVE_OTHER_ROLES";
        public const string THERE_CAN_BE_ONLY_ONE_SYS_ADMIN = "USER_ERROR|THERE_CAN_BE_ONLY_ONE_SYS_ADMIN";
        public const string GUEST_CANNOT_BE_ADMIN = "USER_ERROR|GUEST_CANNOT_BE_ADMIN";
        public const string CANNOT_LDAP_ON = "USER_ERROR|CANNOT_LDAP_ON";
        public const string USER_IS_NULL = "USER_ERROR|USER_IS_NULL";
        public const string CANNOT_SELF = "USER_ERROR|CANNOT_SELF";
        public const string CANNOT_SYS_ADMIN = "USER_ERROR|CANNOT_SYS_ADMIN";
        public const string CANNOT_OTHER_ADMINS = "USER_ERROR|CANNOT_OTHER_ADMINS";
        public const string USER_NAME_CONTAINS_NOT_ALLOWED_CHARACTERS = "USER_ERROR|USER_NAME_CONTAINS_NOT_ALLOWED_CHARACTERS";
        public const string TO_SHORT_OR_EMPTY_USER_NAME = "USER_ERROR|TO_SHORT_OR_EMPTY_USER_NAME";
    }

    /// <summary>
    /// The rights GatewayManager demands on a security table before it changes it.
    /// </summary>
    public static class AccessRights
    {
        public const AccessType EDIT_ACCESS = AccessType.Write;
    }
}
