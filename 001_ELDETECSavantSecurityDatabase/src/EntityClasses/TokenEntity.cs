using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;


namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Token'.<br/><br/></summary>
	[Serializable]
	public class TokenEntity : TokenEntityBase
	{
		/// <summary>
		/// Creates a new, unsaved Token with no key set.
		/// </summary>
		public TokenEntity() : base()
		{
		}

		/// <summary> CTor</summary>
		/// <param name="iD">Primary key value of the Token which has to be read.</param>
		public TokenEntity(System.Guid iD)
			: base(iD)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="iD">Primary key value of the Token which has to be read.</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		public TokenEntity(System.Guid iD, IPrefetchPath prefetchPathToUse) : 
				base(iD, prefetchPathToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The validator object for this TokenEntity</param>
		/// <param name="iD">Primary key value of the Token which has to be read.</param>
		public TokenEntity(System.Guid iD, IValidator validator)
			: base(iD, validator)
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected TokenEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
