using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DefinedFieldPrototype'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class DefinedFieldPrototypeEntity : DefinedFieldPrototypeEntityBase
	{
		/// <summary>CTor</summary>
		public DefinedFieldPrototypeEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		public DefinedFieldPrototypeEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public DefinedFieldPrototypeEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="validator">The custom validator object for this DefinedFieldPrototypeEntity</param>
		public DefinedFieldPrototypeEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected DefinedFieldPrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
