using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity TasksInRolesEntity
	/// </summary>
	public class TasksInRolesFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the TasksInRolesEntity.RoleId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField RoleId
		{
			// Each read calls the factory again and returns a separate field object.
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.RoleId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TasksInRolesEntity.TaskId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TaskId
		{
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.TaskId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TasksInRolesEntity.AllowType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField AllowType
		{
			// AllowType and DenyType map through separate enum members, so swapping them turns
			// allow filters into deny filters.
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.AllowType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TasksInRolesEntity.DenyType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField DenyType
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(TasksInRolesFieldIndex.DenyType);}
		}


	}
}
