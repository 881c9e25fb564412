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
	/// <summary>Entity class which represents the entity 'ResourcesInTasks'.<br/><br/>
	/// Generic entity general purpose functions</summary>
	[Serializable]
	public class ResourcesInTasksEntity : ResourcesInTasksEntityBase
	{
		/// <summary>
		/// Creates a new, unsaved link between a resource and a task, with both key parts unset.
		/// </summary>
		public ResourcesInTasksEntity() : base()
		{
		}

		/// <summary> CTor</summary>
		/// <param name="taskID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		public ResourcesInTasksEntity(System.Guid taskID, System.Guid resourceID)
			: base(taskID, resourceID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="taskID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public ResourcesInTasksEntity(System.Guid taskID, System.Guid resourceID, IPrefetchPath prefetchPathToUse) : 
				base(taskID, resourceID, prefetchPathToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this ResourcesInTasksEntity</param>
		/// <param name="taskID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceID">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		public ResourcesInTasksEntity(System.Guid taskID, System.Guid resourceID, IValidator validator)
			: base(taskID, resourceID, validator)
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected ResourcesInTasksEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
