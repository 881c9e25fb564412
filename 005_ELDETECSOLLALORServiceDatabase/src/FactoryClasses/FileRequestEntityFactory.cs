using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for FileRequestEntity instances</summary>
	[Serializable]
	public class FileRequestEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty FileRequestEntity object.</summary>
		public override IEntity Create()
		{
			// Each call returns a new, empty FileRequestEntity.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty FileRequestEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The entity is constructed first, then given the supplied fields. If this order is
			// reversed, the fields are lost to the constructor's defaults.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public FileRequestEntityFactory() : base("FileRequestEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.FileRequestEntity) { }
	}
}
