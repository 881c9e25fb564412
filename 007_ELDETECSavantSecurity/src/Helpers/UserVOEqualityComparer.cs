/*
 * Treats UserVO objects as equal when their Login strings match exactly, with case counting, and
 * hashes by Login, so a null Login throws.
 */
using System.Collections.Generic;

using ELDETEC.Savant.Security.VO;

namespace ELDETEC.Savant.Security.Helpers
{
    public class UserVOEqualityComparer : IEqualityComparer<UserVO>
    {
        public bool Equals(UserVO b1, UserVO b2)
        {
            return b1.Login == b2.Login;
        }


        public int GetHashCode(UserVO bx)
        {
            return bx.Login.GetHashCode();
        }
    }
}
