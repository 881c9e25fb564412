using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaDataItem'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataItemEntity : MetaDataItemEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataItemEntity"/> class.
		/// </summary>
		public MetaDataItemEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		public MetaDataItemEntity(System.Int64 id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public MetaDataItemEntity(System.Int64 id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="validator">The custom validator object for this MetaDataItemEntity</param>
		public MetaDataItemEntity(System.Int64 id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected MetaDataItemEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code

		/// <summary>
		/// Copies only Text and Integer. The Id and the parent link are left unset, so the caller
		/// attaches the clone to its new metadata.
		/// </summary>
		public MetaDataItemEntity DeepClone()
		{
			MetaDataItemEntity clone = new MetaDataItemEntity();
			clone.Text = this.Text;
			clone.Integer = this.Integer;
			return clone;
		}
		#endregion
	}
}
