/*
 * Represents a serializable user with login, password, flags, profile and roles, and can be built
 * from a UserEntity, whose name and email go into a new ProfileVO.
 */
using System;
using System.Collections.Generic;
using ELDETEC.GARRIZA.VO.Enums;

namespace ELDETEC.Savant.Security.VO
{
    [Serializable]
    public class UserVO
    {
        #region Variables

        public string Login;

        public string Password;

        public bool IsActive = false;

        public bool Anonymous = false;

        public UserTypes UserType;
        public int ShouldChangePassword = 0;
        public int ResetPassword = 0;


        public DateTime? PasswordModificationDate = null;

        public ProfileVO Profile = null;

        public List<LoginVO> Logins = null;

        public List<UserToRoleConnectionVO> AssignedRoles = null;

        #endregion Variables

        #region Constructor

        public UserVO()
        { }

        /// <summary>
        /// Logins, AssignedRoles and the password-change fields keep their defaults here.
        /// </summary>
        public UserVO(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UserEntity userEntity)
        {
            var profileVO = new ProfileVO
            {
                FirstName = userEntity.FirstName,
                LastName = userEntity.LastName,
                Email = userEntity.Email
            };

            Login = userEntity.Login;
            Profile = profileVO;
            // Any value above zero counts as true: 1 gives true, 0 gives false.
            IsActive = userEntity.IsActive > 0;
            Anonymous = userEntity.IsAnonymous > 0;
            // Anonymous users get their login as password; others get an empty string.
            Password = userEntity.IsAnonymous > 0 ? userEntity.Login : "";
            UserType = (UserTypes)userEntity.Type;
        }

        #endregion Constructor

        public override bool Equals(object obj)
        {
            if (obj is UserVO)
            {
                // Lowercasing both logins makes equality case-insensitive, so "Admin" equals
                // "admin".
                return Login.ToLower() == ((UserVO)obj).Login.ToLower();
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same lowercased login, so equal users share a hash code.
            return Login.ToLower().GetHashCode();
        }
    }
}
