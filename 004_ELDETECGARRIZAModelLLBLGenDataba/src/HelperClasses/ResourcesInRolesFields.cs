using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity ResourcesInRolesEntity
	/// </summary>
	public class ResourcesInRolesFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInRolesEntity.RoleId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField RoleId
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.RoleId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInRolesEntity.ResourceId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ResourceId
		{
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.ResourceId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInRolesEntity.AllowType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField AllowType
		{
			// AllowType and DenyType are separate columns, so swapping their enum members turns
			// allow filters into deny filters.
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.AllowType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the ResourcesInRolesEntity.DenyType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField DenyType
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(ResourcesInRolesFieldIndex.DenyType);}
		}


	}
}
