using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.FactoryClasses
{
	/// <summary>Singleton implementation of the EntityFieldFactory</summary>
	public class EntityFieldFactory
	{
		// empty private constructor
		private EntityFieldFactory(){}

		/// <summary>Creates a new EntityField object for the entity: AssignedDefinedFieldPrototypeEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			// The enum value is cast straight to an int position. The FieldIndex enum order must
			// match the last argument of each AddElementFieldMapping call for this entity, or the
			// wrong column is returned.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("AssignedDefinedFieldPrototypeEntity", (int)fieldIndex);
			// Persistence info is looked up by the name from the field info rather than the
			// literal above, so the name in both providers must be the same.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: DefinedFieldPrototypeEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(DefinedFieldPrototypeFieldIndex fieldIndex)
		{
			// Relies on DefinedFieldPrototypeFieldIndex matching the field index order registered
			// in PersistenceInfoProviderCore.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DefinedFieldPrototypeEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: FileEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(FileFieldIndex fieldIndex)
		{
			// FileFieldIndex values must line up with the FileEntity mapping indexes 0 to 4.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FileEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: FileRequestEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(FileRequestFieldIndex fieldIndex)
		{
			// FileRequestFieldIndex values must line up with the FileRequestEntity mapping indexes
			// 0 to 2.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FileRequestEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: RelationEdgeEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(RelationEdgeFieldIndex fieldIndex)
		{
			// RelationEdgeFieldIndex values must line up with the RelationEdgeEntity mapping
			// indexes 0 to 4.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationEdgeEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: RelationEdgePrototypeEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			// RelationEdgePrototypeFieldIndex values must line up with the
			// RelationEdgePrototypeEntity mapping indexes 0 to 5.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationEdgePrototypeEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: RelationPrototypeEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(RelationPrototypeFieldIndex fieldIndex)
		{
			// RelationPrototypeFieldIndex values must line up with the RelationPrototypeEntity
			// mapping indexes 0 to 3.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationPrototypeEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		
		/// <summary>Creates a new EntityField object for the entity: SequentialEntity and fieldindex: fieldIndex</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField instance</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(SequentialFieldIndex fieldIndex)
		{
			// SequentialFieldIndex values must line up with the SequentialEntity mapping indexes 0
			// and 1.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SequentialEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(fieldInfo , PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		

		/// <summary>Creates a new EntityField object for the entity with the name: entityName and those of the field: fieldName. They'll be resolved on a catalog Level (links to EntityFieldCore fields don't exist on this query)</summary>
		/// <param name="objectName">Name of the object the field is part of (e.g. CustomerEntity)</param>
		/// <param name="fieldName">Name of the field inside the entity</param>
		/// <returns>EntityField object which represents the requested field, as an IEntityField object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(string objectName, string fieldName)
		{
			// Both lookups use the caller's names as given, so objectName must be the entity name
			// as registered, such as "FileEntity", not the table name "File". A new field object
			// is built on each call.
			return 
				new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(
				FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), 
				PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
