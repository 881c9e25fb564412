using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity TaskEntity
	/// </summary>
	public class TaskFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the TaskEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TaskEntity.Name field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.Name);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TaskEntity.Description field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Description
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.Description);}
		}


	}
}
