using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity StrongPasswordsPolicyEntity</summary>
	public class StrongPasswordsPolicyFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the StrongPasswordsPolicyEntity.ID field. </summary>
		public static EntityField ID
		{
			// ID is a plain int with no identity flag, so the value has to be supplied on insert.
			get	{ return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.ID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the StrongPasswordsPolicyEntity.PreviousForceStrongPasswordsValue field. </summary>
		public static EntityField PreviousForceStrongPasswordsValue
		{
			// This field and ForceStrongPasswordsModificationDate are both non-nullable, so each
			// row must carry both values.
			get	{ return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the StrongPasswordsPolicyEntity.ForceStrongPasswordsModificationDate field. </summary>
		public static EntityField ForceStrongPasswordsModificationDate
		{
			get	{ return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate);}
		}
		#endregion
	}
}
