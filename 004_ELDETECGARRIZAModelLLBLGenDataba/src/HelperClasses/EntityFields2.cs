using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UserEntity</summary>
	public class UserFields
	{
		/// <summary>Creates a new UserEntity.Id field instance</summary>
		public static EntityField Id { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Id); } }

		/// <summary>Creates a new UserEntity.Login field instance</summary>
		public static EntityField Login { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Login); } }

		/// <summary>Creates a new UserEntity.FirstName field instance</summary>
		public static EntityField FirstName { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.FirstName); } }

		/// <summary>Creates a new UserEntity.LastName field instance</summary>
		public static EntityField LastName { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.LastName); } }

		/// <summary>Creates a new UserEntity.Email field instance</summary>
		public static EntityField Email { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Email); } }

		/// <summary>Creates a new UserEntity.IsActive field instance</summary>
		public static EntityField IsActive { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.IsActive); } }

		/// <summary>Creates a new UserEntity.IsAnonymous field instance</summary>
		public static EntityField IsAnonymous { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.IsAnonymous); } }

		/// <summary>Creates a new UserEntity.PasswordModificationDate field instance</summary>
		public static EntityField PasswordModificationDate { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.PasswordModificationDate); } }

		/// <summary>Creates a new UserEntity.ShouldChangePassword field instance</summary>
		public static EntityField ShouldChangePassword { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.ShouldChangePassword); } }

		/// <summary>Creates a new UserEntity.Salt field instance</summary>
		public static EntityField Salt { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Salt); } }

		/// <summary>Creates a new UserEntity.HashedPassword field instance</summary>
		public static EntityField HashedPassword { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.HashedPassword); } }

		/// <summary>Creates a new UserEntity.ResetPassword field instance</summary>
		public static EntityField ResetPassword { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.ResetPassword); } }

		/// <summary>Creates a new UserEntity.Type field instance</summary>
		public static EntityField Type { get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Type); } }
	}

	/// <summary>Field Creation Class for entity UsersInRolesEntity</summary>
	public class UsersInRolesFields
	{
		/// <summary>Creates a new UsersInRolesEntity.RoleId field instance</summary>
		public static EntityField RoleId { get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.RoleId); } }

		/// <summary>Creates a new UsersInRolesEntity.UserId field instance</summary>
		public static EntityField UserId { get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.UserId); } }

		/// <summary>Creates a new UsersInRolesEntity.AssignationDate field instance</summary>
		public static EntityField AssignationDate { get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.AssignationDate); } }

		/// <summary>Creates a new UsersInRolesEntity.ExpirationDate field instance</summary>
		public static EntityField ExpirationDate { get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.ExpirationDate); } }
	}

	/// <summary>Field Creation Class for entity VersionEntity</summary>
	public class VersionFields
	{
		/// <summary>Creates a new VersionEntity.Id field instance</summary>
		public static EntityField Id { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Id); } }

		/// <summary>Creates a new VersionEntity.Major field instance</summary>
		public static EntityField Major { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Major); } }

		/// <summary>Creates a new VersionEntity.Minor field instance</summary>
		public static EntityField Minor { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Minor); } }

		/// <summary>Creates a new VersionEntity.Patch field instance</summary>
		public static EntityField Patch { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Patch); } }

		/// <summary>Creates a new VersionEntity.Build field instance</summary>
		public static EntityField Build { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Build); } }

		/// <summary>Creates a new VersionEntity.InstallationDate field instance</summary>
		public static EntityField InstallationDate { get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.InstallationDate); } }
	}

	/// <summary>Field Creation Class for entity GetdateEntity</summary>
	public class GetdateFields
	{
		/// <summary>Creates a new GetdateEntity.Date field instance</summary>
		public static EntityField Date { get { return (EntityField)EntityFieldFactory.Create(GetdateFieldIndex.Date); } }
	}

	/// <summary>Field Creation Class for entity UserToResourceViaRoleAccessEntity</summary>
	public class UserToResourceViaRoleAccessFields
	{
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.UserToken); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.AllowType); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.DenyType); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceType field instance</summary>
		public static EntityField ResourceType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceType); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourcePrimaryId field instance</summary>
		public static EntityField ResourcePrimaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourcePrimaryId); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceSecondaryId field instance</summary>
		public static EntityField ResourceSecondaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceSecondaryId); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceTeritaryId field instance</summary>
		public static EntityField ResourceTeritaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceTeritaryId); } }

		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceState field instance</summary>
		public static EntityField ResourceState { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceState); } }
	}

	/// <summary>Field Creation Class for entity UserToResourceViaTaskAccessEntity</summary>
	public class UserToResourceViaTaskAccessFields
	{
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.UserToken); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.TaskName field instance</summary>
		public static EntityField TaskName { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.TaskName); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.AllowType); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.DenyType); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceType field instance</summary>
		public static EntityField ResourceType { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceType); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourcePrimaryId field instance</summary>
		public static EntityField ResourcePrimaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourcePrimaryId); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceTeritaryId field instance</summary>
		public static EntityField ResourceTeritaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceTeritaryId); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceState field instance</summary>
		public static EntityField ResourceState { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceState); } }

		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceSecondaryId field instance</summary>
		public static EntityField ResourceSecondaryId { get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceSecondaryId); } }
	}

	/// <summary>Field Creation Class for entity UserToTaskAccessEntity</summary>
	public class UserToTaskAccessFields
	{
		/// <summary>Creates a new UserToTaskAccessEntity.TaskName field instance</summary>
		public static EntityField TaskName { get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.TaskName); } }

		/// <summary>Creates a new UserToTaskAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken { get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.UserToken); } }

		/// <summary>Creates a new UserToTaskAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType { get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.AllowType); } }

		/// <summary>Creates a new UserToTaskAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType { get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.DenyType); } }
	}

	/// <summary>Singleton implementation of the FieldInfoProvider. Creates one shared instance of the FieldInfoProviderCore.</summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>Contains the static singleton instance. FIP = FieldInfoProvider</summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();

		/// <summary>Explicit static constructor to tell C# compiler not to mark type as beforefieldinit.</summary>
		static FieldInfoProviderSingleton()	{}

		/// <summary>Private constructor to prevent instantiation.</summary>
		private FieldInfoProviderSingleton(){}

		/// <summary>Gets a singleton instance of the FieldInfoProviderCore.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider GetInstance()
		{
			// Every call returns the same object, because the readonly field is assigned once, in
			// the type initializer. The runtime runs that initializer only once and does it under
			// its own lock, so two threads that call this method first at the same moment still
			// get one shared FieldInfoProviderCore. Because of the explicit static constructor,
			// the type is not marked beforefieldinit, so the provider is built when this type is
			// first used and not at some earlier time the runtime picks. If the
			// FieldInfoProviderCore constructor throws, this type can no longer be used, and every
			// later call here throws TypeInitializationException instead of building the provider
			// again.
			return _providerInstance;
		}
	}
}
