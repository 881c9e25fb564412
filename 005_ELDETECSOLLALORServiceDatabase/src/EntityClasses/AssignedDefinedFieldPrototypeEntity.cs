using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'AssignedDefinedFieldPrototype'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class AssignedDefinedFieldPrototypeEntity : AssignedDefinedFieldPrototypeEntityBase
	{
		/// <summary>CTor</summary>
		public AssignedDefinedFieldPrototypeEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="validator">The custom validator object for this AssignedDefinedFieldPrototypeEntity</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected AssignedDefinedFieldPrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
