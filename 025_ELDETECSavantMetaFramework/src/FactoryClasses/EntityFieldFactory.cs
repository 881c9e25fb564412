using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.FactoryClasses
{
	/// <summary>Factory class which is responsible for creating EntityField objects</summary>
	public class EntityFieldFactory
	{
		/// <summary>Hidden CTor, no instantiation possible</summary>
		private EntityFieldFactory()
		{
		}

		/// <summary>
		/// Creates a new EntityField object for the field in the container specified by the MetaDataFieldIndex instance passed in.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>single instance of the requested IEntityField object.</returns>
		public static IEntityField Create(MetaDataFieldIndex fieldIndex)
		{
			// The container name must match the name registered in the field info provider; the
			// enum value is used as the positional field index in that entity.
			IFieldInfo info = MetaFramework.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataEntity", (int)fieldIndex);
			// Persistence info is looked up by the containing object name and field name from the
			// field info, so both providers must register the same names.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(info, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(info.ContainingObjectName, info.Name));
		}

		/// <summary>
		/// Creates a new EntityField object for the field in the container specified by the MetaDataInMetaDocumentFieldIndex instance passed in.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>single instance of the requested IEntityField object.</returns>
		public static IEntityField Create(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			IFieldInfo info = MetaFramework.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataInMetaDocumentEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(info, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(info.ContainingObjectName, info.Name));
		}

		/// <summary>
		/// Creates a new EntityField object for the field in the container specified by the MetaDataItemFieldIndex instance passed in.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>single instance of the requested IEntityField object.</returns>
		public static IEntityField Create(MetaDataItemFieldIndex fieldIndex)
		{
			IFieldInfo info = MetaFramework.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataItemEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(info, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(info.ContainingObjectName, info.Name));
		}

		/// <summary>
		/// Creates a new EntityField object for the field in the container specified by the MetaDocumentFieldIndex instance passed in.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>single instance of the requested IEntityField object.</returns>
		public static IEntityField Create(MetaDocumentFieldIndex fieldIndex)
		{
			IFieldInfo info = MetaFramework.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDocumentEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(info, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(info.ContainingObjectName, info.Name));
		}

		/// <summary>
		/// Creates a new EntityField object for the field in the container with the name specified by the objectName passed in, using field with name fieldName.
		/// </summary>
		/// <param name="objectName">the name of the container which contains the field definition</param>
		/// <param name="fieldName">the name of the field inside the container specified with objectName</param>
		/// <returns>single instance of the requested IEntityField object.</returns>
		public static IEntityField Create(string objectName, string fieldName)
		{
			// Both providers are queried by the same two names; a name unknown to either provider
			// is handled by that provider, not here.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
