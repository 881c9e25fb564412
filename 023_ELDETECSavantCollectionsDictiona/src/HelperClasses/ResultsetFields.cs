using System;
using System.Collections;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	/// <summary>
	/// Resultset fields class. There is no default way of creating this type of fields object, so you have to create an instance
	/// of this type yourself and pass it to a method which accepts it, or which expects it. 
	/// </summary>
	/// <remarks>
	/// When you want a non-typed fields object, use the methods provided by overloads in DataAccessAdapterBase.
	/// </remarks>
	[Serializable]
	public class ResultsetFields : EntityFields2, ISerializable
	{
		/// <summary>CTor</summary>
		/// <param name="amountFields">Amount fields.</param>
		public ResultsetFields(int amountFields) : base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// contains no actual code
		}

		/// <summary>CTor, for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected ResultsetFields(SerializationInfo info, StreamingContext context) : base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// The fields were stored in index order by GetObjectData, so restoring them by
			// position rebuilds the same layout; the count read above sized the object first.
			ArrayList fields = (ArrayList)info.GetValue("_fields", typeof(ArrayList));
			for(int i = 0; i < fields.Count; i++)
			{
				this[i] = (IEntityField2)fields[i];
			}
		}

		/// <summary> Method required by interface ISerializable, called during serialization of an entity</summary>
		/// <param name="info">Info object.</param>
		/// <param name="context">The context.</param>
		/// <exception cref="ArgumentNullException"> throws if parameter info is null.</exception>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The count is stored separately because the deserializing constructor must pass it to
			// the base constructor before the field list can be read.
			info.AddValue("_amountFields", this.Count);
			ArrayList fields = new ArrayList(this.Count);
			for(int i = 0; i < this.Count; i++)
			{
				// Fields are copied into an ArrayList so that the whole set serializes as one
				// value under a single key.
				fields.Add(this[i]);
			}
			info.AddValue("_fields", fields, typeof(ArrayList));
		}
	}

}
