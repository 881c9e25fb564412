/*
 * Adds a database ID to ObjectVO and builds a unique ID from the runtime type name plus that ID,
 * with a comparer based on it.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.GARRIZA.VO
{
    [Serializable]
    public class UniqueObjectVO : ObjectVO
    {
        public class UniqueObjectVOEqualityComparer : IEqualityComparer<UniqueObjectVO>
        {
            public Boolean Equals(UniqueObjectVO b1, UniqueObjectVO b2)
            {
                // A MetaDocumentVO with ID 42 gives "ELDETEC.GARRIZA.VO.MetaDocumentVO42", so
                // equal IDs on different types are unequal.
                if (b1.GetUniqueID() == b2.GetUniqueID())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Hashing on ID alone keeps objects that share an ID, even across types, in the same
            /// bucket.
            /// </summary>
            public Int32 GetHashCode(UniqueObjectVO bx)
            {
                return bx.ID.GetHashCode();
            }

        }
        /// <summary>
        /// Unikalne (w skali obiektu) ID z bazy danych.
        /// </summary>
        public Int64 ID;

        public override String GetUniqueID()
        {
            return GetType().FullName + ID;
        }
    }

}
