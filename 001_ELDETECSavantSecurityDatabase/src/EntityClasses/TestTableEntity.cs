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
	/// <summary>Entity class which represents the entity 'TestTable'.<br/><br/></summary>
	[Serializable]
	public class TestTableEntity : TestTableEntityBase
	{
		/// <summary>
		/// No key-taking constructors are declared here, so rows can only be created empty or
		/// loaded through queries and collections.
		/// </summary>
		public TestTableEntity() : base()
		{
		}

		/// <summary>Constructor which is used for deserialization of the object.</summary>
		/// <remarks>Only properly working when the object was serialized using the .NET binary serializer</remarks>
		protected TestTableEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
