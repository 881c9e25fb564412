using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity TestTableEntity
	/// </summary>
	public class TestTableFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the TestTableEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TestTableEntity.TestField1 field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TestField1
		{
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField1);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TestTableEntity.TestField2 field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TestField2
		{
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField2);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the TestTableEntity.TestField3 field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField TestField3
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField3);}
		}


	}
}
