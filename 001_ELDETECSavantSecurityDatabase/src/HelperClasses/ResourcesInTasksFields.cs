using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity ResourcesInTasksEntity</summary>
	public class ResourcesInTasksFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the ResourcesInTasksEntity.TaskID field. </summary>
		public static EntityField TaskID
		{
			// A new field object is created on every read. TaskID and ResourceID together make up
			// the whole row.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInTasksFieldIndex.TaskID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourcesInTasksEntity.ResourceID field. </summary>
		public static EntityField ResourceID
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInTasksFieldIndex.ResourceID);}
		}
		#endregion
	}
}
