using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity TasksInRolesEntity</summary>
	public class TasksInRolesFields
	{
		/// <summary>Creates a new TasksInRolesEntity.RoleID field instance</summary>
		public static EntityField RoleID
		{
			// Each getter calls the factory again, so every read hands back a new field object; a
			// filter that sets an alias or object name on it changes only that copy.
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.RoleID); }
		}
		/// <summary>Creates a new TasksInRolesEntity.TaskID field instance</summary>
		public static EntityField TaskID
		{
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.TaskID); }
		}
		/// <summary>Creates a new TasksInRolesEntity.AllowType field instance</summary>
		public static EntityField AllowType
		{
			// AllowType and DenyType are two separate fields of one role and task link, so a deny
			// is stored beside an allow and not in place of it.
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.AllowType); }
		}
		/// <summary>Creates a new TasksInRolesEntity.DenyType field instance</summary>
		public static EntityField DenyType
		{
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.DenyType); }
		}
	}
}
