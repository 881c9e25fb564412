using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'UsersInRoles'.<br/><br/>
	/// </summary>
	[Serializable]
	public class UsersInRolesEntity : UsersInRolesEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public UsersInRolesEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public UsersInRolesEntity(System.Guid roleId, System.Guid userId):base(roleId, userId)
        {
        }
		
		/// <summary> CTor</summary>
		public UsersInRolesEntity(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse): base(roleId, userId, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public UsersInRolesEntity(System.Guid roleId, System.Guid userId, IValidator validator):base(roleId, userId, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected UsersInRolesEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
