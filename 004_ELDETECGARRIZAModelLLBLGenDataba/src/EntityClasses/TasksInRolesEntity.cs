using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'TasksInRoles'.<br/><br/>
	/// </summary>
	[Serializable]
	public class TasksInRolesEntity : TasksInRolesEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public TasksInRolesEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public TasksInRolesEntity(System.Guid roleId, System.Guid taskId):base(roleId, taskId)
        {
        }
		
		/// <summary> CTor</summary>
		public TasksInRolesEntity(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse): base(roleId, taskId, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public TasksInRolesEntity(System.Guid roleId, System.Guid taskId, IValidator validator):base(roleId, taskId, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected TasksInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
