namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>Base class for all Entity classes</summary>
	[global::System.Serializable]
	public abstract class CommonEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase
	{
		#region Class Constructors

		/// <summary>CTor</summary>
		public CommonEntityBase()
			: base()
		{
		}

		/// <summary>ctor for deserialization</summary>
		/// <param name="info">ser info</param>
		/// <param name="context">streaming context</param>
		protected CommonEntityBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}
}
