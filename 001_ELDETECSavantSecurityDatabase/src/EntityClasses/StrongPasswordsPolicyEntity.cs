using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'StrongPasswordsPolicy'.<br/><br/>
	/// </summary>
	[Serializable]
	public class StrongPasswordsPolicyEntity : StrongPasswordsPolicyEntityBase
    {

		#region Class Constructors
		/// <summary>
		/// CTor
		/// </summary>
		public StrongPasswordsPolicyEntity():base()
		{
		}
		
		/// <summary>
		/// CTor.
		/// </summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		public StrongPasswordsPolicyEntity(System.Int32 iD):base(iD)
		{
		}

		/// <summary>CTor.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public StrongPasswordsPolicyEntity(System.Int32 iD, IPrefetchPath prefetchPathToUse):base(iD, prefetchPathToUse)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="validator">The custom validator object for this StrongPasswordsPolicyEntity</param>
		public StrongPasswordsPolicyEntity(System.Int32 iD, IValidator validator):base(iD, validator)
		{
		}

		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected StrongPasswordsPolicyEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}
}
