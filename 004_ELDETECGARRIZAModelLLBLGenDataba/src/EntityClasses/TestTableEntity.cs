using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'TestTable'.<br/><br/>
	/// </summary>
	[Serializable]
	public class TestTableEntity : TestTableEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public TestTableEntity():base()
		{
		}
		
		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected TestTableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
