using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity RoleEntity</summary>
	public class RoleFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the RoleEntity.ID field. </summary>
		public static EntityField ID
		{
			// The factory builds a new instance on every access, so setting values on it affects
			// only that one instance.
			get	{ return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.ID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the RoleEntity.Name field. </summary>
		public static EntityField Name
		{
			get	{ return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Name);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the RoleEntity.Description field. </summary>
		public static EntityField Description
		{
			// Description is mapped with no length limit, while Name allows up to 256.
			get	{ return (EntityField)EntityFieldFactory.Create(RoleFieldIndex.Description);}
		}
		#endregion

	}
}
