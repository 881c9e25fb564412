using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for AssignedDefinedFieldPrototypeEntity instances</summary>
	[Serializable]
	public class AssignedDefinedFieldPrototypeEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty AssignedDefinedFieldPrototypeEntity object.</summary>
		public override IEntity Create()
		{
			// A fresh entity with default fields is created on each call.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty AssignedDefinedFieldPrototypeEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The entity is created first and then its default fields are replaced by the supplied
			// ones. The object passed in is assigned directly, so the caller should not reuse it
			// for another entity.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public AssignedDefinedFieldPrototypeEntityFactory() : base("AssignedDefinedFieldPrototypeEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity) { }
	}
}
