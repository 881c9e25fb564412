using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ELDETEC.Savant.Collections.Interfaces;
using ELDETEC.Savant.Collections;

namespace ELDETEC.Savant.Collections.Dictionaries
{
    /// <summary>
    /// A dictionary class capable of supporting the flyweight design pattern:
    /// http://en.wikipedia.org/wiki/Flyweight_pattern
    /// 
    /// This is a complex dictionary class, that stores objects, having the sole purpose
    /// of managing Flyweight objects. The FlyWeight objects are never passed to the outside
    /// world and they can be supported by any "typical" dictionary.
    /// 
    /// This class implements functionality for efficiently managing dictionaries
    /// where many items share the same Flyweight
    /// 
    /// </summary>
    /// <typeparam name="TKey">Key used to access the dictionary</typeparam>
    /// <typeparam name="TValue">The Value stored within this dictionary, it is always Flyweight of type TFlywight</typeparam>
    /// <typeparam name="TFlywight">The underlying fly weight type</typeparam>
    [Serializable()]
    public class FlywightDictionary<TKey, TValue, TFlywight> : ComplexDictionary<TKey, TValue>
        where TKey : IConvertible, IComparable
        where TValue : ISerializable, IFlywight<TFlywight>
        where TFlywight : ISerializable
    {

        #region IDictionary<TKey,TValue> Members
        public override TValue this[TKey key]
        {
            get
            {
                TValue value;
                // TryGetValue follows the cache switch. A missing key throws a plain Exception,
                // and the key in the message is its BinaryFormatter encoding, not readable text.
                if (TryGetValue(key, out value))
                    return value;
                else
                    throw new Exception("Item " + Encode<TKey>(key) + " not found");
                
            }
            set
            {
                // Setting is never supported. Because Add in CachedDictionary writes through this
                // indexer, Add throws NotSupportedException as well.
                throw new NotSupportedException();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// tableName is passed on as the category name.
        /// </summary>
        public FlywightDictionary(string connectionString, string tableName)
            : base(connectionString, tableName)
        {

        }
        #endregion

        
    }
}
