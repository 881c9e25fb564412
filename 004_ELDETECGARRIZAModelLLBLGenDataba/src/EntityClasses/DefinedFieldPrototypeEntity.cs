using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DefinedFieldPrototype'.<br/><br/>
	/// </summary>
	[Serializable]
	public class DefinedFieldPrototypeEntity : DefinedFieldPrototypeEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DefinedFieldPrototypeEntity"/> class.
		/// </summary>
		public DefinedFieldPrototypeEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		public DefinedFieldPrototypeEntity(System.Guid id) : base(id)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public DefinedFieldPrototypeEntity(System.Guid id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DefinedFieldPrototypeEntity"/> class
		/// </summary>
		/// <param name="id">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="validator">The custom validator object for this DefinedFieldPrototypeEntity</param>
		public DefinedFieldPrototypeEntity(System.Guid id, IValidator validator) : base(id, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected DefinedFieldPrototypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
