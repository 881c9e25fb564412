using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UserToResourceViaTaskAccessEntity</summary>
	public class UserToResourceViaTaskAccessFields
	{
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken
		{
			// Each read builds a new field through the factory, so per-query changes such as an
			// alias never reach other callers.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.UserToken); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.TaskName field instance</summary>
		public static EntityField TaskName
		{
			// This view has a TaskName field, which the role-based resource view lacks, so a
			// filter copied from one view to the other has to be checked field by field.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.TaskName); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.AllowType); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.DenyType); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceType field instance</summary>
		public static EntityField ResourceType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceType); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourcePrimaryID field instance</summary>
		public static EntityField ResourcePrimaryID
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourcePrimaryID); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceTeritaryID field instance</summary>
		public static EntityField ResourceTeritaryID
		{
			// Here ResourceTeritaryID and ResourceState come before ResourceSecondaryID, unlike
			// the role-based view; only the field index names them, so do not match fields by
			// their position.
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceTeritaryID); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceState field instance</summary>
		public static EntityField ResourceState
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceState); }
		}
		/// <summary>Creates a new UserToResourceViaTaskAccessEntity.ResourceSecondaryID field instance</summary>
		public static EntityField ResourceSecondaryID
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToResourceViaTaskAccessFieldIndex.ResourceSecondaryID); }
		}
	}
}
