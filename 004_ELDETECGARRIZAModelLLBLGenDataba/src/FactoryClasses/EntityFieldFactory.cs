using System;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>Factory class for IEntityField instances</summary>
	public class EntityFieldFactory
	{
		/// <summary>Private CTor, no instantiation possible</summary>
		private EntityFieldFactory() {}


		/// <summary>Creates a new IEntityField object for the entity AssignedDefinedFieldPrototypeEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			// The (int) cast relies on each AssignedDefinedFieldPrototypeFieldIndex member having
			// the same value as the field's position in the provider's registration for this
			// entity. For example, member value 0 must be the first registered field. Inserting or
			// reordering enum members without regenerating the provider returns the wrong field.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("AssignedDefinedFieldPrototypeEntity", (int)fieldIndex);
			// The mapping is requested with the names the field info reports, not the literal used
			// above. Info and mapping therefore always describe the same registered field, even if
			// ContainingObjectName differs from "AssignedDefinedFieldPrototypeEntity".
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity DefinedFieldPrototypeEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(DefinedFieldPrototypeFieldIndex fieldIndex)
		{
			// The integer value of the index is the lookup key, so DefinedFieldPrototypeFieldIndex
			// must keep the order the provider registered.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DefinedFieldPrototypeEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity DictionaryEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(DictionaryFieldIndex fieldIndex)
		{
			// Lookup by position: DictionaryFieldIndex member values must match the registered
			// field order for DictionaryEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("DictionaryEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity FileEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(FileFieldIndex fieldIndex)
		{
			// Lookup by position: FileFieldIndex values must match the registered field order for
			// FileEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FileEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity FileRequestEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(FileRequestFieldIndex fieldIndex)
		{
			// Lookup by position: FileRequestFieldIndex values must match the registered order for
			// FileRequestEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FileRequestEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity ItemEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(ItemFieldIndex fieldIndex)
		{
			// Lookup by position: ItemFieldIndex values must match the registered order for
			// ItemEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ItemEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity MetaDataEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(MetaDataFieldIndex fieldIndex)
		{
			// Lookup by position: MetaDataFieldIndex values must match the registered order for
			// MetaDataEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity MetaDataInMetaDocumentEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			// Lookup by position: MetaDataInMetaDocumentFieldIndex values must match the
			// registered order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataInMetaDocumentEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity MetaDataItemEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(MetaDataItemFieldIndex fieldIndex)
		{
			// Lookup by position: MetaDataItemFieldIndex values must match the registered order
			// for MetaDataItemEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDataItemEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity MetaDocumentEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(MetaDocumentFieldIndex fieldIndex)
		{
			// Lookup by position: MetaDocumentFieldIndex values must match the registered order
			// for MetaDocumentEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MetaDocumentEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity NotificationTemplatesEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(NotificationTemplatesFieldIndex fieldIndex)
		{
			// Lookup by position: NotificationTemplatesFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("NotificationTemplatesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity PublicationPlaceSequentialsEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(PublicationPlaceSequentialsFieldIndex fieldIndex)
		{
			// Lookup by position: PublicationPlaceSequentialsFieldIndex values must match the
			// registered order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("PublicationPlaceSequentialsEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity RelationEdgeEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(RelationEdgeFieldIndex fieldIndex)
		{
			// Lookup by position: RelationEdgeFieldIndex values must match the registered order
			// for RelationEdgeEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationEdgeEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity RelationEdgePrototypeEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			// Lookup by position: RelationEdgePrototypeFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationEdgePrototypeEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity RelationPrototypeEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(RelationPrototypeFieldIndex fieldIndex)
		{
			// Lookup by position: RelationPrototypeFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RelationPrototypeEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity ResourceEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(ResourceFieldIndex fieldIndex)
		{
			// Lookup by position: ResourceFieldIndex values must match the registered order for
			// ResourceEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourceEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity ResourcesInRolesEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(ResourcesInRolesFieldIndex fieldIndex)
		{
			// Lookup by position: ResourcesInRolesFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourcesInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity ResourcesInTasksEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(ResourcesInTasksFieldIndex fieldIndex)
		{
			// Lookup by position: ResourcesInTasksFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourcesInTasksEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity RoleEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(RoleFieldIndex fieldIndex)
		{
			// Lookup by position: RoleFieldIndex values must match the registered order for
			// RoleEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RoleEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity SequentialEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(SequentialFieldIndex fieldIndex)
		{
			// Lookup by position: SequentialFieldIndex values must match the registered order for
			// SequentialEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SequentialEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity StrongPasswordsPolicyEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(StrongPasswordsPolicyFieldIndex fieldIndex)
		{
			// Lookup by position: StrongPasswordsPolicyFieldIndex values must match the registered
			// order for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("StrongPasswordsPolicyEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity TablesEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(TablesFieldIndex fieldIndex)
		{
			// Lookup by position: TablesFieldIndex values must match the registered order for
			// TablesEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TablesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity TaskEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(TaskFieldIndex fieldIndex)
		{
			// Lookup by position: TaskFieldIndex values must match the registered order for
			// TaskEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TaskEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity TasksInRolesEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(TasksInRolesFieldIndex fieldIndex)
		{
			// Lookup by position: TasksInRolesFieldIndex values must match the registered order
			// for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TasksInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity TestTableEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(TestTableFieldIndex fieldIndex)
		{
			// Lookup by position: TestTableFieldIndex values must match the registered order for
			// TestTableEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TestTableEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity TokenEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(TokenFieldIndex fieldIndex)
		{
			// Lookup by position: TokenFieldIndex values must match the registered order for
			// TokenEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TokenEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity UserEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(UserFieldIndex fieldIndex)
		{
			// Lookup by position: UserFieldIndex values must match the registered order for
			// UserEntity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity UsersInRolesEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(UsersInRolesFieldIndex fieldIndex)
		{
			// Lookup by position: UsersInRolesFieldIndex values must match the registered order
			// for this entity.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UsersInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Creates a new IEntityField object for the entity VersionEntity and the field indicated by the fieldIndex value</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(VersionFieldIndex fieldIndex)
		{
			// Lookup by position: VersionFieldIndex values must match the registered order for
			// VersionEntity. As with the other entities, the mapping on the next line follows the
			// field info's own names, so only the enum order matters here.
			IFieldInfo fieldInfo = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("VersionEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>Return the IEntityField object for the GetdateTypedView's field indicated by the fieldIndex parameter.</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(GetdateFieldIndex fieldIndex)
		{
			// Unlike the entity overloads, the mapping here is looked up by the view name and the
			// enum member's name from ToString(). Each GetdateFieldIndex member must therefore be
			// spelled exactly like the field registered for the view. Renaming a member silently
			// changes which mapping is requested, even though the (int) lookup still finds the
			// same field info.
			return new EntityField(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("GetdateTypedView", (int)fieldIndex), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("GetdateTypedView", fieldIndex.ToString()));
		}

		/// <summary>Return the IEntityField object for the UserToResourceViaRoleAccessTypedView's field indicated by the fieldIndex parameter.</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(UserToResourceViaRoleAccessFieldIndex fieldIndex)
		{
			// The field info is found by the member's integer value and the mapping by the
			// member's name. A member whose position and name point at different fields would pair
			// one field's info with another field's column.
			return new EntityField(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToResourceViaRoleAccessTypedView", (int)fieldIndex), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToResourceViaRoleAccessTypedView", fieldIndex.ToString()));
		}

		/// <summary>Return the IEntityField object for the UserToResourceViaTaskAccessTypedView's field indicated by the fieldIndex parameter.</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(UserToResourceViaTaskAccessFieldIndex fieldIndex)
		{
			// ToString() on the enum yields the member name, so reordering members changes only
			// the (int) lookup and renaming changes only the mapping lookup. Both must stay in
			// step with the registered fields of UserToResourceViaTaskAccessTypedView.
			return new EntityField(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToResourceViaTaskAccessTypedView", (int)fieldIndex), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToResourceViaTaskAccessTypedView", fieldIndex.ToString()));
		}

		/// <summary>Return the IEntityField object for the UserToTaskAccessTypedView's field indicated by the fieldIndex parameter.</summary>
		/// <param name="fieldIndex">Index of the field for which to create the IEntityField object</param>
		public static IEntityField Create(UserToTaskAccessFieldIndex fieldIndex)
		{
			// The view name is written out twice on this line. Both copies must match the name the
			// two providers registered, or the info and the mapping come from different objects.
			return new EntityField(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToTaskAccessTypedView", (int)fieldIndex), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToTaskAccessTypedView", fieldIndex.ToString()));
		}

		/// <summary>Creates a new IEntityField object for the entity and field indicated.</summary>
		/// <param name="objectName">Name of the object for which to create the IEntityField object</param>
		/// <param name="fieldName">Name of the field for which to create the IEntityField object</param>
		public static IEntityField Create(string objectName, string fieldName)
		{
			// Both lookups take the caller's strings as given. objectName must be the registered
			// name, such as "UserEntity" or "UserToTaskAccessTypedView", not the table name.
			// fieldName is the field's name, not an index.
			return new EntityField(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
