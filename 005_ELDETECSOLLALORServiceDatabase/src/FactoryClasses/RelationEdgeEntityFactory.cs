using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for RelationEdgeEntity instances</summary>
	[Serializable]
	public class RelationEdgeEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty RelationEdgeEntity object.</summary>
		public override IEntity Create()
		{
			// Each call returns a new, empty RelationEdgeEntity.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty RelationEdgeEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The supplied fields replace the default ones. This lets fetched values go directly
			// into the entity.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public RelationEdgeEntityFactory() : base("RelationEdgeEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity) { }
	}
}
