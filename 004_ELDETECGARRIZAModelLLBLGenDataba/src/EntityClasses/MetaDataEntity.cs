using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaData'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataEntity : MetaDataEntityBase
	{
		/// <summary>
		/// The overloads below set Name and a single value field each, and leave the other value
		/// fields unset.
		/// </summary>
		public MetaDataEntity() { }
		public MetaDataEntity(string name)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext1
			this.Name = name;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		public MetaDataEntity(string name, string text)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext2
			this.Name = name;
			this.Text = text;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		public MetaDataEntity(string name, long integer)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext3
			this.Name = name;
			this.Integer = integer;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		public MetaDataEntity(string name, bool boolean)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext4
			this.Name = name;
			this.Boolean = boolean;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		public MetaDataEntity(string name, System.DateTime date)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext5
			this.Name = name;
			this.Date = date;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// Accepts a nullable date, so Date can be set to null explicitly.
		/// </summary>
		public MetaDataEntity(string name, System.DateTime? date)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START constructorext6
			this.Name = name;
			this.Date = date;
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		public MetaDataEntity(System.Int64 id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public MetaDataEntity(System.Int64 id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The custom validator object for this MetaDataEntity</param>
		public MetaDataEntity(System.Int64 id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected MetaDataEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code

		/// <summary>
		/// Two entities are equal only when every field matches by current value, including Id, and
		/// both nulls count as equal. Fields holding byte arrays, such as Image, compare by their
		/// bytes.
		/// </summary>
		public override bool Equals(object obj)
		{
			MetaDataEntity b = obj as MetaDataEntity;
			if (b == null) {
				return false;
			}
			// This loops over this entity's fields and indexes b by the same field index, so b
			// must have the same field layout.
			foreach (EntityField field in this.Fields) {
				if(this.Fields[field.FieldIndex].CurrentValue == null) {
					if(b.Fields[field.FieldIndex].CurrentValue != null) {
						return false;
					}
				}

				if(b.Fields[field.FieldIndex].CurrentValue == null) {
					if(this.Fields[field.FieldIndex].CurrentValue != null) {
						return false;
					}
				}

				if (b.Fields[field.FieldIndex].CurrentValue != null && this.Fields[field.FieldIndex].CurrentValue != null) {
					object value = this.Fields[field.FieldIndex].CurrentValue;
					object other = b.Fields[field.FieldIndex].CurrentValue;
					if(value is byte[] && other is byte[] ? !((byte[])value).SequenceEqual((byte[])other) : !value.Equals(other)) {
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Still uses the base hash even though Equals compares values, so two entities that are
		/// Equals may give different hashes. Keep this in mind before using them as keys in a
		/// hash-based collection.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Builds a new entity with no Id, copying the value fields and cloning every item, so
		/// saving the clone inserts new rows.
		/// </summary>
		public MetaDataEntity DeepClone()
		{
			MetaDataEntity e = new MetaDataEntity();
			e.Name = this.Name;
			e.Integer = this.Integer;
			// An empty string is stored as null, so "" in the source comes out as null in the
			// clone.
			e.Text = string.IsNullOrEmpty(this.Text) ? null : this.Text;
			e.Boolean = this.Boolean;
			e.Date = this.Date;
			// An empty array is stored as null. A non-empty array is shared with the source, not
			// copied.
			e.Image = this.Image != null && this.Image.Length > 0 ? this.Image : null;
			e.Money = this.Money;
			e.Decimal = this.Decimal;

			// Each item is cloned as well, so the clone's item list never shares entities with the
			// source.
			foreach (MetaDataItemEntity item in MetaDataItems) {
				e.MetaDataItems.Add(item.DeepClone());
			}

			return e;
		}

		#endregion
	}
}
