using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity MetaDocumentEntity
	/// </summary>
	public class MetaDocumentFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the MetaDocumentEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// The property name and the enum member must stay paired, because a mismatch here
			// makes queries on Id read or filter a different column.
			get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDocumentEntity.RootId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField RootId
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.RootId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDocumentEntity.PrimaryType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PrimaryType
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.PrimaryType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDocumentEntity.SecondaryType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField SecondaryType
		{
			get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.SecondaryType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the MetaDocumentEntity.Priority field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Priority
		{
			// Each read returns a fresh field from the factory, so settings applied to one result
			// do not carry over to a later read.
			get { return (EntityField)EntityFieldFactory.Create(MetaDocumentFieldIndex.Priority);}
		}


	}
}
