using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.MetaFramework.HelperClasses
{
		/// <summary>
		/// The TypeDefaultValue class is a helper class for specifying what the default value is for a field in the database 
		/// if a value for that field has to be supplied for an insert / update action and no value was set.
		/// It returns .NET framework defaults for the requested types.</summary>
	[Serializable()]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public TypeDefaultValue()
		{
		}

		#endregion

		#region Class Member Methods

		/// <summary>
		/// Instance entry point required by ITypeDefaultValue. It holds no state and only
		/// delegates.
		/// </summary>
		public object DefaultValue(System.Type defaultValueType)
		{
			return GetDefaultValue(defaultValueType);
		}

		/// <summary>Gets the default value for the type passed in</summary>
		/// <param name="defaultValueType">Type requested</param>
		/// <returns>Numeric type will be returned as 0, DateTime as System.DateTime.MinValue, bool as false, Guid as Guid.Empty and all other types will
		/// return null.</returns>
		public static object GetDefaultValue(System.Type defaultValueType)
		{
			// Any type not matched below gets null. This includes String, Char, SByte, the
			// unsigned integers and byte arrays.
			object toReturn = null;
			// Nullable<T> reports TypeCode.Object and its FullName is not "System.Guid". Nullable
			// fields therefore always get null, never 0 or false.
			switch(System.Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = ((byte)(0));
					break;
				case TypeCode.DateTime:
					toReturn = System.DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					toReturn = ((decimal)(0.0));
					break;
				case TypeCode.Double:
					toReturn = ((double)(0.0));
					break;
				case TypeCode.Int16:
					toReturn = ((short)(0));
					break;
				case TypeCode.Int32:
					toReturn = ((int)(0));
					break;
				case TypeCode.Int64:
					toReturn = ((long)(0));
					break;
				case TypeCode.Object:
					// Guid also reports TypeCode.Object, so it is recognised by name.
					switch(defaultValueType.UnderlyingSystemType.FullName)
					{
						case "System.Guid":
							toReturn = System.Guid.Empty;
							break;
					}
					break;
				case TypeCode.Single:
					toReturn = ((System.Single)(0.0));
					break;
			}
			return toReturn;
		}
		#endregion
	}
}
