using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Factory class for FileEntity instances</summary>
	[Serializable]
	public class FileEntityFactory : EntityFactoryBase
	{
		/// <summary>Creates a new, empty FileEntity object.</summary>
		public override IEntity Create()
		{
			// Each call returns a new, unsaved FileEntity.
			IEntity toReturn =  new ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileEntity();
			return toReturn;
		}
		
		/// <summary>Creates a new, empty FileEntity object, using the IEntityFields object passed in.</summary>
		/// <param name="fields">IEntityFields object to use for the new Entity.</param>
		public override IEntity Create(IEntityFields fields)
		{
			// The supplied fields are assigned after construction and override the defaults, so
			// this is the path used to fill an entity from fetched values.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
		/// <summary>CTor</summary>
		public FileEntityFactory() : base("FileEntity", ELDETEC.SOLLALOR.Service.Database.EntityType.FileEntity) { }
	}
}
