/*
 * Builds, once per process, the column metadata that the LLBLGen runtime reads for twelve entities
 * and four typed views of the security schema, and hands it out through a shared read-only
 * provider. FieldInfoProviderCore's constructor runs Init, which sizes the base store, registers
 * every field of each element through AddElementFieldInfo, and only then asks the base to build
 * the per-element field structures using the inheritance provider. FieldInfoProviderSingleton
 * keeps the one instance in a static readonly field, so every caller of GetInstance shares it.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Singleton implementation of the FieldInfoProviderCore class.</summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>CTor</summary>
		private FieldInfoProviderSingleton()
		{
		}
		
		#region Class Member Definitions
		/// <summary>
		/// Created by the type initializer the first time the class is touched; the runtime runs
		/// that initializer once and makes other threads wait for it, so no lock is needed and the
		/// instance is never replaced.
		/// </summary>
		private static readonly IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();
		#endregion

		
		/// <summary>Gets a singleton instance of FieldInfoProviderCore</summary>
		/// <returns>Instance of FieldInfoProviderCore</returns>
		public static IFieldInfoProvider GetInstance()
		{
			// since this is a read-only instance, we don't have to use double checked
			// locking, as there are no write events possible to this static member.
			return _providerInstance;
		}
	}
	
	/// <summary>Implements the read-only field info provider class.</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{

		/// <summary>Initializes the FieldInfoProviderCore instance</summary>
		internal FieldInfoProviderCore()
		{
			// All setup happens in the constructor, so an instance is complete before the
			// singleton field publishes it; Init first calls InitClass with 16, which matches the
			// twelve entity and four view Init calls, and calls ConstructElementFieldStructures
			// last, after every field has been added.
			Init();
		}
		
		/// <summary>Initializes this instance</summary>
		private void Init()
		{
			// Init the base
			base.InitClass(16);
	
			// Init the ElementFieldInfo objects in this provider			
			InitResourceEntityInfos();
			// Each call registers one element, and field indexes restart at 0 for each element.
			InitResourcesInRolesEntityInfos();
			InitResourcesInTasksEntityInfos();
			InitRoleEntityInfos();
			InitStrongPasswordsPolicyEntityInfos();
			InitTaskEntityInfos();
			InitTasksInRolesEntityInfos();
			InitTestTableEntityInfos();
			InitTokenEntityInfos();
			InitUserEntityInfos();
			InitUsersInRolesEntityInfos();
			InitVersionEntityInfos();
			// The four typed views are registered the same way, but every one of their fields is
			// flagged read-only and not nullable, and none is a key.
			InitGetdateTypedViewInfos();
			InitUserToResourceViaRoleAccessTypedViewInfos();
			InitUserToResourceViaTaskAccessTypedViewInfos();
			InitUserToTaskAccessTypedViewInfos();

			// Initialize the field structure for all entities.
			base.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Inits ResourceEntity's ElementFieldInfo objects</summary>
		private void InitResourceEntityInfos()
		{
			// Arguments in order: element name, field name, .NET type, primary-key, foreign-key,
			// read-only and nullable flags, zero-based field index, maximum length, scale and
			// precision. ID here is the only primary key, a non-nullable Guid.
			base.AddElementFieldInfo("ResourceEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			// String columns carry their maximum length, 1024 here; Guid and date columns pass 0.
			base.AddElementFieldInfo("ResourceEntity", "Type", typeof(System.String), false, false, false, true,  1, 1024, 0, 0);
			// The nullable flag follows the CLR type: Nullable<Guid> pairs with true, while the
			// plain Guid key above pairs with false.
			base.AddElementFieldInfo("ResourceEntity", "PrimaryID", typeof(Nullable<System.Guid>), false, false, false, true,  2, 0, 0, 0);
			base.AddElementFieldInfo("ResourceEntity", "SecondaryID", typeof(System.String), false, false, false, true,  3, 1024, 0, 0);
			base.AddElementFieldInfo("ResourceEntity", "TertiaryID", typeof(System.String), false, false, false, true,  4, 1024, 0, 0);
			// Integer columns pass 10 as the last argument, precision, as every Int32 field in
			// this provider does.
			base.AddElementFieldInfo("ResourceEntity", "State", typeof(Nullable<System.Int32>), false, false, false, true,  5, 0, 0, 10);
			base.AddElementFieldInfo("ResourceEntity", "Description", typeof(System.String), false, false, false, true,  6, 1024, 0, 0);
		}				
		/// <summary>Inits ResourcesInRolesEntity's ElementFieldInfo objects</summary>
		private void InitResourcesInRolesEntityInfos()
		{
			// RoleID and ResourceID are both primary key and foreign key, so the pair identifies a
			// row; the same composite pattern recurs in ResourcesInTasks, TasksInRoles and
			// UsersInRoles.
			base.AddElementFieldInfo("ResourcesInRolesEntity", "RoleID", typeof(System.Guid), true, true, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("ResourcesInRolesEntity", "ResourceID", typeof(System.Guid), true, true, false, false,  1, 0, 0, 0);
			// AllowType and DenyType are nullable Int32 here, whereas the views expose columns of
			// the same names as non-nullable Int32.
			base.AddElementFieldInfo("ResourcesInRolesEntity", "AllowType", typeof(Nullable<System.Int32>), false, false, false, true,  2, 0, 0, 10);
			base.AddElementFieldInfo("ResourcesInRolesEntity", "DenyType", typeof(Nullable<System.Int32>), false, false, false, true,  3, 0, 0, 10);
		}				
		/// <summary>Inits ResourcesInTasksEntity's ElementFieldInfo objects</summary>
		private void InitResourcesInTasksEntityInfos()
		{
			base.AddElementFieldInfo("ResourcesInTasksEntity", "TaskID", typeof(System.Guid), true, true, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("ResourcesInTasksEntity", "ResourceID", typeof(System.Guid), true, true, false, false,  1, 0, 0, 0);
		}				
		/// <summary>Inits RoleEntity's ElementFieldInfo objects</summary>
		private void InitRoleEntityInfos()
		{
			base.AddElementFieldInfo("RoleEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("RoleEntity", "Name", typeof(System.String), false, false, false, true,  1, 256, 0, 0);
			// Description gets the largest int as its maximum length, while ResourceEntity's
			// Description is capped at 1024.
			base.AddElementFieldInfo("RoleEntity", "Description", typeof(System.String), false, false, false, true,  2, 2147483647, 0, 0);
		}				
		/// <summary>Inits StrongPasswordsPolicyEntity's ElementFieldInfo objects</summary>
		private void InitStrongPasswordsPolicyEntityInfos()
		{
			// This key is an Int32 rather than a Guid, and it is not flagged read-only; compare
			// VersionEntity.ID, which is.
			base.AddElementFieldInfo("StrongPasswordsPolicyEntity", "ID", typeof(System.Int32), true, false, false, false,  0, 0, 0, 10);
			base.AddElementFieldInfo("StrongPasswordsPolicyEntity", "PreviousForceStrongPasswordsValue", typeof(System.Int32), false, false, false, false,  1, 0, 0, 10);
			base.AddElementFieldInfo("StrongPasswordsPolicyEntity", "ForceStrongPasswordsModificationDate", typeof(System.DateTime), false, false, false, false,  2, 0, 0, 0);
		}				
		/// <summary>Inits TaskEntity's ElementFieldInfo objects</summary>
		private void InitTaskEntityInfos()
		{
			base.AddElementFieldInfo("TaskEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("TaskEntity", "Name", typeof(System.String), false, false, false, true,  1, 256, 0, 0);
			base.AddElementFieldInfo("TaskEntity", "Description", typeof(System.String), false, false, false, true,  2, 2147483647, 0, 0);
		}				
		/// <summary>Inits TasksInRolesEntity's ElementFieldInfo objects</summary>
		private void InitTasksInRolesEntityInfos()
		{
			base.AddElementFieldInfo("TasksInRolesEntity", "RoleID", typeof(System.Guid), true, true, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("TasksInRolesEntity", "TaskID", typeof(System.Guid), true, true, false, false,  1, 0, 0, 0);
			base.AddElementFieldInfo("TasksInRolesEntity", "AllowType", typeof(Nullable<System.Int32>), false, false, false, true,  2, 0, 0, 10);
			base.AddElementFieldInfo("TasksInRolesEntity", "DenyType", typeof(Nullable<System.Int32>), false, false, false, true,  3, 0, 0, 10);
		}				
		/// <summary>Inits TestTableEntity's ElementFieldInfo objects</summary>
		private void InitTestTableEntityInfos()
		{
			// No field of TestTableEntity is flagged as primary key, and its ID is a nullable
			// Guid; the three string fields each allow 10 characters.
			base.AddElementFieldInfo("TestTableEntity", "ID", typeof(Nullable<System.Guid>), false, false, false, true,  0, 0, 0, 0);
			base.AddElementFieldInfo("TestTableEntity", "TestField1", typeof(System.String), false, false, false, true,  1, 10, 0, 0);
			base.AddElementFieldInfo("TestTableEntity", "TestField2", typeof(System.String), false, false, false, true,  2, 10, 0, 0);
			base.AddElementFieldInfo("TestTableEntity", "TestField3", typeof(System.String), false, false, false, true,  3, 10, 0, 0);
		}				
		/// <summary>Inits TokenEntity's ElementFieldInfo objects</summary>
		private void InitTokenEntityInfos()
		{
			base.AddElementFieldInfo("TokenEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("TokenEntity", "StartDate", typeof(System.DateTime), false, false, false, false,  1, 0, 0, 0);
			base.AddElementFieldInfo("TokenEntity", "EndDate", typeof(Nullable<System.DateTime>), false, false, false, true,  2, 0, 0, 0);
			// UserID is a foreign key without being part of the key, and it is not nullable, so
			// every token row must name a user.
			base.AddElementFieldInfo("TokenEntity", "UserID", typeof(System.Guid), false, true, false, false,  3, 0, 0, 0);
		}				
		/// <summary>Inits UserEntity's ElementFieldInfo objects</summary>
		private void InitUserEntityInfos()
		{
			base.AddElementFieldInfo("UserEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			// Login and the name and email fields each allow 256 characters and are nullable.
			base.AddElementFieldInfo("UserEntity", "Login", typeof(System.String), false, false, false, true,  1, 256, 0, 0);
			base.AddElementFieldInfo("UserEntity", "FirstName", typeof(System.String), false, false, false, true,  2, 256, 0, 0);
			base.AddElementFieldInfo("UserEntity", "LastName", typeof(System.String), false, false, false, true,  3, 256, 0, 0);
			base.AddElementFieldInfo("UserEntity", "Email", typeof(System.String), false, false, false, true,  4, 256, 0, 0);
			base.AddElementFieldInfo("UserEntity", "IsActive", typeof(System.Int32), false, false, false, false,  5, 0, 0, 10);
			base.AddElementFieldInfo("UserEntity", "IsAnonymous", typeof(System.Int32), false, false, false, false,  6, 0, 0, 10);
			base.AddElementFieldInfo("UserEntity", "PasswordModificationDate", typeof(Nullable<System.DateTime>), false, false, false, true,  7, 0, 0, 0);
			base.AddElementFieldInfo("UserEntity", "ShouldChangePassword", typeof(System.Int32), false, false, false, false,  8, 0, 0, 10);
			// Byte-array fields use the maximum length as a byte count: 4 for Salt and 64 for
			// HashedPassword.
			base.AddElementFieldInfo("UserEntity", "Salt", typeof(System.Byte[]), false, false, false, true,  9, 4, 0, 0);
			base.AddElementFieldInfo("UserEntity", "HashedPassword", typeof(System.Byte[]), false, false, false, true,  10, 64, 0, 0);
			base.AddElementFieldInfo("UserEntity", "ResetPassword", typeof(System.Int32), false, false, false, false,  11, 0, 0, 10);
		}				
		/// <summary>Inits UsersInRolesEntity's ElementFieldInfo objects</summary>
		private void InitUsersInRolesEntityInfos()
		{
			// Composite key of RoleID and UserID, each also a foreign key, so the pair identifies
			// one assignment row.
			base.AddElementFieldInfo("UsersInRolesEntity", "RoleID", typeof(System.Guid), true, true, false, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("UsersInRolesEntity", "UserID", typeof(System.Guid), true, true, false, false,  1, 0, 0, 0);
			base.AddElementFieldInfo("UsersInRolesEntity", "AssignationDate", typeof(System.DateTime), false, false, false, false,  2, 0, 0, 0);
			// ExpirationDate is nullable, while AssignationDate above is required.
			base.AddElementFieldInfo("UsersInRolesEntity", "ExpirationDate", typeof(Nullable<System.DateTime>), false, false, false, true,  3, 0, 0, 0);
		}				
		/// <summary>Inits VersionEntity's ElementFieldInfo objects</summary>
		private void InitVersionEntityInfos()
		{
			// This is the only entity field flagged read-only; the remaining version numbers are
			// plain required Int32 values.
			base.AddElementFieldInfo("VersionEntity", "ID", typeof(System.Int32), true, false, true, false,  0, 0, 0, 10);
			base.AddElementFieldInfo("VersionEntity", "Major", typeof(System.Int32), false, false, false, false,  1, 0, 0, 10);
			base.AddElementFieldInfo("VersionEntity", "Minor", typeof(System.Int32), false, false, false, false,  2, 0, 0, 10);
			base.AddElementFieldInfo("VersionEntity", "Patch", typeof(System.Int32), false, false, false, false,  3, 0, 0, 10);
			base.AddElementFieldInfo("VersionEntity", "Build", typeof(System.Int32), false, false, false, false,  4, 0, 0, 10);
			base.AddElementFieldInfo("VersionEntity", "InstallationDate", typeof(System.DateTime), false, false, false, false,  5, 0, 0, 0);
		}				
		/// <summary>Inits GetdateTypedView's ElementFieldInfo objects</summary>
		private void InitGetdateTypedViewInfos()
		{
			// Single-column view whose one field is a read-only, non-nullable DateTime at index 0.
			base.AddElementFieldInfo("GetdateTypedView", "Date", typeof(System.DateTime), false, false, true, false,  0, 0, 0, 0);
		}				
		/// <summary>Inits UserToResourceViaRoleAccessTypedView's ElementFieldInfo objects</summary>
		private void InitUserToResourceViaRoleAccessTypedViewInfos()
		{
			// Field indexes follow this view's own column order: ResourceSecondaryID sits at 5
			// here, whereas in the task-based view below it is at 8.
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  1, 0, 0, 10);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  2, 0, 0, 10);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceType", typeof(System.String), false, false, true, false,  3, 1024, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourcePrimaryID", typeof(System.Guid), false, false, true, false,  4, 0, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceSecondaryID", typeof(System.String), false, false, true, false,  5, 1024, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceTeritaryID", typeof(System.String), false, false, true, false,  6, 1024, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaRoleAccessTypedView", "ResourceState", typeof(System.Int32), false, false, true, false,  7, 0, 0, 10);
		}				
		/// <summary>Inits UserToResourceViaTaskAccessTypedView's ElementFieldInfo objects</summary>
		private void InitUserToResourceViaTaskAccessTypedViewInfos()
		{
			// Carries the same columns as the role-based view plus TaskName at index 1, with the
			// later indexes shifted accordingly.
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  0, 0, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "TaskName", typeof(System.String), false, false, true, false,  1, 256, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  2, 0, 0, 10);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  3, 0, 0, 10);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceType", typeof(System.String), false, false, true, false,  4, 1024, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourcePrimaryID", typeof(System.Guid), false, false, true, false,  5, 0, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceTeritaryID", typeof(System.String), false, false, true, false,  6, 1024, 0, 0);
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceState", typeof(System.Int32), false, false, true, false,  7, 0, 0, 10);
			// Its index of 8 gives this view nine fields, the most of the four views.
			base.AddElementFieldInfo("UserToResourceViaTaskAccessTypedView", "ResourceSecondaryID", typeof(System.String), false, false, true, false,  8, 1024, 0, 0);
		}				
		/// <summary>Inits UserToTaskAccessTypedView's ElementFieldInfo objects</summary>
		private void InitUserToTaskAccessTypedViewInfos()
		{
			// TaskName comes first at index 0, before UserToken, unlike the two resource views,
			// where UserToken is at 0.
			base.AddElementFieldInfo("UserToTaskAccessTypedView", "TaskName", typeof(System.String), false, false, true, false,  0, 256, 0, 0);
			base.AddElementFieldInfo("UserToTaskAccessTypedView", "UserToken", typeof(System.Guid), false, false, true, false,  1, 0, 0, 0);
			base.AddElementFieldInfo("UserToTaskAccessTypedView", "AllowType", typeof(System.Int32), false, false, true, false,  2, 0, 0, 10);
			base.AddElementFieldInfo("UserToTaskAccessTypedView", "DenyType", typeof(System.Int32), false, false, true, false,  3, 0, 0, 10);
		}				
	}
}
