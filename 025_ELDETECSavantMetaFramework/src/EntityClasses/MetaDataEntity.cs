/*
 * Models one named metadata value: a name plus typed value fields (text, integer, boolean, date,
 * image, money, decimal) and a list of child items. Constructors set the name and one value on a
 * new entity. Equals compares field by field, and CompleteSave in MetaDocumentEntity uses it to
 * detect changed metadata. DeepClone makes an unsaved copy with copies of all child items, and
 * CompleteSave uses it when a changed entry must become a new row.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaData'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataEntity : MetaDataEntityBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public MetaDataEntity():base()
		{
		}

        /// <summary>
        /// These constructors set Name and one value field on a fresh entity and leave the other
        /// value fields unset; nothing is fetched or saved here.
        /// </summary>
        public MetaDataEntity(string name)
        {
            Name = name;
        }

        public MetaDataEntity(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public MetaDataEntity(string name, long integer)
        {
            Name = name;
            Integer = integer;
        }

        public MetaDataEntity(string name, bool boolean)
        {
            Name = name;
            Boolean = boolean;
        }

        public MetaDataEntity(string name, DateTime date)
        {
            Name = name;
            Date = date;
        }

        /// <summary>
        /// The nullable overload lets a caller store a null date, while a plain DateTime argument
        /// binds to the overload above.
        /// </summary>
        public MetaDataEntity(string name, DateTime? date)
        {
            Name = name;
            Date = date;
        }

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		public MetaDataEntity(System.Int64 iD):base(iD)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The custom validator object for this MetaDataEntity</param>
		public MetaDataEntity(System.Int64 iD, IValidator validator):base(iD, validator)
		{
		}

        /// <summary>
        /// CTor
        /// </summary>
        public MetaDataEntity(System.Int64 iD, IPrefetchPath prefetchPathToUse)
            : base(iD, prefetchPathToUse)
        {
        }

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

        /// <summary>
        /// Compares on fields if not null !
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Anything that is not a MetaDataEntity, including null, is unequal.
            MetaDataEntity met = obj as MetaDataEntity;
            if (met == null)
            {
                return false;
            }

            // Each field of this entity is looked up in both entities by its FieldIndex, which
            // relies on both sides having the same MetaDataEntity field layout.
            foreach (EntityField item in Fields)
            {
                // These two checks reject the case where exactly one side is null; when both are
                // null the field passes, because the comparison below only runs when both values
                // are present.
                if (Fields[item.FieldIndex].CurrentValue == null)
                {
                    if (met.Fields[item.FieldIndex].CurrentValue != null)
                    {
                        return false;
                    }
                }
                if (met.Fields[item.FieldIndex].CurrentValue == null)
                {
                    if (Fields[item.FieldIndex].CurrentValue != null)
                    {
                        return false;
                    }
                }

                if (met.Fields[item.FieldIndex].CurrentValue != null && Fields[item.FieldIndex].CurrentValue != null)
                {
                    object value = Fields[item.FieldIndex].CurrentValue;
                    object other = met.Fields[item.FieldIndex].CurrentValue;
                    // Byte arrays are compared element by element, since array Equals compares
                    // references; two separate arrays holding {1, 2} count as equal here. Other
                    // values use their own Equals.
                    if (value is byte[] && other is byte[] ? !((byte[])value).SequenceEqual((byte[])other) : !value.Equals(other))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // The hash comes from Name alone, and a null Name hashes to 0.
            return Name == null ? 0 : Name.GetHashCode();
        }

        public MetaDataEntity DeepClone()
        {
            // ID is not copied, so saving the clone creates a new row.
            MetaDataEntity clone = new MetaDataEntity();

            clone.Name = Name;
            clone.Integer = Integer;
            // An empty text or image becomes null in the clone; for example, Text "" is copied as
            // null.
            clone.Text = Text == null || Text.Length == 0 ? null : Text;
            clone.Boolean = Boolean;
            clone.Date = Date;
            clone.Image = Image == null || Image.Length == 0 ? null : Image;
            clone.Money = Money;
            clone.Decimal = Decimal;

            // Each child item is cloned, so the copy does not share item entities with the
            // original.
            foreach (MetaDataItemEntity item in MetaDataItems)
            {
               clone.MetaDataItems.Add(item.DeepClone());
            }

            return clone;
        }
	}
}
