using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity StrongPasswordsPolicyEntity
	/// </summary>
	public class StrongPasswordsPolicyFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the StrongPasswordsPolicyEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the StrongPasswordsPolicyEntity.PreviousForceStrongPasswordsValue field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PreviousForceStrongPasswordsValue
		{
			get { return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the StrongPasswordsPolicyEntity.ForceStrongPasswordsModificationDate field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ForceStrongPasswordsModificationDate
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate);}
		}


	}
}
