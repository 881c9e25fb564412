using System;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>
	/// Implementation of the ITypeDefaultValue interface. 
	/// </summary>
	[Serializable]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		/// <summary>
		/// CTor
		/// </summary>
		public TypeDefaultValue()
		{
		}
		
		#region Methods defined in ITypeDefaultValue
		/// <summary>
		/// Returns the defaultvalue for the type specified
		/// </summary>
		/// <param name="defaultValueType">The type to return a value for</param>
		/// <returns>a default value for the type specified</returns>
		public object DefaultValue(Type defaultValueType) 
		{
			return GetDefaultValue(defaultValueType);
		}
		#endregion
		
		/// <summary>
		/// static version which is used by DaoBase for converting a type's value to DB value
		/// </summary>
		/// <param name="defaultValueType">The type to return a value for</param>
		/// <returns>a default value for the type specified</returns>
		public static object GetDefaultValue(Type defaultValueType)
		{ 			
			// Type codes not listed below, such as Char, SByte or the unsigned types, fall through
			// and yield null.
			object toReturn = null;
			// A null type gives TypeCode.Empty, which matches no case, so the result is null.
			switch(Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.String:
					toReturn = string.Empty;
					break;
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
					toReturn = (decimal)0.0;
					break;
				case TypeCode.Double:
					toReturn = (double)0.0;
					break;
				case TypeCode.Int16:
					toReturn = (Int16)0;
					break;
				case TypeCode.Int32:
					toReturn = (int)0;
					break;
				case TypeCode.Int64:
					toReturn = (long)0;
					break;
				case TypeCode.Object:
					// Guid, byte[] and Nullable<T> all report TypeCode.Object, so they are told
					// apart by full name. Nullable<DateTime> matches neither name and yields null.
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = System.Guid.Empty;
							break;
						case "System.Byte[]":
							// A new empty array is made on each call, so no two callers share one
							// instance.
							toReturn = new byte[]{};
							break;
					}
					break;
				case TypeCode.Single:
					toReturn = (float)0;
					break;
			}
			return toReturn;
		}
	}
}
