using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity TaskEntity</summary>
	public class TaskFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the TaskEntity.ID field. </summary>
		public static EntityField ID
		{
			// Each access returns a new field object from EntityFieldFactory.
			get	{ return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.ID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the TaskEntity.Name field. </summary>
		public static EntityField Name
		{
			get	{ return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.Name);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the TaskEntity.Description field. </summary>
		public static EntityField Description
		{
			// Description is mapped with no length limit, while Name allows up to 256.
			get	{ return (EntityField)EntityFieldFactory.Create(TaskFieldIndex.Description);}
		}
		#endregion
	}
}
