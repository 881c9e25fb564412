using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'File'.<br/><br/>
	/// </summary>
	[Serializable]
	public class FileEntity : FileEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FileEntity"/> class.
		/// </summary>
		public FileEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FileEntity"/> class
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		public FileEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileEntity"/> class
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public FileEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileEntity"/> class
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="validator">The custom validator object for this FileEntity</param>
		public FileEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected FileEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
