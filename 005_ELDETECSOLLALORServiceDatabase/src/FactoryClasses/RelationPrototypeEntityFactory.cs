using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for RelationPrototypeEntity instances</summary>
	[Serializable]
	public class RelationPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty RelationPrototypeEntity object.</summary>
		public override IEntity Create()
		{
			// Each call returns a new, empty RelationPrototypeEntity.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationPrototypeEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty RelationPrototypeEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The entity is created, then its fields are overwritten with the supplied object.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public RelationPrototypeEntityFactory() : base("RelationPrototypeEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity) { }
	}
}
