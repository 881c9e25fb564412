using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UserToTaskAccessEntity</summary>
	public class UserToTaskAccessFields
	{
		/// <summary>Creates a new UserToTaskAccessEntity.TaskName field instance</summary>
		public static EntityField TaskName
		{
			// Each getter makes a new field from the factory, so callers may change it for one
			// query without affecting the next read.
			get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.TaskName); }
		}
		/// <summary>Creates a new UserToTaskAccessEntity.UserToken field instance</summary>
		public static EntityField UserToken
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.UserToken); }
		}
		/// <summary>Creates a new UserToTaskAccessEntity.AllowType field instance</summary>
		public static EntityField AllowType
		{
			// AllowType and DenyType are separate columns, so each check on a row has to read
			// both.
			get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.AllowType); }
		}
		/// <summary>Creates a new UserToTaskAccessEntity.DenyType field instance</summary>
		public static EntityField DenyType
		{
			get { return (EntityField)EntityFieldFactory.Create(UserToTaskAccessFieldIndex.DenyType); }
		}
	}
}
