/*
 * Equality comparers for sets, Distinct or dictionary keys: UserVO is compared by Login with
 * ordinal, case-sensitive string equality, and UserEntity by ID. Each GetHashCode uses the same
 * field as Equals, so equal users hash alike.
 */
using System.Collections.Generic;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.VO;


namespace ELDETEC.Savant.Security
{
    public class UserVOEqualityComparer : IEqualityComparer<UserVO>
    {

        /// <summary>
        /// A null argument throws NullReferenceException. Two null Logins compare as equal.
        /// </summary>
        public bool Equals(UserVO b1, UserVO b2)
        {
            if (b1.Login == b2.Login)
                return true;
            else
                return false;
        }

        public int GetHashCode(UserVO bx)
        {
            // A null Login throws here.
            return bx.Login.GetHashCode();
        }
    }

    public class UserEntityEqualityComparer : IEqualityComparer<UserEntity>
    {

        public bool Equals(UserEntity b1, UserEntity b2)
        {
            if (b1.ID == b2.ID)
                return true;
            else
                return false;
        }

        public int GetHashCode(UserEntity bx)
        {
            return bx.ID.GetHashCode();
        }
    }
}
