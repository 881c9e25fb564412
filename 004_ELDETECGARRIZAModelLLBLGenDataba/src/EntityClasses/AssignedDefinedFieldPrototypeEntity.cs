using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'AssignedDefinedFieldPrototype'.<br/><br/>
	/// </summary>
	[Serializable]
	public class AssignedDefinedFieldPrototypeEntity : AssignedDefinedFieldPrototypeEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AssignedDefinedFieldPrototypeEntity"/> class.
		/// </summary>
		public AssignedDefinedFieldPrototypeEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AssignedDefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AssignedDefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AssignedDefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="validator">The custom validator object for this AssignedDefinedFieldPrototypeEntity</param>
		public AssignedDefinedFieldPrototypeEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected AssignedDefinedFieldPrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
