using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Item'.<br/><br/>
	/// </summary>
	[Serializable]
	public class ItemEntity : ItemEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ItemEntity"/> class.
		/// </summary>
		public ItemEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		public ItemEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public ItemEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Item which data should be fetched into this Item object</param>
		/// <param name="validator">The custom validator object for this ItemEntity</param>
		public ItemEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected ItemEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
