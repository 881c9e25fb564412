using System;
using System.Collections;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
	/// <summary>Resultset Fields class which is used with databinding tasks / object based projections.</summary>
	[Serializable]
	public class ResultsetFields : EntityFields, ISerializable
	{
		/// <summary>CTor</summary>
		public ResultsetFields(int amountFields)
			: base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		/// <summary>Implements the deserialization part of the ISerializable for this type.</summary>
		protected ResultsetFields(SerializationInfo info, StreamingContext context)
			: base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
		{
			// The base constructor has already sized the collection from "_amountFields", so each
			// stored field slots in by index.
			ArrayList fieldList = (ArrayList)info.GetValue("_fields", typeof(ArrayList));
			for(int i=0;i<fieldList.Count;i++)
			{
				// Order is preserved, so field i here is field i from the serialized list.
				this[i] = (IEntityField)fieldList[i];
			}
		}

		/// <summary>Implements the serialization part of the ISerializable for this type.</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Written first so the deserializing constructor can size the base collection before
			// the fields are read.
			info.AddValue("_amountFields", this.Count);
			ArrayList fieldList = new ArrayList(this.Count);
			for(int i=0;i<this.Count; i++)
			{
				fieldList.Add(this[i]);
			}
			// Stored as an ArrayList so the deserializing constructor can cast it back and copy by
			// index.
			info.AddValue("_fields", fieldList, typeof(ArrayList));
		}
	}
}
