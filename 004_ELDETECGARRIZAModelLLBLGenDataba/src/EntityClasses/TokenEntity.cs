using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'Token'.<br/><br/>
	/// </summary>
	[Serializable]
	public class TokenEntity : TokenEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public TokenEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public TokenEntity(System.Guid id):base(id)
        {
        }
		
		/// <summary> CTor</summary>
		public TokenEntity(System.Guid id, IPrefetchPath prefetchPathToUse): base(id, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public TokenEntity(System.Guid id, IValidator validator):base(id, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected TokenEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
