/*
 * Identifies a document type by an enum primary type plus an optional secondary type string, with
 * value equality over both parts. Constructors accept either the enum or a raw integer. The ==
 * operator, Equals and GetHashCode all agree on those same two members, and ToString prints both
 * in brackets.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    [Serializable]
    public class MetaDocumentTypeVO
    {
        public Enums.MetaDocumentType PrimaryType;
        public String SecondaryType;

        public MetaDocumentTypeVO()
        {
            
        }

        public MetaDocumentTypeVO(Enums.MetaDocumentType primaryType, string secondaryType)
        {
            PrimaryType = primaryType;
            SecondaryType = secondaryType;
        }

        public MetaDocumentTypeVO(Enums.MetaDocumentType primaryType)
        {
            PrimaryType = primaryType;
        }

        /// <summary>
        /// The integer is cast without validation, so a number outside the enum's defined members
        /// is stored as is.
        /// </summary>
        public MetaDocumentTypeVO(Int32 primaryType, string secondaryType)
        {
            PrimaryType = (Enums.MetaDocumentType)primaryType;
            SecondaryType = secondaryType;
        }

        public MetaDocumentTypeVO(Int32 primaryType)
        {
            PrimaryType = (Enums.MetaDocumentType)primaryType;
        }

        public static Boolean operator ==(MetaDocumentTypeVO item1, MetaDocumentTypeVO item2)
        {
            // The reference check covers both-null and same-object. After it, a single null side
            // means unequal.
            if (Object.ReferenceEquals(item1, item2)) return true;

            if ((object)item1 == null || (object)item2 == null) return false;

            // SecondaryType is compared with string ==, so it is case-sensitive and a null
            // SecondaryType differs from an empty one.
            return item1.PrimaryType == item2.PrimaryType && item1.SecondaryType == item2.SecondaryType;
        }

        public static Boolean operator !=(MetaDocumentTypeVO item1, MetaDocumentTypeVO item2)
        {
            return !(item1 == item2);
        }

        public override int GetHashCode()
        {
            // XOR of both parts keeps equal values equal in hash; a null SecondaryType contributes
            // 0.
            return PrimaryType.GetHashCode() ^ (SecondaryType == null ? 0 : SecondaryType.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            if (obj is MetaDocumentTypeVO)
            {
                return (this == (MetaDocumentTypeVO)obj);
            }
            else
            {
                return false;
            }
        }

        public override String ToString()
        {
            return "[ PrimaryType = " + this.PrimaryType + ", SecondaryType = " + this.SecondaryType + " ]";
        }
    }
}
