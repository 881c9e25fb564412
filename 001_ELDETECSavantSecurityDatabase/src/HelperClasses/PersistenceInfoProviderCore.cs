/*
 * Builds the mapping table the ORM uses to turn entity and typed-view fields into SQL Server
 * table, view and column references. The constructor runs Init, which sizes the provider for
 * sixteen elements and then calls one Init method per element. Each of those methods registers its
 * element against a catalog, the dbo schema and a table or view name, then adds one mapping per
 * field. A field mapping pairs the field with its column and records its nullability, SqlDbType,
 * length, scale, precision, identity handling and .NET type, plus the slot given by the element's
 * FieldIndex enum. Element names and field counts here must agree with the generated entity, field
 * and index classes that use the same names.
 */
using System;
using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

using ELDETEC.Savant.Security.Database.TypedViewClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// Actual implementation of the PersistenceInfoProvider, used by the singleton wrapper.
	/// </summary>
	internal class PersistenceInfoProviderCore : PersistenceInfoProviderBase
	{
		/// <summary> CTor </summary>
		internal PersistenceInfoProviderCore()
		{
			// Init runs inside the constructor, so every mapping is in place before the instance
			// can be handed to any caller; no mapping is added lazily later.
			Init();
		}
		
		/// <summary> Inits this instance, should only be called once.</summary>
		private void Init()
		{
			// The 16 passed here equals the number of Init calls below: twelve entities and four
			// typed views. Adding or removing an element means changing this count as well.
			this.InitClass(16);
			InitResourceEntityMappings();
			InitResourcesInRolesEntityMappings();
			InitResourcesInTasksEntityMappings();
			InitRoleEntityMappings();
			InitStrongPasswordsPolicyEntityMappings();
			InitTaskEntityMappings();
			InitTasksInRolesEntityMappings();
			InitTestTableEntityMappings();
			InitTokenEntityMappings();
			InitUserEntityMappings();
			InitUsersInRolesEntityMappings();
			InitVersionEntityMappings();
			// The last four calls register typed views, which are mapped the same way as tables:
			// catalog, schema, view name and field count.
			InitGetdateTypedViewMappings();
			InitUserToResourceViaRoleAccessTypedViewMappings();
			InitUserToResourceViaTaskAccessTypedViewMappings();
			InitUserToTaskAccessTypedViewMappings();
		}

		/// <summary> Inits EntityMappings for the ResourceEntity entity.</summary>
		private void InitResourceEntityMappings()
		{
			// The arguments are the element name used by the entity classes, the catalog name, the
			// schema, the table name and the field count; the 7 matches the seven field mappings
			// that follow.
			this.AddElementMapping("ResourceEntity", "ELDETEC.SOLLALOR20", @"dbo", "Resource", 7);
			// The positional arguments after the field and column names are: nullable flag,
			// SqlDbType, max length, scale, precision, identity flag, sequence name, type
			// converter, .NET type and field index. ID is the only non-nullable Resource column,
			// and it is not marked as identity, so the ORM does not treat its Guid as
			// database-generated.
			this.AddElementFieldMapping("ResourceEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourceFieldIndex.ID);
			// For NVarChar the length of 1024 counts characters; precision stays 0 because
			// precision only applies to numeric columns.
			this.AddElementFieldMapping("ResourceEntity", "Type", "Type", true, (int)SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), (int)ResourceFieldIndex.Type);
			this.AddElementFieldMapping("ResourceEntity", "PrimaryID", "PrimaryID", true, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourceFieldIndex.PrimaryID);
			this.AddElementFieldMapping("ResourceEntity", "SecondaryID", "SecondaryID", true, (int)SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), (int)ResourceFieldIndex.SecondaryID);
			this.AddElementFieldMapping("ResourceEntity", "TertiaryID", "TertiaryID", true, (int)SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), (int)ResourceFieldIndex.TertiaryID);
			// Int columns carry precision 10, the number of decimal digits in a 32-bit integer,
			// with length 0.
			this.AddElementFieldMapping("ResourceEntity", "State", "State", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)ResourceFieldIndex.State);
			this.AddElementFieldMapping("ResourceEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 1024, 0, 0, false, "", null, typeof(System.String), (int)ResourceFieldIndex.Description);
		}
		
		/// <summary> Inits EntityMappings for the ResourcesInRolesEntity entity.</summary>
		private void InitResourcesInRolesEntityMappings()
		{
			// Four fields: two Guid key columns and two nullable Int columns.
			this.AddElementMapping("ResourcesInRolesEntity", "ELDETEC.SOLLALOR20", @"dbo", "ResourcesInRoles", 4);
			// RoleID and ResourceID are both non-nullable; together they link one role to one
			// resource.
			this.AddElementFieldMapping("ResourcesInRolesEntity", "RoleID", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourcesInRolesFieldIndex.RoleID);
			this.AddElementFieldMapping("ResourcesInRolesEntity", "ResourceID", "ResourceID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourcesInRolesFieldIndex.ResourceID);
			// AllowType and DenyType are nullable, so code reading them must handle a missing
			// value instead of assuming 0.
			this.AddElementFieldMapping("ResourcesInRolesEntity", "AllowType", "AllowType", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)ResourcesInRolesFieldIndex.AllowType);
			this.AddElementFieldMapping("ResourcesInRolesEntity", "DenyType", "DenyType", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)ResourcesInRolesFieldIndex.DenyType);
		}
		
		/// <summary> Inits EntityMappings for the ResourcesInTasksEntity entity.</summary>
		private void InitResourcesInTasksEntityMappings()
		{
			// Only two fields, both non-nullable Guids, linking a task to a resource with no other
			// data.
			this.AddElementMapping("ResourcesInTasksEntity", "ELDETEC.SOLLALOR20", @"dbo", "ResourcesInTasks", 2);
			this.AddElementFieldMapping("ResourcesInTasksEntity", "TaskID", "TaskID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourcesInTasksFieldIndex.TaskID);
			this.AddElementFieldMapping("ResourcesInTasksEntity", "ResourceID", "ResourceID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)ResourcesInTasksFieldIndex.ResourceID);
		}
		
		/// <summary> Inits EntityMappings for the RoleEntity entity.</summary>
		private void InitRoleEntityMappings()
		{
			this.AddElementMapping("RoleEntity", "ELDETEC.SOLLALOR20", @"dbo", "Role", 3);
			this.AddElementFieldMapping("RoleEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)RoleFieldIndex.ID);
			this.AddElementFieldMapping("RoleEntity", "Name", "Name", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)RoleFieldIndex.Name);
			// The length 2147483647 is int.MaxValue, the value used for NVarChar(max) columns, in
			// contrast to the 256-character Name.
			this.AddElementFieldMapping("RoleEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 2147483647, 0, 0, false, "", null, typeof(System.String), (int)RoleFieldIndex.Description);
		}
		
		/// <summary> Inits EntityMappings for the StrongPasswordsPolicyEntity entity.</summary>
		private void InitStrongPasswordsPolicyEntityMappings()
		{
			this.AddElementMapping("StrongPasswordsPolicyEntity", "ELDETEC.SOLLALOR20", @"dbo", "StrongPasswordsPolicy", 3);
			// This ID is an Int rather than a Guid, with precision 10 and the identity flag false,
			// so unlike the Version ID it is not fetched through SCOPE_IDENTITY().
			this.AddElementFieldMapping("StrongPasswordsPolicyEntity", "ID", "ID", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)StrongPasswordsPolicyFieldIndex.ID);
			this.AddElementFieldMapping("StrongPasswordsPolicyEntity", "PreviousForceStrongPasswordsValue", "PreviousForceStrongPasswordsValue", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue);
			// All three StrongPasswordsPolicy columns are non-nullable, including this DateTime.
			this.AddElementFieldMapping("StrongPasswordsPolicyEntity", "ForceStrongPasswordsModificationDate", "ForceStrongPasswordsModificationDate", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate);
		}
		
		/// <summary> Inits EntityMappings for the TaskEntity entity.</summary>
		private void InitTaskEntityMappings()
		{
			// Same shape as RoleEntity: a Guid ID, a 256-character Name and an NVarChar(max)
			// Description.
			this.AddElementMapping("TaskEntity", "ELDETEC.SOLLALOR20", @"dbo", "Task", 3);
			this.AddElementFieldMapping("TaskEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TaskFieldIndex.ID);
			this.AddElementFieldMapping("TaskEntity", "Name", "Name", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)TaskFieldIndex.Name);
			this.AddElementFieldMapping("TaskEntity", "Description", "Description", true, (int)SqlDbType.NVarChar, 2147483647, 0, 0, false, "", null, typeof(System.String), (int)TaskFieldIndex.Description);
		}
		
		/// <summary> Inits EntityMappings for the TasksInRolesEntity entity.</summary>
		private void InitTasksInRolesEntityMappings()
		{
			// Same four-column shape as ResourcesInRoles, with TaskID in place of ResourceID.
			this.AddElementMapping("TasksInRolesEntity", "ELDETEC.SOLLALOR20", @"dbo", "TasksInRoles", 4);
			this.AddElementFieldMapping("TasksInRolesEntity", "RoleID", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TasksInRolesFieldIndex.RoleID);
			this.AddElementFieldMapping("TasksInRolesEntity", "TaskID", "TaskID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TasksInRolesFieldIndex.TaskID);
			this.AddElementFieldMapping("TasksInRolesEntity", "AllowType", "AllowType", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)TasksInRolesFieldIndex.AllowType);
			this.AddElementFieldMapping("TasksInRolesEntity", "DenyType", "DenyType", true, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)TasksInRolesFieldIndex.DenyType);
		}
		
		/// <summary> Inits EntityMappings for the TestTableEntity entity.</summary>
		private void InitTestTableEntityMappings()
		{
			this.AddElementMapping("TestTableEntity", "ELDETEC.SOLLALOR20", @"dbo", "TestTable", 4);
			// Unlike the ID columns of the other entities, this ID is marked nullable.
			this.AddElementFieldMapping("TestTableEntity", "ID", "ID", true, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TestTableFieldIndex.ID);
			// NChar with length 10 is fixed-width, so shorter stored values come back padded with
			// spaces to 10 characters.
			this.AddElementFieldMapping("TestTableEntity", "TestField1", "TestField1", true, (int)SqlDbType.NChar, 10, 0, 0, false, "", null, typeof(System.String), (int)TestTableFieldIndex.TestField1);
			this.AddElementFieldMapping("TestTableEntity", "TestField2", "TestField2", true, (int)SqlDbType.NChar, 10, 0, 0, false, "", null, typeof(System.String), (int)TestTableFieldIndex.TestField2);
			this.AddElementFieldMapping("TestTableEntity", "TestField3", "TestField3", true, (int)SqlDbType.NChar, 10, 0, 0, false, "", null, typeof(System.String), (int)TestTableFieldIndex.TestField3);
		}
		
		/// <summary> Inits EntityMappings for the TokenEntity entity.</summary>
		private void InitTokenEntityMappings()
		{
			// Four fields: non-nullable Guid ID and UserID, a required StartDate and an optional
			// EndDate.
			this.AddElementMapping("TokenEntity", "ELDETEC.SOLLALOR20", @"dbo", "Token", 4);
			this.AddElementFieldMapping("TokenEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TokenFieldIndex.ID);
			this.AddElementFieldMapping("TokenEntity", "StartDate", "StartDate", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)TokenFieldIndex.StartDate);
			// EndDate is the only nullable Token column, so a row without an end date comes back
			// with null here instead of a DateTime value.
			this.AddElementFieldMapping("TokenEntity", "EndDate", "EndDate", true, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)TokenFieldIndex.EndDate);
			this.AddElementFieldMapping("TokenEntity", "UserID", "UserID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)TokenFieldIndex.UserID);
		}
		
		/// <summary> Inits EntityMappings for the UserEntity entity.</summary>
		private void InitUserEntityMappings()
		{
			// Twelve fields, matching the twelve mappings below.
			this.AddElementMapping("UserEntity", "ELDETEC.SOLLALOR20", @"dbo", "User", 12);
			this.AddElementFieldMapping("UserEntity", "ID", "ID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)UserFieldIndex.ID);
			this.AddElementFieldMapping("UserEntity", "Login", "Login", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)UserFieldIndex.Login);
			this.AddElementFieldMapping("UserEntity", "FirstName", "FirstName", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)UserFieldIndex.FirstName);
			this.AddElementFieldMapping("UserEntity", "LastName", "LastName", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)UserFieldIndex.LastName);
			this.AddElementFieldMapping("UserEntity", "Email", "Email", true, (int)SqlDbType.NVarChar, 256, 0, 0, false, "", null, typeof(System.String), (int)UserFieldIndex.Email);
			// IsActive, IsAnonymous, ShouldChangePassword and ResetPassword are non-nullable Int
			// columns typed as Int32, not Boolean, so callers compare numeric values.
			this.AddElementFieldMapping("UserEntity", "IsActive", "IsActive", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)UserFieldIndex.IsActive);
			this.AddElementFieldMapping("UserEntity", "IsAnonymous", "IsAnonymous", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)UserFieldIndex.IsAnonymous);
			// PasswordModificationDate is nullable, so a user row can exist without it.
			this.AddElementFieldMapping("UserEntity", "PasswordModificationDate", "PasswordModificationDate", true, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)UserFieldIndex.PasswordModificationDate);
			this.AddElementFieldMapping("UserEntity", "ShouldChangePassword", "ShouldChangePassword", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)UserFieldIndex.ShouldChangePassword);
			// Salt allows at most 4 bytes and HashedPassword at most 64; both map to byte arrays
			// and are nullable, and longer values do not fit the declared column sizes.
			this.AddElementFieldMapping("UserEntity", "Salt", "Salt", true, (int)SqlDbType.VarBinary, 4, 0, 0, false, "", null, typeof(System.Byte[]), (int)UserFieldIndex.Salt);
			this.AddElementFieldMapping("UserEntity", "HashedPassword", "HashedPassword", true, (int)SqlDbType.VarBinary, 64, 0, 0, false, "", null, typeof(System.Byte[]), (int)UserFieldIndex.HashedPassword);
			this.AddElementFieldMapping("UserEntity", "ResetPassword", "ResetPassword", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)UserFieldIndex.ResetPassword);
		}
		
		/// <summary> Inits EntityMappings for the UsersInRolesEntity entity.</summary>
		private void InitUsersInRolesEntityMappings()
		{
			// Four fields: the two Guid keys, a required AssignationDate and an optional
			// ExpirationDate.
			this.AddElementMapping("UsersInRolesEntity", "ELDETEC.SOLLALOR20", @"dbo", "UsersInRoles", 4);
			this.AddElementFieldMapping("UsersInRolesEntity", "RoleID", "RoleID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)UsersInRolesFieldIndex.RoleID);
			this.AddElementFieldMapping("UsersInRolesEntity", "UserID", "UserID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), (int)UsersInRolesFieldIndex.UserID);
			this.AddElementFieldMapping("UsersInRolesEntity", "AssignationDate", "AssignationDate", false, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)UsersInRolesFieldIndex.AssignationDate);
			// A null ExpirationDate leaves the stored role assignment without an end date.
			this.AddElementFieldMapping("UsersInRolesEntity", "ExpirationDate", "ExpirationDate", true, (int)SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)UsersInRolesFieldIndex.ExpirationDate);
		}
		
		/// <summary> Inits EntityMappings for the VersionEntity entity.</summary>
		private void InitVersionEntityMappings()
		{
			// Six fields for the Version table, all non-nullable.
			this.AddElementMapping("VersionEntity", "ELDETEC.SOLLALOR20", @"dbo", "Version", 6);
			// This is the only identity column in this provider: the true flag marks it as
			// database-generated, and SCOPE_IDENTITY() names how the new value is fetched after an
			// insert.
			this.AddElementFieldMapping("VersionEntity", "ID", "ID", false, (int)SqlDbType.Int, 0, 0, 10, true, "SCOPE_IDENTITY()", null, typeof(System.Int32), (int)VersionFieldIndex.ID);
			this.AddElementFieldMapping("VersionEntity", "Major", "Major", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)VersionFieldIndex.Major);
			this.AddElementFieldMapping("VersionEntity", "Minor", "Minor", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)VersionFieldIndex.Minor);
			this.AddElementFieldMapping("VersionEntity", "Patch", "Patch", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)VersionFieldIndex.Patch);
			this.AddElementFieldMapping("VersionEntity", "Build", "Build", false, (int)SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), (int)VersionFieldIndex.Build);
			// SqlDbType.Date stores no time of day, yet the field is exposed as DateTime, so
			// values read back have a midnight time part.
			this.AddElementFieldMapping("VersionEntity", "InstallationDate", "InstallationDate", false, (int)SqlDbType.Date, 0, 0, 0, false, "", null, typeof(System.DateTime), (int)VersionFieldIndex.InstallationDate);
		}
		
		/// <summary> Inits MemberEntityMappings for the GetdateTypedView typed view.</summary>
		private void InitGetdateTypedViewMappings()
		{
			// A one-column view; its single field maps to the view's Date column.
			this.AddElementMapping("GetdateTypedView", "ELDETEC.SOLLALOR20", @"dbo", "Getdate", 1);
			// Typed-view fields pass string.Empty as the sequence name, which is the same value as
			// the "" used by the entity mappings above.
			this.AddElementFieldMapping("GetdateTypedView", "Date", "Date", false, (int)SqlDbType.DateTime, 0, 0, 0, false, string.Empty, null, typeof(System.DateTime), (int)GetdateFieldIndex.Date);
		}
		
		/// <summary> Inits MemberEntityMappings for the UserToResourceViaRoleAccessTypedView typed view.</summary>
		private void InitUserToResourceViaRoleAccessTypedViewMappings()
		{
			// Eight fields. Like every typed-view column in this file, each is mapped with the
			// nullable flag set to false.
			this.AddElementMapping("UserToResourceViaRoleAccessTypedView", "ELDETEC.SOLLALOR20", @"dbo", "UserToResourceViaRoleAccess", 8);
			// The first two strings name the view field and the view column; the column name must
			// match the view definition exactly as spelled.
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, string.Empty, null, typeof(System.Guid), (int)UserToResourceViaRoleAccessFieldIndex.UserToken);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaRoleAccessFieldIndex.AllowType);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaRoleAccessFieldIndex.DenyType);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceType", "ResourceType", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaRoleAccessFieldIndex.ResourceType);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourcePrimaryID", "ResourcePrimaryID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, string.Empty, null, typeof(System.Guid), (int)UserToResourceViaRoleAccessFieldIndex.ResourcePrimaryID);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceSecondaryID", "ResourceSecondaryID", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaRoleAccessFieldIndex.ResourceSecondaryID);
			// This column is mapped under the name spelled here, which differs from the TertiaryID
			// column name of the Resource table.
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceTeritaryID", "ResourceTeritaryID", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaRoleAccessFieldIndex.ResourceTeritaryID);
			this.AddElementFieldMapping("UserToResourceViaRoleAccessTypedView", "ResourceState", "ResourceState", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaRoleAccessFieldIndex.ResourceState);
		}
		
		/// <summary> Inits MemberEntityMappings for the UserToResourceViaTaskAccessTypedView typed view.</summary>
		private void InitUserToResourceViaTaskAccessTypedViewMappings()
		{
			// Nine fields: the same eight columns as the role-based view plus TaskName.
			this.AddElementMapping("UserToResourceViaTaskAccessTypedView", "ELDETEC.SOLLALOR20", @"dbo", "UserToResourceViaTaskAccess", 9);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, string.Empty, null, typeof(System.Guid), (int)UserToResourceViaTaskAccessFieldIndex.UserToken);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "TaskName", "TaskName", false, (int)SqlDbType.NVarChar, 256, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaTaskAccessFieldIndex.TaskName);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaTaskAccessFieldIndex.AllowType);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaTaskAccessFieldIndex.DenyType);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceType", "ResourceType", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaTaskAccessFieldIndex.ResourceType);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourcePrimaryID", "ResourcePrimaryID", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, string.Empty, null, typeof(System.Guid), (int)UserToResourceViaTaskAccessFieldIndex.ResourcePrimaryID);
			// These calls run in a different order than in the role-based view; the FieldIndex
			// value passed last sets each field's slot, not the position of the call.
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceTeritaryID", "ResourceTeritaryID", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaTaskAccessFieldIndex.ResourceTeritaryID);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceState", "ResourceState", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToResourceViaTaskAccessFieldIndex.ResourceState);
			this.AddElementFieldMapping("UserToResourceViaTaskAccessTypedView", "ResourceSecondaryID", "ResourceSecondaryID", false, (int)SqlDbType.NVarChar, 1024, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToResourceViaTaskAccessFieldIndex.ResourceSecondaryID);
		}
		
		/// <summary> Inits MemberEntityMappings for the UserToTaskAccessTypedView typed view.</summary>
		private void InitUserToTaskAccessTypedViewMappings()
		{
			// Four fields: TaskName, UserToken and the AllowType and DenyType pair.
			this.AddElementMapping("UserToTaskAccessTypedView", "ELDETEC.SOLLALOR20", @"dbo", "UserToTaskAccess", 4);
			// TaskName uses length 256, the same length as the Name column of TaskEntity.
			this.AddElementFieldMapping("UserToTaskAccessTypedView", "TaskName", "TaskName", false, (int)SqlDbType.NVarChar, 256, 0, 0, false, string.Empty, null, typeof(System.String), (int)UserToTaskAccessFieldIndex.TaskName);
			this.AddElementFieldMapping("UserToTaskAccessTypedView", "UserToken", "UserToken", false, (int)SqlDbType.UniqueIdentifier, 0, 0, 0, false, string.Empty, null, typeof(System.Guid), (int)UserToTaskAccessFieldIndex.UserToken);
			this.AddElementFieldMapping("UserToTaskAccessTypedView", "AllowType", "AllowType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToTaskAccessFieldIndex.AllowType);
			this.AddElementFieldMapping("UserToTaskAccessTypedView", "DenyType", "DenyType", false, (int)SqlDbType.Int, 0, 0, 10, false, string.Empty, null, typeof(System.Int32), (int)UserToTaskAccessFieldIndex.DenyType);
		}
	}
}
