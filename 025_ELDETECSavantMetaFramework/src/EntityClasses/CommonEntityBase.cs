using System;
using System.Runtime.Serialization;

using ELDETEC.Savant.MetaFramework.DaoClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Base class for all entity classes
	/// </summary>
	[Serializable]
	public abstract class CommonEntityBase : EntityBase
	{
		#region Class Member Declarations
		#endregion

		/// <summary>CTor</summary>
		public CommonEntityBase() : base()
		{
		}

		/// <summary>Constructor for deserialization</summary>
		protected CommonEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
