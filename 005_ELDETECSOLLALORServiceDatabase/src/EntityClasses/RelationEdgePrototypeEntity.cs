using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'RelationEdgePrototype'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class RelationEdgePrototypeEntity : RelationEdgePrototypeEntityBase
	{
		/// <summary>CTor</summary>
		public RelationEdgePrototypeEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		public RelationEdgePrototypeEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public RelationEdgePrototypeEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="validator">The custom validator object for this RelationEdgePrototypeEntity</param>
		public RelationEdgePrototypeEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationEdgePrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
