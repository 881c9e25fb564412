using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for DefinedFieldPrototypeEntity instances</summary>
	[Serializable]
	public class DefinedFieldPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty DefinedFieldPrototypeEntity object.</summary>
		public override IEntity Create()
		{
			// A new, empty DefinedFieldPrototypeEntity is returned on every call, with no fields
			// loaded.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.DefinedFieldPrototypeEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty DefinedFieldPrototypeEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The fields passed in replace the entity's default field set after construction.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public DefinedFieldPrototypeEntityFactory() : base("DefinedFieldPrototypeEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity) { }
	}
}
