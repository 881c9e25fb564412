///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.5
// Code is generated on: 07/14/2015 17:20:56
// Code was generated for: SQL Server > Microsoft SQL Server 2008 R2 (10.50.x) Express X64 Edition (64-bit). (.NET 4.0)
// Templates vesion: 3.5.0.0./Entity (DQE/SD.LLBLGen.Pro.ORMSupportClasses.NET35/SelfServicing templates)
//
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Common base class for the entity classes of this project.
	/// </summary>
	[Serializable]
	public abstract class CommonEntityBase : EntityBase
	{
		#region Constructors
		/// <summary>CTor</summary>
		public CommonEntityBase()
		{
		}

		/// <summary>Constructor for serialization purposes</summary>
		/// <param name="info">The serialization info</param>
		/// <param name="context">the streaming context</param>
		protected CommonEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}
}
