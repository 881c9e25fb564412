using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'ResourcesInTasks'.<br/><br/>
	/// </summary>
	[Serializable]
	public class ResourcesInTasksEntity : ResourcesInTasksEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public ResourcesInTasksEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public ResourcesInTasksEntity(System.Guid taskId, System.Guid resourceId):base(taskId, resourceId)
        {
        }
		
		/// <summary> CTor</summary>
		public ResourcesInTasksEntity(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse): base(taskId, resourceId, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public ResourcesInTasksEntity(System.Guid taskId, System.Guid resourceId, IValidator validator):base(taskId, resourceId, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected ResourcesInTasksEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
