using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Dictionary'.<br/><br/>
	/// </summary>
	[Serializable]
	public class DictionaryEntity : DictionaryEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryEntity"/> class.
		/// </summary>
		public DictionaryEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		public DictionaryEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public DictionaryEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryEntity"/> class
		/// </summary>
		/// <param name="id">PK value for Dictionary which data should be fetched into this Dictionary object</param>
		/// <param name="validator">The custom validator object for this DictionaryEntity</param>
		public DictionaryEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected DictionaryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
