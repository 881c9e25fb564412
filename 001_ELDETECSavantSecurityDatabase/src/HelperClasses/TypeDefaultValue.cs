using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>
	/// This class picks the right default values for the indicated types.
	/// </summary>
	[Serializable()]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		/// <summary>
		/// CTor
		/// </summary>
		public TypeDefaultValue()
		{
		}
		
		/// <summary> Implements ITypeDefaultValue.DefaultValue</summary>
		/// <param name="defaultValueType">The type to return the default value for</param>
		/// <returns>the default value for the type defaultValueType</returns>
		public object DefaultValue(Type defaultValueType)
		{
			return GetDefaultValue(defaultValueType);
		}

		#region Class Member Declarations
		/// <summary>
		/// Returns a default value for the type specified.
		/// </summary>
		/// <param name="defaultValueType">The type to return the default value for</param>
		/// <returns>the default value for the type defaultValueType</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{
			object toReturn = null;
			// Types without a case here, such as Char, SByte and the unsigned integers, fall
			// through and return null.
			switch(System.Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.String:
					toReturn = String.Empty;
					break;
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = (byte)0;
					break;
				case TypeCode.DateTime:
					// DateTime.MinValue is used as the "no value" default. It lies outside SQL
					// Server's datetime range if it is written back unchanged.
					toReturn = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					toReturn = 0.0M;
					break;
				case TypeCode.Double:
					toReturn = 0.0;
					break;
				case TypeCode.Int16:
					toReturn = (Int16)0;
					break;
				case TypeCode.Int32:
					toReturn = (Int32)0;
					break;
				case TypeCode.Int64:
					toReturn = (Int64)0;
					break;
				case TypeCode.Object:
					// Of the Object types, only Guid and byte[] get a value. Any other class or
					// struct, including Nullable<T>, returns null.
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = Guid.Empty;
							break;
						case "System.Byte[]":
							// Each call returns a new empty array, so callers never share one
							// instance.
							toReturn = new byte[]{};
							break;
					}
					break;
				case TypeCode.Single:
					toReturn = (Single)0;
					break;
			}
			return toReturn;
		}
		#endregion
	}
}
