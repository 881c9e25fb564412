// Stand-in for FluorineFx's type mapping (the FluorineFx library is not served), for JSON instead of
// AMF: a call's JSON arguments become the parameter types (primitives, strings, Guid, DateTime, enums,
// lists, arrays, dictionaries, value objects by their public fields and settable properties; an
// untyped object becomes an ASObject and an untyped array an ArrayCollection; an object may name its
// .NET class in "__type", as AMF carries the class alias), and a result becomes plain JSON values
// with the [Transient] members left out. An object met again inside itself (a child's Parent) is
// sent as null, since JSON has no references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;
using FluorineFx.AMF3;

namespace FluorineFx.Host
{
    internal static class JsonMapper
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A value as JavaScriptSerializer.DeserializeObject gives it, converted to the given type.</summary>
        public static object ToType(object value, Type type)
        {
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            var dictionary = value as Dictionary<string, object>;
            object hint;
            if (dictionary != null && dictionary.TryGetValue("__type", out hint))
            {
                var named = BuildManager.GetType((string)hint, false);
                if (named == null || !type.IsAssignableFrom(named))
                    throw new InvalidCastException(hint + " is not a " + type.FullName + ".");
                type = named;
            }

            if (type == typeof(object) || type == typeof(ASObject) || type == typeof(ArrayCollection))
            {
                var untyped = ToUntyped(value);
                if (!type.IsInstanceOfType(untyped))
                    throw new InvalidCastException("Cannot convert " + value + " to " + type.FullName + ".");
                return untyped;
            }
            if (type.IsEnum)
                return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            if (type == typeof(Guid))
                return new Guid((string)value);
            if (type == typeof(DateTime))
            {
                if (value is DateTime)
                    return ((DateTime)value).Kind == DateTimeKind.Utc ? ((DateTime)value).ToLocalTime() : value;
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            if (type == typeof(string))
                return (string)value;
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

            var items = value as object[];
            if (items != null)
            {
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(type.GetElementType(), items.Length);
                    for (var i = 0; i < items.Length; i++)
                        array.SetValue(ToType(items[i], type.GetElementType()), i);
                    return array;
                }
                var elementType = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                var list = (IList)Activator.CreateInstance(type.IsInterface ? typeof(List<>).MakeGenericType(elementType) : type);
                foreach (var item in items)
                    list.Add(ToType(item, elementType));
                return list;
            }
            if (dictionary == null)
                throw new InvalidCastException("Cannot convert " + value + " to " + type.FullName + ".");

            if (typeof(IDictionary).IsAssignableFrom(type) || (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDictionary<,>)))
            {
                var keyValue = type.IsGenericType ? type.GetGenericArguments() : new[] { typeof(object), typeof(object) };
                var map = (IDictionary)Activator.CreateInstance(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(keyValue) : type);
                foreach (var pair in dictionary)
                    map.Add(ToType(pair.Key, keyValue[0]), ToType(pair.Value, keyValue[1]));
                return map;
            }

            var result = Activator.CreateInstance(type, true);
            foreach (var pair in dictionary)
            {
                var property = type.GetProperties(Members).FirstOrDefault(p => p.Name == pair.Key && p.GetIndexParameters().Length == 0);
                if (property != null && property.GetSetMethod() != null)
                {
                    property.SetValue(result, ToType(pair.Value, property.PropertyType), null);
                    continue;
                }
                var field = type.GetFields(Members).FirstOrDefault(f => f.Name == pair.Key);
                if (field != null && !field.IsInitOnly)
                    field.SetValue(result, ToType(pair.Value, field.FieldType));
            }
            return result;
        }

        private static object ToUntyped(object value)
        {
            var dictionary = value as Dictionary<string, object>;
            if (dictionary != null)
            {
                var result = new ASObject();
                foreach (var pair in dictionary)
                    result.Add(pair.Key, ToUntyped(pair.Value));
                return result;
            }
            var items = value as object[];
            if (items != null)
            {
                var result = new ArrayCollection();
                result.AddRange(items.Select(ToUntyped));
                return result;
            }
            return value;
        }

        /// <summary>A result as plain values (strings, numbers, dates, lists, string-keyed dictionaries) for JavaScriptSerializer.</summary>
        public static object ToPlain(object value)
        {
            return ToPlain(value, new List<object>());
        }

        private static object ToPlain(object value, List<object> path)
        {
            if (value == null || value is string || value is DateTime || value is decimal || value.GetType().IsPrimitive || value.GetType().IsEnum)
                return value;
            if (value is Guid)
                return value.ToString();
            var dictionary = value as IDictionary;
            if (dictionary != null)
            {
                var result = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in dictionary)
                    result[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = ToPlain(entry.Value, path);
                return result;
            }
            var items = value as IEnumerable;
            if (items != null)
                return items.Cast<object>().Select(item => ToPlain(item, path)).ToList();
            // Only the chain of objects being written is tracked: an object met again inside
            // itself becomes null, and removing it from the path afterwards means an object shared
            // by two siblings is written out twice. AMF3, which FluorineFx writes, sends any later
            // occurrence as a reference instead.
            if (path.Any(seen => ReferenceEquals(seen, value)))
                return null;

            path.Add(value);
            var members = new Dictionary<string, object>();
            foreach (var property in value.GetType().GetProperties(Members))
                if (property.GetGetMethod() != null && property.GetIndexParameters().Length == 0 && !Attribute.IsDefined(property, typeof(TransientAttribute)))
                    members[property.Name] = ToPlain(property.GetValue(value, null), path);
            foreach (var field in value.GetType().GetFields(Members))
                if (!Attribute.IsDefined(field, typeof(TransientAttribute)))
                    members[field.Name] = ToPlain(field.GetValue(value), path);
            path.RemoveAt(path.Count - 1);
            return members;
        }
    }
}
