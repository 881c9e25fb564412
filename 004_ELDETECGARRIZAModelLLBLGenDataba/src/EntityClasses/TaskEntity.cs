using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'Task'.<br/><br/>
	/// </summary>
	[Serializable]
	public class TaskEntity : TaskEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public TaskEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public TaskEntity(System.Guid id):base(id)
        {
        }
		
		/// <summary> CTor</summary>
		public TaskEntity(System.Guid id, IPrefetchPath prefetchPathToUse): base(id, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public TaskEntity(System.Guid id, IValidator validator):base(id, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected TaskEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
