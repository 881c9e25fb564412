using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity TestTableEntity</summary>
	public class TestTableFields
	{
		/// <summary>Creates a new TestTableEntity.ID field instance</summary>
		public static EntityField ID
		{
			// Each read creates a new field instance from the factory, so changes made to a
			// returned field, such as an alias, do not carry over to the next read.
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.ID); }
		}
		/// <summary>Creates a new TestTableEntity.TestField1 field instance</summary>
		public static EntityField TestField1
		{
			// TestField1, TestField2 and TestField3 each map to their own field index and must
			// stay in step with TestTableFieldIndex.
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField1); }
		}
		/// <summary>Creates a new TestTableEntity.TestField2 field instance</summary>
		public static EntityField TestField2
		{
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField2); }
		}
		/// <summary>Creates a new TestTableEntity.TestField3 field instance</summary>
		public static EntityField TestField3
		{
			get { return (EntityField)EntityFieldFactory.Create(TestTableFieldIndex.TestField3); }
		}
	}
}
