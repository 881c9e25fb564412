using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'ResourcesInRoles'.<br/><br/>
	/// </summary>
	[Serializable]
	public class ResourcesInRolesEntity : ResourcesInRolesEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public ResourcesInRolesEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public ResourcesInRolesEntity(System.Guid roleId, System.Guid resourceId):base(roleId, resourceId)
        {
        }
		
		/// <summary> CTor</summary>
		public ResourcesInRolesEntity(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse): base(roleId, resourceId, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public ResourcesInRolesEntity(System.Guid roleId, System.Guid resourceId, IValidator validator):base(roleId, resourceId, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected ResourcesInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
