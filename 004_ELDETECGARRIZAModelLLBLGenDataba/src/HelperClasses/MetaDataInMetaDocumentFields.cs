using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity MetaDataInMetaDocumentEntity
	/// </summary>
	public class MetaDataInMetaDocumentFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataInMetaDocumentEntity.MetadataId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField MetadataId
		{
			// Each read calls the factory again, so an alias or other setting made on one returned
			// field is not seen by the next read; keep the object in a local variable if a query
			// must use that same setting twice.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataInMetaDocumentFieldIndex.MetadataId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDataInMetaDocumentEntity.DocumentId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField DocumentId
		{
			// The explicit cast throws InvalidCastException if the factory ever returns a field
			// object that is not an EntityField.
			get { return (EntityField)EntityFieldFactory.Create(MetaDataInMetaDocumentFieldIndex.DocumentId);}
		}


	}
}
