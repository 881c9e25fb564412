using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'RelationEdge'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class RelationEdgeEntity : RelationEdgeEntityBase
	{
		/// <summary>CTor</summary>
		public RelationEdgeEntity() : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		public RelationEdgeEntity(System.Guid iD):base(iD)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">Prefetch path to be used</param>
		public RelationEdgeEntity(System.Guid iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="validator">The custom validator object for this RelationEdgeEntity</param>
		public RelationEdgeEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
		}
		
		/// <summary>Private CTor, for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationEdgeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
