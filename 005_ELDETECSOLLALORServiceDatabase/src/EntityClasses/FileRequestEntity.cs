using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'FileRequest'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class FileRequestEntity : FileRequestEntityBase
	{
		/// <summary>CTor</summary>
		public FileRequestEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		public FileRequestEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public FileRequestEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="validator">The custom validator object for this FileRequestEntity</param>
		public FileRequestEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileRequestEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
