using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'RelationPrototype'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class RelationPrototypeEntity : RelationPrototypeEntityBase
	{
		/// <summary>CTor</summary>
		public RelationPrototypeEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		public RelationPrototypeEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public RelationPrototypeEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="validator">The custom validator object for this RelationPrototypeEntity</param>
		public RelationPrototypeEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationPrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
