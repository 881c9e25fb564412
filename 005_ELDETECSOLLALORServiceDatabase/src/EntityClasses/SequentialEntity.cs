using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Sequential'.<br/><br/>
	///
	/// </summary>
	[Serializable]
	public class SequentialEntity : SequentialEntityBase
	{
		/// <summary>CTor</summary>
		public SequentialEntity() : base()
		{
		}

		/// <summary>CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		public SequentialEntity(System.String name, System.Int64 value):base(name, value)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public SequentialEntity(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse):base(name, value, prefetchPathToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="validator">The custom validator object for this SequentialEntity</param>
		public SequentialEntity(System.String name, System.Int64 value, IValidator validator):base(name, value, validator)
		{
		}

		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected SequentialEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
