using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'File'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class FileEntity : FileEntityBase
	{
		/// <summary>CTor</summary>
		public FileEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for File which data should be fetched into this File object</param>
		public FileEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public FileEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for File which data should be fetched into this File object</param>
		/// <param name="validator">The custom validator object for this FileEntity</param>
		public FileEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
