using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	/// <summary>
	/// General factory class for creating EntityField objects for typed views and entities.
	/// </summary>
	/// <remarks>
	/// <br/><br/><i>Creation date: 9/4/2009 10:51:10 PM</i>
	/// <br/><i>Created by: LLBLGen Pro v2.5 Final Build.</i>
	/// </remarks>
	public class EntityFieldFactory
	{
		/// <summary>
		/// CTor, made private to prevent instantiation by client code.
		/// </summary>
		private EntityFieldFactory()
		{
		}

		/// <summary>
		/// Creates an EntityField object instance of type: ResourceFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to ResourceFieldIndex.</returns>
		public static IEntityField Create(ResourceFieldIndex fieldIndex)
		{
			// The entity name string must match the name the field info provider registered; the
			// int cast relies on the index enum order matching that provider's field order.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourceEntity", (int)fieldIndex);
			// Persistence info is looked up by the containing object and field names taken from
			// the field info, so both providers must agree on those names.
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: ResourcesInRolesFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to ResourcesInRolesFieldIndex.</returns>
		public static IEntityField Create(ResourcesInRolesFieldIndex fieldIndex)
		{
			// Same pattern as the resource field: name string plus positional index.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourcesInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: ResourcesInTasksFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to ResourcesInTasksFieldIndex.</returns>
		public static IEntityField Create(ResourcesInTasksFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("ResourcesInTasksEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: RoleFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to RoleFieldIndex.</returns>
		public static IEntityField Create(RoleFieldIndex fieldIndex)
		{
			// The index value selects a field by position, for example index 0 is the first field
			// registered for RoleEntity.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RoleEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: StrongPasswordsPolicyFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to StrongPasswordsPolicyFieldIndex.</returns>
		public static IEntityField Create(StrongPasswordsPolicyFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("StrongPasswordsPolicyEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: TaskFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to TaskFieldIndex.</returns>
		public static IEntityField Create(TaskFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TaskEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: TasksInRolesFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to TasksInRolesFieldIndex.</returns>
		public static IEntityField Create(TasksInRolesFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TasksInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: TestTableFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to TestTableFieldIndex.</returns>
		public static IEntityField Create(TestTableFieldIndex fieldIndex)
		{
			// Lookups use the literal name "TestTableEntity", which must exist in the providers.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TestTableEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: TokenFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to TokenFieldIndex.</returns>
		public static IEntityField Create(TokenFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("TokenEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: UserFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to UserFieldIndex.</returns>
		public static IEntityField Create(UserFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: UsersInRolesFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to UsersInRolesFieldIndex.</returns>
		public static IEntityField Create(UsersInRolesFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UsersInRolesEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: VersionFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to VersionFieldIndex.</returns>
		public static IEntityField Create(VersionFieldIndex fieldIndex)
		{
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("VersionEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}

		/// <summary>
		/// Creates an EntityField object instance of type: GetdateFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to GetdateFieldIndex.</returns>
		public static IEntityField Create(GetdateFieldIndex fieldIndex)
		{
			// Typed views take the persistence key from the enum member name via ToString, so
			// renaming a GetdateFieldIndex member changes the lookup key.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("GetdateTypedView", (int)fieldIndex),
										PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("GetdateTypedView", fieldIndex.ToString()));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: UserToResourceViaRoleAccessFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to UserToResourceViaRoleAccessFieldIndex.</returns>
		public static IEntityField Create(UserToResourceViaRoleAccessFieldIndex fieldIndex)
		{
			// The enum member name must equal the field name known to the persistence provider for
			// this view.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToResourceViaRoleAccessTypedView", (int)fieldIndex),
										PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToResourceViaRoleAccessTypedView", fieldIndex.ToString()));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: UserToResourceViaTaskAccessFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to UserToResourceViaTaskAccessFieldIndex.</returns>
		public static IEntityField Create(UserToResourceViaTaskAccessFieldIndex fieldIndex)
		{
			// Same rule: member names of UserToResourceViaTaskAccessFieldIndex double as
			// persistence field names.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToResourceViaTaskAccessTypedView", (int)fieldIndex),
										PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToResourceViaTaskAccessTypedView", fieldIndex.ToString()));
		}
		/// <summary>
		/// Creates an EntityField object instance of type: UserToTaskAccessFieldIndex
		/// </summary>
		/// <param name="fieldIndex">Field index value which indicates which field object to create</param>
		/// <returns>new EntityField object instance related to UserToTaskAccessFieldIndex.</returns>
		public static IEntityField Create(UserToTaskAccessFieldIndex fieldIndex)
		{
			// Same rule: member names of UserToTaskAccessFieldIndex double as persistence field
			// names.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("UserToTaskAccessTypedView", (int)fieldIndex),
										PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo("UserToTaskAccessTypedView", fieldIndex.ToString()));
		}


		/// <summary>
		/// Will create a new EntityField which represents a resultset field instead of a persistent field, based on the fieldname and databaseobjectname
		/// specified. Use this method for generating resultset field objects.
		/// </summary>
		/// <param name="objectName">Name of the database object</param>
		/// <param name="fieldName">Name of the field within the database object</param>
		/// <returns>IEntityField instance which represents a resultset field as EntityField object.</returns>
		public static IEntityField Create(string objectName, string fieldName)
		{
			// Both lookups use the caller's names as given; the same pair must be known to both
			// providers.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), 
										PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
