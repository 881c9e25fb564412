using System;
using System.ComponentModel;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	/// <summary>ITypeDefaultValue implementation for this project.</summary>
	[Serializable]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		/// <summary>CTor</summary>
		public TypeDefaultValue()
		{
		}

		/// <summary>Gets the default value for the type specified</summary>
		/// <param name="defaultValueType">the type of which to return the default value for</param>
		/// <returns>the default value for the type</returns>
		public object DefaultValue(Type defaultValueType)
		{
			return GetDefaultValue(defaultValueType);
		}

		/// <summary>Wrapper/helper implementation, only calling into the static codebase</summary>
		/// <param name="defaultValueType">The type to retrieve the default value for</param>
		/// <returns>the type's default value</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			// Any type code not listed below, and any object type other than Guid or byte[], falls
			// through and yields null.
			object toReturn = null;
			switch(Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = (byte)0;
					break;
				case TypeCode.DateTime:
					toReturn = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					toReturn = 0.0M;
					break;
				case TypeCode.Double:
					toReturn = 0.0;
					break;
				case TypeCode.Int16:
					toReturn = (short)0;
					break;
				case TypeCode.Int32:
					toReturn = 0;
					break;
				case TypeCode.Int64:
					toReturn = (long)0;
					break;
				case TypeCode.Object:
					// Guid and byte arrays report TypeCode.Object, so they are told apart by full
					// type name.
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = Guid.Empty;
							break;
						case "System.Byte[]":
							// A new empty array is returned on each call, so callers never share
							// one instance.
							toReturn = new byte[0];
							break;
					}
					break;
				case TypeCode.Single:
					toReturn = (float)0.0;
					break;
				case TypeCode.String:
					toReturn = string.Empty;
					break;
			}
			return toReturn;
		}
	}
}
