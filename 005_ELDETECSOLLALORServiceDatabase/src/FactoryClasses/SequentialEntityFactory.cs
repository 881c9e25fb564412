using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for SequentialEntity instances</summary>
	[Serializable]
	public class SequentialEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty SequentialEntity object.</summary>
		public override IEntity Create()
		{
			// This uses the parameterless constructor, so the key fields name and value stay
			// unset.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.SequentialEntity();
			return toReturn;
		}

		/// <summary>Creates a new, empty SequentialEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The supplied fields, including the name and value key fields, replace the defaults
			// after construction.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public SequentialEntityFactory() : base("SequentialEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.SequentialEntity) { }
	}
}
