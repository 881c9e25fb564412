/*
 * The unique key joins the runtime type's full name with the numeric ID, and a nested comparer
 * matches objects by that key. A second record ties a field template to an index, state and
 * default value.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class UniqueObjectVO : ObjectVO
    {
        public long ID;

        public override string GetUniqueID()
        {
            return this.GetType().FullName + ID;
        }

        public class UniqueObjectVOEqualityComparer : IEqualityComparer<UniqueObjectVO>
        {
            public bool Equals(UniqueObjectVO b1, UniqueObjectVO b2)
            {
                // Objects of different types with equal IDs are unequal because the key includes
                // the type name, and a null argument throws.
                if (b1.GetUniqueID() == b2.GetUniqueID())
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(UniqueObjectVO bx)
            {
                // Hashing by ID alone keeps equal keys hashing alike. Same-ID objects of different
                // types collide here, and Equals separates them.
                return bx.ID.GetHashCode();
            }
        }
    }

    [Serializable]
    public class AssignedDefinedFieldPrototypeVO : GloballyUniqueObjectVO
    {
        public int Index = 0;
        public ELDETEC.GARRIZA.VO.Enums.AssignedFieldState State;
        public bool IsSystemAssigned = false;
        public DefinedFieldPrototypeVO Prototype = null;
        public string DefaultValue = null;
    }
}
