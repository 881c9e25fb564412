/*
 * An abstract dictionary contract that declares every IDictionary member abstract, so a subclass
 * supplies all storage and lookup. It only holds two protected fields for subclasses and routes
 * non-generic enumeration through the generic enumerator.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Savant.Collections.Dictionaries
{
    // See : http://msdn.microsoft.com/en-us/library/ms229752(v=vs.80).aspx
    [Serializable()]
    public abstract class NewCachedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
        where TKey : IConvertible, IComparable
    {
        /// <summary>
        /// Unqualified, this name resolves to the Dictionary type in this namespace, the one
        /// CachedDictionary derives from, not the System one.
        /// </summary>
        protected Dictionary<TKey, TValue> databaseDictionary;
        /// <summary>
        /// Keys and values are typed as Object, so subclasses must cast what they read back.
        /// </summary>
        protected System.Collections.Generic.Dictionary<Object, Object> cacheDictionary;

        #region IDictionary<TKey,TValue> Members

        public abstract void Add(TKey key, TValue value);

        public abstract bool ContainsKey(TKey key);

        public abstract ICollection<TKey> Keys { get; }

        public abstract bool Remove(TKey key);

        public abstract bool TryGetValue(TKey key, out TValue value);

        public abstract ICollection<TValue> Values { get; }

        public abstract TValue this[TKey key] { get; set; }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public abstract void Add(KeyValuePair<TKey, TValue> item);

        public abstract void Clear();

        public abstract bool Contains(KeyValuePair<TKey, TValue> item);

        public abstract void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex);

        public abstract int Count { get; }

        public abstract bool IsReadOnly { get; }

        public abstract bool Remove(KeyValuePair<TKey, TValue> item);

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public abstract IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Explicit implementation, so non-generic callers reach the subclass's generic enumerator;
        /// it already is an IEnumerator, so no wrapper is needed.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

    }


}
