using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Resultfields type safe object appropriate for passing to FillConstructor and the native fetch routines in the helper classes.</summary>
	[Serializable]
	public class ResultsetFields : SD.LLBLGen.Pro.ORMSupportClasses.EntityFields, ISerializable
	{
		#region Class Constructor
		/// <summary>CTor.</summary>
		/// <param name="amountFields">Amount of fields to create.</param>
		public ResultsetFields(int amountFields) : 
				base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		/// <summary>Constructor used for serialization.</summary>
		protected ResultsetFields(SerializationInfo info, StreamingContext context) : 
				base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// The keys "_amountFields" and "_fields" have to match the ones written in
			// GetObjectData. The base size is taken from "_amountFields" before the loop fills the
			// slots.
			System.Collections.ArrayList fields = (System.Collections.ArrayList)info.GetValue("_fields", typeof(System.Collections.ArrayList));

			// Each stored field goes back into the slot it was saved from, so field order survives
			// a round trip.
			for(int i = 0; i < fields.Count;i++)
			{
				this[i] = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fields[i];
			}
		}

		/// <summary>Serializer.</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Count is stored separately so the deserializing constructor can size the base
			// collection before it reads the fields.
			info.AddValue("_amountFields", this.Count);
			// Fields are copied into an ArrayList in index order, which the deserializing
			// constructor relies on when it restores them by position.
			System.Collections.ArrayList fields = new System.Collections.ArrayList(this.Count);
			for(int i = 0; i < this.Count; i++)
			{
				fields.Add(this[i]);
			}
			info.AddValue("_fields", fields, typeof(System.Collections.ArrayList));
		}
		#endregion
	}
}
