using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UserToResourceViaRoleAccessEntity</summary>
	public class UserToResourceViaRoleAccessFields
	{
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken
		{
			// Every getter builds a new field from the factory, so a caller can alias or change
			// one for its own query while other readers still get the default.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.UserToken); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType
		{
			// AllowType and DenyType come as two columns side by side, so a filter on access has
			// to say which of the two it tests.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.AllowType); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.DenyType); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceType field instance</summary>
		public static EntityField ResourceType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceType); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourcePrimaryID field instance</summary>
		public static EntityField ResourcePrimaryID
		{
			// A resource is named by ResourceType together with its primary, secondary and
			// ResourceTeritaryID columns, so a match on one resource sets each of them it needs.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourcePrimaryID); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceSecondaryID field instance</summary>
		public static EntityField ResourceSecondaryID
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceSecondaryID); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceTeritaryID field instance</summary>
		public static EntityField ResourceTeritaryID
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceTeritaryID); }
		}
		/// <summary>Creates a new UserToResourceViaRoleAccessEntity.ResourceState field instance</summary>
		public static EntityField ResourceState
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaRoleAccessFieldIndex.ResourceState); }
		}
	}
}
