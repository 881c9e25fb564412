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
	/// <summary>Entity class which represents the entity 'TasksInRoles'.<br/><br/>
	/// Generic entity general purpose functions</summary>
	[Serializable]
	public class TasksInRolesEntity : TasksInRolesEntityBase
	{
		/// <summary>
		/// Creates a new, unsaved link between a task and a role.
		/// </summary>
		public TasksInRolesEntity() : base()
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		/// <param name="taskID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		public TasksInRolesEntity(System.Guid roleID, System.Guid taskID)
			: base(roleID, taskID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="roleID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		/// <param name="taskID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public TasksInRolesEntity(System.Guid roleID, System.Guid taskID, IPrefetchPath prefetchPathToUse) : 
				base(roleID, taskID, prefetchPathToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this TasksInRolesEntity</param>
		/// <param name="roleID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		/// <param name="taskID">PK value for TasksInRoles which data should be fetched into this TasksInRoles object</param>
		public TasksInRolesEntity(System.Guid roleID, System.Guid taskID, IValidator validator)
			: base(roleID, taskID, validator)
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected TasksInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
