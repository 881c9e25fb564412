using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;


namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>Entity class which represents the entity 'UsersInRoles'.<br/><br/>
	/// Generic entity general purpose functions</summary>
	[Serializable]
	public class UsersInRolesEntity : UsersInRolesEntityBase
	{
		/// <summary>
		/// Creates a new, unsaved link between a user and a role, with both key parts unset.
		/// </summary>
		public UsersInRolesEntity() : base()
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		/// <param name="userID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		public UsersInRolesEntity(System.Guid roleID, System.Guid userID)
			: base(roleID, userID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		/// <param name="userID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public UsersInRolesEntity(System.Guid roleID, System.Guid userID, IPrefetchPath prefetchPathToUse) : 
				base(roleID, userID, prefetchPathToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this UsersInRolesEntity</param>
		/// <param name="roleID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		/// <param name="userID">PK value for UsersInRoles which data should be fetched into this UsersInRoles object</param>
		public UsersInRolesEntity(System.Guid roleID, System.Guid userID, IValidator validator)
			: base(roleID, userID, validator)
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected UsersInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
