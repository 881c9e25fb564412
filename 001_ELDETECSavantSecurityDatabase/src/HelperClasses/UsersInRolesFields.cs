using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UsersInRolesEntity</summary>
	public class UsersInRolesFields
	{
		/// <summary>Creates a new UsersInRolesEntity.RoleID field instance</summary>
		public static EntityField RoleID
		{
			// Each getter returns a new field built by the factory, so per-query changes such as
			// an alias never leak into later reads.
			get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.RoleID); }
		}
		/// <summary>Creates a new UsersInRolesEntity.UserID field instance</summary>
		public static EntityField UserID
		{
			get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.UserID); }
		}
		/// <summary>Creates a new UsersInRolesEntity.AssignationDate field instance</summary>
		public static EntityField AssignationDate
		{
			// AssignationDate and ExpirationDate are separate fields, so a filter on when an
			// assignment applies has to name both.
			get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.AssignationDate); }
		}
		/// <summary>Creates a new UsersInRolesEntity.ExpirationDate field instance</summary>
		public static EntityField ExpirationDate
		{
			get { return (EntityField)EntityFieldFactory.Create(UsersInRolesFieldIndex.ExpirationDate); }
		}
	}
}
