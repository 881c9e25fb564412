using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity SequentialEntity
	/// </summary>
	public class SequentialFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the SequentialEntity.Name field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Name
		{
			// Each read calls the factory again and returns a separate field object, so settings
			// on one are not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(SequentialFieldIndex.Name);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the SequentialEntity.Value field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Value
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(SequentialFieldIndex.Value);}
		}


	}
}
