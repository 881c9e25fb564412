using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for RelationEdgePrototypeEntity instances</summary>
	[Serializable]
	public class RelationEdgePrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty RelationEdgePrototypeEntity object.</summary>
		public override IEntity Create()
		{
			// Each call returns a new, empty RelationEdgePrototypeEntity.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty RelationEdgePrototypeEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The fields are assigned after construction, so the passed-in fields win over the
			// defaults.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public RelationEdgePrototypeEntityFactory() : base("RelationEdgePrototypeEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity) { }
	}
}
