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
	/// <summary>Entity class which represents the entity 'ResourcesInRoles'.<br/><br/>
	/// Generic entity general purpose functions</summary>
	[Serializable]
	public class ResourcesInRolesEntity : ResourcesInRolesEntityBase
	{
		/// <summary>
		/// Creates a new, unsaved link between a resource and a role.
		/// </summary>
		public ResourcesInRolesEntity() : base()
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		public ResourcesInRolesEntity(System.Guid roleID, System.Guid resourceID)
			: base(roleID, resourceID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public ResourcesInRolesEntity(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse) : 
				base(roleID, resourceID, prefetchPathToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this ResourcesInRolesEntity</param>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		public ResourcesInRolesEntity(System.Guid roleID, System.Guid resourceID, IValidator validator)
			: base(roleID, resourceID, validator)
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected ResourcesInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
