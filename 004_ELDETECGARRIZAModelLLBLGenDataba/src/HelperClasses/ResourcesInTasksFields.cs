using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity ResourcesInTasksEntity
	/// </summary>
	public class ResourcesInTasksFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInTasksEntity.TaskId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TaskId
		{
			// Each read calls the factory again and returns a separate field object.
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInTasksFieldIndex.TaskId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInTasksEntity.ResourceId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ResourceId
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInTasksFieldIndex.ResourceId);}
		}


	}
}
