using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity ResourcesInRolesEntity</summary>
	public class ResourcesInRolesFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the ResourcesInRolesEntity.RoleID field. </summary>
		public static EntityField RoleID
		{
			// Together with ResourceID this forms the link-table key, and both are non-nullable.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.RoleID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourcesInRolesEntity.ResourceID field. </summary>
		public static EntityField ResourceID
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.ResourceID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourcesInRolesEntity.AllowType field. </summary>
		public static EntityField AllowType
		{
			// AllowType is a nullable int, as is DenyType.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.AllowType);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourcesInRolesEntity.DenyType field. </summary>
		public static EntityField DenyType
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.DenyType);}
		}
		#endregion
	}
}
