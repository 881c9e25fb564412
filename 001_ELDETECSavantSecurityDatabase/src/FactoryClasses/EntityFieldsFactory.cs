using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	/// <summary>
	/// General factory class for creating IEntityFields objects for typed views and entities.
	/// </summary>
	/// <remarks>
	/// <br/><br/><i>Creation date: 9/4/2009 10:51:10 PM</i>
	/// <br/><i>Created by: LLBLGen Pro v2.5 Final Build.</i>
	/// </remarks>
	public class EntityFieldsFactory
	{
		/// <summary>
		/// CTor, made private to prevent instantiation by client code.
		/// </summary>
		private EntityFieldsFactory()
		{
		}

		/// <summary>
		/// Creates an EntityFields Object object instance which contains Entity fields of an entity of the entity type specified
		/// </summary>
		/// <param name="relatedEntityType">Entity type instance.</param>
		/// <returns>filled IEntityFields instance</returns>
		public static IEntityFields CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// Stays null for any EntityType value without a case below, so an unlisted type yields
			// null rather than an exception.
			IEntityFields toReturn = null;
			// Inheritance info is passed along so the provider can include the fields of any
			// supertypes.
			IInheritanceInfoProvider inheritanceInfo = InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();
			switch(relatedEntityType)
			{
				case EntityType.ResourceEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "ResourceEntity");
					break;
				case EntityType.ResourcesInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "ResourcesInRolesEntity");
					break;
				case EntityType.ResourcesInTasksEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "ResourcesInTasksEntity");
					break;
				case EntityType.RoleEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "RoleEntity");
					break;
				case EntityType.StrongPasswordsPolicyEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "StrongPasswordsPolicyEntity");
					break;
				case EntityType.TaskEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "TaskEntity");
					break;
				case EntityType.TasksInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "TasksInRolesEntity");
					break;
				case EntityType.TestTableEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "TestTableEntity");
					break;
				case EntityType.TokenEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "TokenEntity");
					break;
				case EntityType.UserEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "UserEntity");
					break;
				case EntityType.UsersInRolesEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "UsersInRolesEntity");
					break;
				case EntityType.VersionEntity:
					toReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "VersionEntity");
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// Creates a new entity fields object and fills it with fields based on the fields of the entity specified
		/// </summary>
		/// <param name="entityName">Name of the entity to get the fields collection for</param>
		/// <returns>Fully filled entity fields collection</returns>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			IFieldInfoProvider fieldInfoProvider = FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider = PersistenceInfoProviderSingleton.GetInstance();
			// Returns a plain array rather than an IEntityFields object.
			return fieldInfoProvider.GetEntityFieldsArray(entityName, persistenceInfoProvider);
		}

		/// <summary>
		/// Creates an EntityFields object instance which contains TypedView fields of a typed view of the TypedViewType specified
		/// </summary>
		/// <param name="relatedTypedViewType">Typed view type.</param>
		/// <returns>filled IEntityFields instance</returns>
		public static IEntityFields CreateTypedViewEntityFieldsObject(TypedViewType relatedTypedViewType)
		{
			// Stays null when the view type has no case below.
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

		/// <summary>
		/// Creates an EntityFields object instance which has fields of the type: GetdateFieldIndex filled.
		/// </summary>
		/// <returns>new EntityFields object instance related to GetdateFieldIndex.</returns>
		private static IEntityFields CreateGetdateTypedViewEntityFields()
		{
			// create a new EntityFields object.
			IEntityFields toReturn = new EntityFields(1, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("GetdateTypedView"));
			// The loop bound must equal the field count passed to the constructor and the number
			// of GetdateFieldIndex members; here both are 1.
			for(int i = 0; i < 1; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((GetdateFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary>
		/// Creates an EntityFields object instance which has fields of the type: UserToResourceViaRoleAccessFieldIndex filled.
		/// </summary>
		/// <returns>new EntityFields object instance related to UserToResourceViaRoleAccessFieldIndex.</returns>
		private static IEntityFields CreateUserToResourceViaRoleAccessTypedViewEntityFields()
		{
			// create a new EntityFields object.
			IEntityFields toReturn = new EntityFields(8, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToResourceViaRoleAccessTypedView"));
			// The count 8 appears both in the constructor and the loop bound; changing the view's
			// fields means updating both.
			for(int i = 0; i < 8; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((UserToResourceViaRoleAccessFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary>
		/// Creates an EntityFields object instance which has fields of the type: UserToResourceViaTaskAccessFieldIndex filled.
		/// </summary>
		/// <returns>new EntityFields object instance related to UserToResourceViaTaskAccessFieldIndex.</returns>
		private static IEntityFields CreateUserToResourceViaTaskAccessTypedViewEntityFields()
		{
			// create a new EntityFields object.
			IEntityFields toReturn = new EntityFields(9, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToResourceViaTaskAccessTypedView"));
			// The count 9 is repeated in the constructor and loop bound and must match
			// UserToResourceViaTaskAccessFieldIndex.
			for(int i = 0; i < 9; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((UserToResourceViaTaskAccessFieldIndex)i);
			}
			return toReturn;
		}
		/// <summary>
		/// Creates an EntityFields object instance which has fields of the type: UserToTaskAccessFieldIndex filled.
		/// </summary>
		/// <returns>new EntityFields object instance related to UserToTaskAccessFieldIndex.</returns>
		private static IEntityFields CreateUserToTaskAccessTypedViewEntityFields()
		{
			// create a new EntityFields object.
			IEntityFields toReturn = new EntityFields(4, null, FieldInfoProviderSingleton.GetInstance().GetFieldIndexes("UserToTaskAccessTypedView"));
			// The count 4 is repeated in the constructor and loop bound and must match
			// UserToTaskAccessFieldIndex; indexes 0 to 3 are filled in order.
			for(int i = 0; i < 4; i++)
			{
				toReturn[i] = EntityFieldFactory.Create((UserToTaskAccessFieldIndex)i);
			}
			return toReturn;
		}
	}
}
