/*
 * Serializable link records of the security model, joining resources, roles, tasks and users in
 * both directions by name or by nested object. Links between roles and resources or tasks carry
 * nullable Allow and Deny values. Links between users and roles carry DateVO start and end dates.
 * Two standalone records hold a login period and a person's first name, last name and email.
 */
using System;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.Savant.Security.VO
{
    [Serializable]
    public class ResourceToRoleConnectionVO
    {
        #region Variables

        /// <summary>
        /// Null is the default for each of Allow and Deny, and either can be set independently of
        /// the other.
        /// </summary>
        public int? Allow = null;

        public int? Deny = null;

        public RoleVO RoleInfo = null;
        #endregion Variables
    }

    [Serializable]
    public class RoleToResourceConnectionVO
    {
        #region Variables

        public int? Allow = null;

        public int? Deny = null;
        public string ResourceName;
        #endregion Variables
    }

    [Serializable]
    public class ResourceToTaskConnectionVO
    {
        public string TaskName;
    }


    [Serializable]
    public class TaskToResourceConnectionVO
    {
        public string ResourceName;
    }

    [Serializable]
    public class UserToRoleConnectionVO
    {
        #region Variables

        /// <summary>
        /// Null leaves that end of the role assignment period unset.
        /// </summary>
        public DateVO StartDate = null;

        public DateVO EndDate = null;

        /// <summary>
        /// The user-side counterpart of RoleToUserConnectionVO, nesting the whole role rather than
        /// its name.
        /// </summary>
        public RoleVO RoleInfo = null;

        #endregion Variables
    }

    [Serializable]
    public class RoleToUserConnectionVO
    {
        #region Variables

        public DateVO StartDate = null;

        public DateVO EndDate = null;

        public UserVO UserInfo = null;

        #endregion Variables
    }

    [Serializable]
    public class RoleToTaskConnectionVO
    {
        #region Variables

        public int? Allow = null;

        public int? Deny = null;
        public string TaskName;

        #endregion Variables
    }

    [Serializable]
    public class TaskToRoleConnectionVO
    {
        #region Variables

        public int? Allow = null;

        public int? Deny = null;
        public string RoleName;

        #endregion Variables
    }

    [Serializable]
    public class LoginVO
    {
        #region Variables

        public DateVO StartDate = null;

        public DateVO EndDate = null;

        #endregion Variables
    }

    [Serializable]
    public class ProfileVO
    {
        public string FirstName;

        public string LastName;

        public string Email;
    }
}
