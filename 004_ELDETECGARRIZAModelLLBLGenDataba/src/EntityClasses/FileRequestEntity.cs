using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'FileRequest'.<br/><br/>
	/// </summary>
	[Serializable]
	public class FileRequestEntity : FileRequestEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FileRequestEntity"/> class.
		/// </summary>
		public FileRequestEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FileRequestEntity"/> class
		/// </summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		public FileRequestEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileRequestEntity"/> class
		/// </summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public FileRequestEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileRequestEntity"/> class
		/// </summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="validator">The custom validator object for this FileRequestEntity</param>
		public FileRequestEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected FileRequestEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
