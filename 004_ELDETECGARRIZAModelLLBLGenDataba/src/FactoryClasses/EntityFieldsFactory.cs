/*
 * Builds the field-set objects that describe the columns of entities and typed views. Entity field
 * sets are not assembled here: CreateEntityFieldsObject and CreateFields fetch provider singletons
 * and pass a fixed entity name string to the field-info provider, which returns the structure
 * registered under that name. Typed-view field sets are assembled locally instead:
 * CreateTypedViewEntityFieldsObject sends each view to its own private builder, and each builder
 * allocates an EntityFields of fixed size and fills every slot with a field from
 * EntityFieldFactory. The class holds no state of its own, and its private constructor prevents
 * instances, so all use goes through the static methods.
 */
using System;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;




namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>Factory to create IEntityFields objects.</summary>
	public class EntityFieldsFactory
	{
		/// <summary>CTor</summary>
		private EntityFieldsFactory()
		{
		}


		/// <summary>Creates a new IEntityFields object which has the structure for an entity of the specified type.</summary>
		/// <param name="relatedEntityType">Type of the entity to create the IEntityFields object for. Type must be a 'leaf' type.</param>
		/// <returns>A ready to use IEntityFields instance which has the structure of the entity type passed, or nothing if type was unknown.</returns>
		public static IEntityFields CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// Stays null when relatedEntityType matches no case below, because the switch has no
			// default; callers must check for null rather than expect an exception.
			IEntityFields toReturn = null;
			// All three providers are fetched before the switch, even for an unknown type; only
			// this method uses the inheritance provider, since CreateFields below does without it.
			IInheritanceInfoProvider inheritanceInfoProvider = InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();

			// Each case differs only in the string key handed to GetEntityFields; for example,
			// EntityType.TokenEntity yields the structure registered as "TokenEntity". A new enum
			// member without a case here falls through and yields null, and each string is the
			// lookup key, so it must spell the name exactly as the provider knows it.
			switch(relatedEntityType)
			{
				case EntityType.AssignedDefinedFieldPrototypeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "AssignedDefinedFieldPrototypeEntity");
					break;
				case EntityType.DefinedFieldPrototypeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "DefinedFieldPrototypeEntity");
					break;
				case EntityType.DictionaryEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "DictionaryEntity");
					break;
				case EntityType.FileEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "FileEntity");
					break;
				case EntityType.FileRequestEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "FileRequestEntity");
					break;
				case EntityType.ItemEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "ItemEntity");
					break;
				case EntityType.MetaDataEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "MetaDataEntity");
					break;
				case EntityType.MetaDataInMetaDocumentEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "MetaDataInMetaDocumentEntity");
					break;
				case EntityType.MetaDataItemEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "MetaDataItemEntity");
					break;
				case EntityType.MetaDocumentEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "MetaDocumentEntity");
					break;
				case EntityType.NotificationTemplatesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "NotificationTemplatesEntity");
					break;
				case EntityType.PublicationPlaceSequentialsEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "PublicationPlaceSequentialsEntity");
					break;
				case EntityType.RelationEdgeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "RelationEdgeEntity");
					break;
				case EntityType.RelationEdgePrototypeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "RelationEdgePrototypeEntity");
					break;
				case EntityType.RelationPrototypeEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "RelationPrototypeEntity");
					break;
				case EntityType.ResourceEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "ResourceEntity");
					break;
				case EntityType.ResourcesInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "ResourcesInRolesEntity");
					break;
				case EntityType.ResourcesInTasksEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "ResourcesInTasksEntity");
					break;
				case EntityType.RoleEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "RoleEntity");
					break;
				case EntityType.SequentialEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "SequentialEntity");
					break;
				case EntityType.StrongPasswordsPolicyEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "StrongPasswordsPolicyEntity");
					break;
				case EntityType.TablesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "TablesEntity");
					break;
				case EntityType.TaskEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "TaskEntity");
					break;
				case EntityType.TasksInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "TasksInRolesEntity");
					break;
				case EntityType.TestTableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "TestTableEntity");
					break;
				case EntityType.TokenEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "TokenEntity");
					break;
				case EntityType.UserEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "UserEntity");
					break;
				case EntityType.UsersInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "UsersInRolesEntity");
					break;
				case EntityType.VersionEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfoProvider, persistenceInfoProvider, "VersionEntity");
					break;
			}
			return toReturn;
		}

		/// <summary>Creates the fields collection which matches with the elements passed in the enumvalue array.</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <returns>EntityFields object</returns>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			// Unlike CreateEntityFieldsObject, no inheritance provider is fetched, because the
			// array variant takes only the entity name and the persistence provider.
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();

			// Returns a plain array of field cores rather than an IEntityFields collection;
			// entityName is passed through without any check here, so it must be a name the
			// provider knows, such as "UserEntity".
			return fieldInfoProvider.GetEntityFieldsArray(entityName, persistenceInfoProvider);
		}



		/// <summary>Creates a new IEntityFields object which has the structure for an typedview of the specified type.</summary>
		/// <param name="relatedTypedViewType">Type of the typedview to create the IEntityFields object for. Type must be a 'leaf' type.</param>
		/// <returns>A ready to use IEntityFields instance which has the structure of the typedview type passed, or nothing if type was unknown.</returns>
		public static IEntityFields CreateTypedViewEntityFieldsObject(TypedViewType relatedTypedViewType)
		{
			// Null is returned for any TypedViewType with no case below; unlike entities, each
			// view goes to its own builder method instead of a provider lookup by name.
			IEntityFields toReturn = null;

			switch(relatedTypedViewType)
			{
				case TypedViewType.GetdateTypedView:
					toReturn = CreateGetdateTypedViewEntityFields();
					break;
				case TypedViewType.UserToResourceViaRoleAccessTypedView:
					toReturn = CreateUserToResourceViaRoleAccessTypedViewEntityFields();
					break;
				case TypedViewType.UserToResourceViaTaskAccessTypedView:
					toReturn = CreateUserToResourceViaTaskAccessTypedViewEntityFields();
					break;
				case TypedViewType.UserToTaskAccessTypedView:
					toReturn = CreateUserToTaskAccessTypedViewEntityFields();
					break;
			}
			return toReturn;
		}

		/// <summary> Creates a new EntityFields object for the typedview: GetdateTypedView</summary>
		private static IEntityFields CreateGetdateTypedViewEntityFields()
		{
			// The size of 1 matches the single loop pass, and the field-index map comes from the
			// provider under the view's name, so the allocated count, the loop bound and the
			// members of GetdateFieldIndex must all agree.
			IEntityFields toReturn = new EntityFields(1, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("GetdateTypedView"));
			// Casting i to the field-index enum relies on its members being numbered in sequence
			// from 0; with a bound of 1, only member 0 is created.
			for(int i = 0; i < 1; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((GetdateFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary> Creates a new EntityFields object for the typedview: UserToResourceViaRoleAccessTypedView</summary>
		private static IEntityFields CreateUserToResourceViaRoleAccessTypedViewEntityFields()
		{
			// Eight slots, filled by the loop below for indexes 0 through 7. If a column is added
			// to UserToResourceViaRoleAccessFieldIndex, both this 8 and the loop bound must rise
			// together, or the extra member is never created.
			IEntityFields toReturn = new EntityFields(8, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToResourceViaRoleAccessTypedView"));
			for(int i = 0; i < 8; i++)
			{
				// Slot i receives the field whose enum value is i, so slot order follows the
				// enum's numbering.
				toReturn[i] = EntityFieldFactory.Create((UserToResourceViaRoleAccessFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary> Creates a new EntityFields object for the typedview: UserToResourceViaTaskAccessTypedView</summary>
		private static IEntityFields CreateUserToResourceViaTaskAccessTypedViewEntityFields()
		{
			// Nine slots for UserToResourceViaTaskAccessFieldIndex values 0 through 8, one more
			// than the role-based view; the size and the loop bound must match.
			IEntityFields toReturn = new EntityFields(9, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToResourceViaTaskAccessTypedView"));
			for(int i = 0; i < 9; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((UserToResourceViaTaskAccessFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary> Creates a new EntityFields object for the typedview: UserToTaskAccessTypedView</summary>
		private static IEntityFields CreateUserToTaskAccessTypedViewEntityFields()
		{
			// Four slots, for indexes 0 through 3 of UserToTaskAccessFieldIndex, following the
			// same rule that the size equals the loop bound.
			IEntityFields toReturn = new EntityFields(4, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToTaskAccessTypedView"));
			for(int i = 0; i < 4; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((UserToTaskAccessFieldIndex)i);
			}
			return toReturn;
		}
	}
}
