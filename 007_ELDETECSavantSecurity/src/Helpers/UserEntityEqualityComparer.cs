/*
 * Treats UserEntity instances as equal when their Id values match, so separately loaded copies of
 * one user count as the same, for example in Distinct; null arguments throw.
 */
using System.Collections.Generic;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.Savant.Security.Helpers
{
    public class UserEntityEqualityComparer : IEqualityComparer<UserEntity>
    {
        public bool Equals(UserEntity b1, UserEntity b2)
        {
            return b1.Id == b2.Id;
        }


        public int GetHashCode(UserEntity bx)
        {
            return bx.Id.GetHashCode();
        }
    }
}
