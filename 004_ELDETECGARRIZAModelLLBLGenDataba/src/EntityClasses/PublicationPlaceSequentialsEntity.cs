using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'PublicationPlaceSequentials'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PublicationPlaceSequentialsEntity : PublicationPlaceSequentialsEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public PublicationPlaceSequentialsEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public PublicationPlaceSequentialsEntity(System.Guid id):base(id)
        {
        }
		
		/// <summary> CTor</summary>
		public PublicationPlaceSequentialsEntity(System.Guid id, IPrefetchPath prefetchPathToUse): base(id, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public PublicationPlaceSequentialsEntity(System.Guid id, IValidator validator):base(id, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected PublicationPlaceSequentialsEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
