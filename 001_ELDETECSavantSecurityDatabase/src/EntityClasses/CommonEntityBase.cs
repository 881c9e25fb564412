using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>
	/// Base class for all Entity classes.
	/// </summary>
	[Serializable()]
	public abstract class CommonEntityBase : EntityBase
	{
		/// <summary>CTor</summary>
		public CommonEntityBase()
		{
		}

		/// <summary>CTor for deserialization</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		protected CommonEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
