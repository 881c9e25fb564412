using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'Sequential'.<br/><br/>
	/// </summary>
	[Serializable]
	public class SequentialEntity : SequentialEntityBase
	{
        #region Construtors
        /// <summary>Empty CTor</summary>
		public SequentialEntity():base()
		{
		}
		
        /// <summary> CTor</summary>
		public SequentialEntity(System.String name, System.Int64 value):base(name, value)
        {
        }
		
		/// <summary> CTor</summary>
		public SequentialEntity(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse): base(name, value, prefetchPathToUse)
		{
        }

		/// <summary> CTor</summary>
		public SequentialEntity(System.String name, System.Int64 value, IValidator validator):base(name, value, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected SequentialEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion
	}
}
