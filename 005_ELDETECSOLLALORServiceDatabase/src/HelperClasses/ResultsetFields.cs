using System;
using System.Collections;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>Resultset definition object which defines the selection of fields in a resultset, using 0..N expressions or an array of EntityFields.</summary>
	[Serializable]
	public class ResultsetFields : EntityFields, ISerializable
	{
		#region Class Member Declarations
		#endregion


		/// <summary>CTor. Creates an empty, but initialized EntityFields object</summary>
		/// <param name="amountFields">amount fields</param>
		public ResultsetFields(int amountFields) : base( amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		/// <summary>CTor for deserialization.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected ResultsetFields(SerializationInfo info, StreamingContext context) : base( info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// The key "_fields" must match the one written in GetObjectData, or GetValue throws
			// SerializationException.
			ArrayList fieldsToDeserialize = (ArrayList)info.GetValue("_fields", typeof(ArrayList));
			
			// Assumes the list holds no more entries than "_amountFields", which sized the base
			// object. GetObjectData writes both from the same Count.
			for(int i = 0; i < fieldsToDeserialize.Count; i++)
			{
				// Fields are restored by position, so their order is preserved across
				// serialization.
				this[i] = (IEntityField) fieldsToDeserialize[i];
			}
		}

		/// <summary>Get serialization data</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Fill the array with all the fields first.
			info.AddValue("_amountFields", this.Count);
			// The count is written before the fields so the deserializing constructor can size the
			// base object before filling it.
			ArrayList contentsToSerialize = new ArrayList( this.Count);
			
			for(int i = 0; i < this.Count; i++)
			{
				contentsToSerialize.Add( this[i]);
			}
			// The list is stored as an ArrayList to match the type the deserializing constructor
			// reads back.
			info.AddValue("_fields", contentsToSerialize, typeof(ArrayList));
		}
	}
}
