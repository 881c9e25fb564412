using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity UserEntity</summary>
	public class UserFields
	{
		/// <summary>Creates a new UserEntity.ID field instance</summary>
		public static EntityField ID
		{
			// Each read builds a fresh field from the factory, so setting an alias or aggregate on
			// the returned object affects only that one query.
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.ID); }
		}
		/// <summary>Creates a new UserEntity.Login field instance</summary>
		public static EntityField Login
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Login); }
		}
		/// <summary>Creates a new UserEntity.FirstName field instance</summary>
		public static EntityField FirstName
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.FirstName); }
		}
		/// <summary>Creates a new UserEntity.LastName field instance</summary>
		public static EntityField LastName
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.LastName); }
		}
		/// <summary>Creates a new UserEntity.Email field instance</summary>
		public static EntityField Email
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Email); }
		}
		/// <summary>Creates a new UserEntity.IsActive field instance</summary>
		public static EntityField IsActive
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.IsActive); }
		}
		/// <summary>Creates a new UserEntity.IsAnonymous field instance</summary>
		public static EntityField IsAnonymous
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.IsAnonymous); }
		}
		/// <summary>Creates a new UserEntity.PasswordModificationDate field instance</summary>
		public static EntityField PasswordModificationDate
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.PasswordModificationDate); }
		}
		/// <summary>Creates a new UserEntity.ShouldChangePassword field instance</summary>
		public static EntityField ShouldChangePassword
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.ShouldChangePassword); }
		}
		/// <summary>Creates a new UserEntity.Salt field instance</summary>
		public static EntityField Salt
		{
			// Salt and HashedPassword are separate fields; a query or update that needs a stored
			// password works with both together.
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.Salt); }
		}
		/// <summary>Creates a new UserEntity.HashedPassword field instance</summary>
		public static EntityField HashedPassword
		{
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.HashedPassword); }
		}
		/// <summary>Creates a new UserEntity.ResetPassword field instance</summary>
		public static EntityField ResetPassword
		{
			// ResetPassword is a field of its own, apart from ShouldChangePassword and
			// PasswordModificationDate, so filters on password state must name the one they mean.
			get { return (EntityField)EntityFieldFactory.Create(UserFieldIndex.ResetPassword); }
		}
	}
}
