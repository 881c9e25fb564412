using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses
{
	/// <summary>Base class for all entities in this assembly. </summary>
	[Serializable]
	public abstract partial class CommonEntityBase : EntityBase2
	{
		#region Class Constructors
		/// <summary>CTor</summary>
		public CommonEntityBase()  : base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="name">Name of the specific entity</param>
		public CommonEntityBase(string name): base(name)
		{
		}
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected CommonEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}
}
