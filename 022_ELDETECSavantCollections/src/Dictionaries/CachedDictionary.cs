using System;
using System.Collections.Generic;
using System.Linq;
using ORM = SD.LLBLGen.Pro.ORMSupportClasses;
using Generic = System.Collections.Generic;

using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;

namespace ELDETEC.Savant.Collections.Dictionaries
{
    /// <summary>
    /// Dictionary that caches the values and the links between its nodes, sharing the cache among the instances of the same dictionary
    /// </summary>
    /// <typeparam name="TKey">Key used to access the dictionary</typeparam>
    /// <typeparam name="TValue">Value stored into the dictionary</typeparam>
    public abstract class CachedDictionary<TKey, TValue> : Dictionary<TKey, TValue> where TKey : IConvertible, IComparable
    {

        /// <summary>
        /// True to enable the cache, false disables it and switches operations back to the dictionaries default functionality
        /// Applies only to the dictionary instance
        /// </summary>
        protected bool enableCache;

        /// <summary>
        /// Stores all the values of the nodes under this dictionary. 
        /// The first key is the dictionary name, the second is the node ID,
        /// the third is the cached dictionary of values.
        /// </summary>
        protected static Generic.Dictionary<string, Generic.Dictionary<Guid, Generic.Dictionary<TKey, TValue>>> CategoryValueCache;

        /// <summary>
        /// Stores all the inheritance generated under this dictionary.
        /// Inheritance relations  between nodes: [Dictionary.Name][Node ID of father][Key][Node Id of son]
        /// </summary>
        protected static Generic.Dictionary<string, Generic.Dictionary<Guid, Generic.Dictionary<TKey, Guid>>> CategoryInheritanceCache;

        /// <summary>
        /// Stores all the unique root keys and values
        /// </summary>
        protected static Generic.Dictionary<string, Generic.Dictionary<TKey, TValue>> CategoryRootValueCache;

        /// <summary>
        /// All the unique root keys and the nodes which they refer to
        /// </summary>
        protected static Generic.Dictionary<string, Generic.Dictionary<TKey,Guid>> CategoryRootInheritanceCache;

        /// <summary>
        /// static locks, one per category, dictionary with dictionary name as key and an arbitrary object as value.
        /// This is used to manage the cache between different instances of the smae dictionary.
        /// Protection on the shared cache and on the database dictionry upon which the cache is based
        /// </summary>
        protected static Generic.Dictionary<string, object> CacheLock;

        /// <summary>
        /// Guards the creation of the shared static caches and of the per category locks
        /// </summary>
        private static readonly object StaticInitLock = new object();

        #region IDictionary<TKey,TValue> Members
        /// <summary>
        /// Every member locks the object kept for its dictionary name, so all instances of the same
        /// dictionary share one lock. The lock is reentrant, so a member that calls another under
        /// it, such as Add calling this[], does not deadlock.
        /// </summary>
        public override TValue this[TKey key]
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    if (EnableCache)
                        return CurrentNodeValueCache[key];
                    else
                        return base[key];
                }
            }
            set
            {
                lock (CacheLock[DictionaryName])
                {
                    // With the cache on, the shared cache is updated and then the base store is
                    // always written too. With it off, only the base store changes.
                    if (EnableCache)
                        CurrentNodeValueCache[key] = value;

                    base[key] = value;
                }
            }
        }

        public override void Add(TKey key, TValue value)
        {
            lock (CacheLock[DictionaryName])
            {
                // A duplicate key throws ArgumentException. The check and the write run under the
                // same lock, so no other instance of this dictionary can add the key in between.
                if (ContainsKey(key))
                    throw new ArgumentException("An element with the same key already exists in the dictionary");
                // The write goes through the virtual indexer, so a subclass whose indexer setter
                // throws (FlywightDictionary) makes Add throw as well.
                this[key] = value;
            }
        }

        public override void Add(KeyValuePair<TKey, TValue> pair)
        {
            lock (CacheLock[DictionaryName])
            {
                if (ContainsKey(pair.Key))
                    throw new ArgumentException("An element with the same key already exists in the dictionary");
                this[pair.Key] = pair.Value;
            }
        }

        public override bool Remove(TKey key)
        {
            lock (CacheLock[DictionaryName])
            {
                // IsReadOnly on the stored dictionary is numeric, and any value above zero forbids
                // removal. The check comes first, so removing a missing key from a read-only
                // dictionary still throws.
                if (dictionary.IsReadOnly > 0)
                    throw new Exception("Dictionary is read only");

                if (ContainsKey(key))
                {
                    // Both the cached value and the cached link to the child node under this key
                    // are dropped, so a later Open of the same key queries the database again.
                    if (EnableCache)
                    {
                        CurrentNodeValueCache.Remove(key);
                        CurrentNodeInheritanceCache.Remove(key);
                    }
                    return base.Remove(key);
                }
                return false;
            }
        }

        public override bool Remove(KeyValuePair<TKey, TValue> pair)
        {
            lock (CacheLock[DictionaryName])
            {
                if (dictionary.IsReadOnly > 0)
                    throw new Exception("Dictionary is read only");

                if (ContainsKey(pair.Key))
                {
                    if (EnableCache)
                    {
                        CurrentNodeValueCache.Remove(pair.Key);
                        CurrentNodeInheritanceCache.Remove(pair.Key);
                    }
                    return base.Remove(pair.Key);
                }
                return false;
            }
        }

        public override void Clear()
        {
            lock (CacheLock[DictionaryName])
            {
                //Temporarily disable cache so that the base method works correctly
                bool tempEnableCache = EnableCache;
                // Switching the cache off nulls the shared caches of this dictionary name for
                // every instance, not only this one. Switching it back on does not refill them;
                // they are rebuilt on the next access.
                EnableCache = false;
                base.Clear();
                EnableCache = tempEnableCache;
            }
        }

        public override ICollection<TValue> Values
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    // This is the cache's own collection view, not a copy, so it follows later
                    // changes to the cache.
                    if (EnableCache)
                        return CurrentNodeValueCache.Values;
                    else
                        return base.Values;
                }
            }
        }

        public override ICollection<TKey> Keys
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    if (EnableCache)
                        return CurrentNodeValueCache.Keys;
                    else
                        return base.Keys;
                }
            }
        }
        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members
        public override bool Contains(KeyValuePair<TKey, TValue> pair)
        {
            lock (CacheLock[DictionaryName])
            {
                if (EnableCache)
                    return CurrentNodeValueCache.Contains(pair);
                else
                    return base.Contains(pair);
            }
        }

        public override bool ContainsKey(TKey key)
        {
            lock (CacheLock[DictionaryName])
            {
                if (EnableCache)
                    return CurrentNodeValueCache.ContainsKey(key);
                else
                    return base.ContainsKey(key);
            }
        }

        public override bool ContainsValue(TValue value)
        {
            lock (CacheLock[DictionaryName])
            {
                if (EnableCache)
                    return CurrentNodeValueCache.ContainsValue(value);
                else
                    return base.ContainsValue(value);
            }
        }

        public override bool TryGetValue(TKey key, out TValue value)
        {
            lock (CacheLock[DictionaryName])
            {
                if (EnableCache)
                    return CurrentNodeValueCache.TryGetValue(key, out value);
                else
                    return base.TryGetValue(key, out value);
            }
        }

        public override int Count
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    if (EnableCache)
                        return CurrentNodeValueCache.Count;
                    else
                        return base.Count;
                }
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    return base.IsReadOnly;
                }
            }
            set
            {
                lock (CacheLock[DictionaryName])
                {
                    base.IsReadOnly = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Key of the current node
        /// </summary>
        public override TKey CurrentNodeKey
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    return base.CurrentNodeKey;
                }
            }
            set
            {
                lock (CacheLock[DictionaryName])
                {
                    base.CurrentNodeKey = value;
                }
            }
        }

        /// <summary>
        /// Value of the current node.
        /// Set is not cache accelerated
        /// </summary>
        public override TValue CurrentNodeValue
        {
            get
            {
                lock (CacheLock[DictionaryName])
                {
                    return base.CurrentNodeValue;
                }
            }
            set
            {
                lock (CacheLock[DictionaryName])
                {
                    base.CurrentNodeValue = value;
                }
            }
        }

        /// <summary>
        /// True to enable the cache, false disables it and switches operations back to the dictionaries default functionality
        /// </summary>
        public bool EnableCache
        {
            get { return enableCache; }
            set
            {
                lock (CacheLock[DictionaryName])
                {
                    // Nulling is the reset. ValueCache and InheritanceCache recreate empty maps on
                    // the next read, and a null root value cache is reloaded through ToDictionary.
                    // The enableCache flag stays per instance while the caches are shared.
                    if (!value)
                    {
                        ValueCache = null;
                        InheritanceCache = null;
                        RootValueCache = null;
                        RootInheritanceCache = null;
                    }

                    enableCache = value;
                }
            }
        }

        /// <summary>
        /// Returns the reference to the values stored into the cache or, if they are not already in cache, generates them
        /// </summary>
        protected Generic.Dictionary<TKey, TValue> CurrentNodeValueCache
        {
            get
            {
                // A null CurrentNodeID means the root node. Its values live in a separate per-name
                // cache because a Guid key cannot be null. This getter takes no lock; callers
                // already hold it.
                if (CurrentNodeID == null)
                {
                    if (RootValueCache == null)
                    {
                        // The first access loads the whole node through ToDictionary. Later reads
                        // do not go back to the base until the cache is reset.
                        RootValueCache = ToDictionary();
                    }
                    return RootValueCache;
                }
                else
                {
                    if (!ValueCache.ContainsKey(CurrentNodeID.Value))
                        ValueCache[CurrentNodeID.Value] = ToDictionary();

                    return ValueCache[CurrentNodeID.Value];
                }
            }
        }

        /// <summary>
        /// Returns the reference to the inheritance/links stored into the cache or, if they are not already in cache, generates them
        /// </summary>
        protected Generic.Dictionary<TKey, Guid> CurrentNodeInheritanceCache
        {
            get
            {
                // Link maps start empty and only Open fills them, so a missing key here means "not
                // looked up yet", not "no such child".
                if (CurrentNodeID == null)
                {
                    if (RootInheritanceCache == null)
                    {
                        RootInheritanceCache = new Generic.Dictionary<TKey, Guid>();
                    }
                    return RootInheritanceCache;
                }
                else
                {
                    if (!InheritanceCache.ContainsKey(CurrentNodeID.Value))
                        InheritanceCache[CurrentNodeID.Value] = new Generic.Dictionary<TKey, Guid>();

                    return InheritanceCache[CurrentNodeID.Value];
                }
            }
        }

        /// <summary>
        /// Caches all the values of the nodes in the dictionary.
        /// The key is the node ID, the value is the cached dictionary of values
        /// </summary>
        protected Generic.Dictionary<Guid, Generic.Dictionary<TKey, TValue>> ValueCache
        {
            get
            {
                // A missing or null entry is replaced with an empty map, so assigning null through
                // the setter acts as a reset.
                if (!CategoryValueCache.ContainsKey(DictionaryName) || CategoryValueCache[DictionaryName] == null)
                {
                    CategoryValueCache[DictionaryName] = new Generic.Dictionary<Guid, Generic.Dictionary<TKey, TValue>>();
                }
                return CategoryValueCache[DictionaryName];
            }
            set
            {
                CategoryValueCache[DictionaryName] = value;
            }
        }

        /// <summary>
        /// Cache for the links between the values.
        /// Inheritance relations  between nodes: [Node ID of father][Key][Node Id of son]
        /// </summary>
        protected Generic.Dictionary<Guid, Generic.Dictionary<TKey, Guid>> InheritanceCache
        {
            get
            {
                if (!CategoryInheritanceCache.ContainsKey(DictionaryName) || CategoryInheritanceCache[DictionaryName] == null)
                {
                    CategoryInheritanceCache[DictionaryName] = new Generic.Dictionary<Guid, Generic.Dictionary<TKey, Guid>>();
                }
                return CategoryInheritanceCache[DictionaryName];
            }
            set
            {
                CategoryInheritanceCache[DictionaryName] = value;
            }
        }

        /// <summary>
        /// Unique root node keys and values
        /// </summary>
        protected Generic.Dictionary<TKey, TValue> RootValueCache
        {
            get
            {
                // Unlike ValueCache, a missing entry returns null, which CurrentNodeValueCache and
                // CurrentNodeInheritanceCache treat as "not built yet".
                if (!CategoryRootValueCache.ContainsKey(DictionaryName))
                {
                    return null;
                }
                return CategoryRootValueCache[DictionaryName];
            }
            set
            {
                CategoryRootValueCache[DictionaryName] = value;
            }
        }

        /// <summary>
        /// Unique root node keys and the nodes which they refer to
        /// </summary>
        protected Generic.Dictionary<TKey, Guid> RootInheritanceCache
        {
            get
            {
                if (!CategoryRootInheritanceCache.ContainsKey(DictionaryName))
                {
                    return null;
                }
                return CategoryRootInheritanceCache[DictionaryName];
            }
            set
            {
                CategoryRootInheritanceCache[DictionaryName] = value;
            }
        }

        #region Constructors
        public CachedDictionary(string connectionString, string categoryName) : base(connectionString, categoryName) 
        {
            // The static caches exist once per closed generic type (each TKey/TValue pair), and
            // several instances may be constructed at once. This lock creates each map and each
            // per-name lock object only once.
            lock (StaticInitLock)
            {
                if (CategoryValueCache == null)
                    CategoryValueCache = new Generic.Dictionary<string, Generic.Dictionary<Guid, Generic.Dictionary<TKey, TValue>>>();

                if (CategoryInheritanceCache == null)
                    CategoryInheritanceCache = new Generic.Dictionary<string, Generic.Dictionary<Guid, Generic.Dictionary<TKey, Guid>>>();

                if (CategoryRootValueCache == null)
                    CategoryRootValueCache = new Generic.Dictionary<string, Generic.Dictionary<TKey, TValue>>();

                if (CategoryRootInheritanceCache == null)
                    CategoryRootInheritanceCache = new Generic.Dictionary<string, Generic.Dictionary<TKey, Guid>>();

                if (CacheLock == null)
                    CacheLock = new Generic.Dictionary<string, object>();

                if (!CacheLock.ContainsKey(DictionaryName))
                    CacheLock[DictionaryName] = new object();
            }
            // This must come after the per-name lock is created, because the EnableCache setter
            // locks on CacheLock[DictionaryName].
            EnableCache = true;
        }
        #endregion

        #region Flushes the cache

        /// <summary>
        /// Every time you do a modificationon the dictionary data the cache need to be flushed
        /// </summary>
        /// <param name="key">Node key that you renamed</param>
        public override void Rename(TKey key)
        {
            lock (CacheLock[DictionaryName])
            {
                // Cached values and links are keyed by node keys, so after a rename every cache of
                // this dictionary name is discarded for all instances. The root caches are set to
                // null and are rebuilt on the next access.
                base.Rename(key);
                ValueCache = new Generic.Dictionary<Guid, Generic.Dictionary<TKey, TValue>>();
                InheritanceCache = new Generic.Dictionary<Guid, Generic.Dictionary<TKey, Guid>>();
                RootValueCache = null;
                RootInheritanceCache = null;
            }
        }
        #endregion

        /// <summary>
        /// Go to the node father of the current branch
        /// </summary>
        /// <returns>True if could go one upper leavel, false if it was already in the root node</returns>
        public override bool Up()
        {
            lock (CacheLock[DictionaryName])
            {
                return base.Up();
            }
        }

        /// <summary>
        /// Opens the branch identified by the keys, one level for each key.
        /// If the link to the child node is already in the cache it just switches branch,
        /// otherwise it reads the link from the database, stores it into the cache and switches branch
        /// </summary>
        /// <param name="keys"></param>
        public override void Open(params TKey[] keys)
        {
            lock (CacheLock[DictionaryName])
            {
                // keys must not be empty, because First() throws InvalidOperationException on an
                // empty array. Each key opens one level, and the call recurses on the remaining
                // keys.
                if (CurrentNodeInheritanceCache.ContainsKey(keys.First()))
                {
                    // The father is pushed before moving, in both branches, so the stack follows
                    // the opened path.
                    fatherNodes.Push(CurrentNodeID);
                    CurrentNodeID = CurrentNodeInheritanceCache[keys.First()];

                    if (keys.Count() > 1)
                        Open(keys.Skip(1).ToArray());
                    
                }
                else
                {
                    //Go deeper into the son nodes. Now check in the dictionary if the link exists
                    //This must be done because otherwise it would be impossible to know if a missing key means a branch without entries or means that we have to download its entries for the first time
                    String encodedKey = Encode<TKey>(keys.First());
                                       
                    EntityCollection<ItemEntity> items = new EntityCollection<ItemEntity>();
                    ORM.IRelationPredicateBucket bucket = new ORM.RelationPredicateBucket();
                    // The child is matched by its encoded key, by this dictionary and by the
                    // current node as father. At the root the father value is null.
                    bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
                    bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                    bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);

                    adapter.FetchEntityCollection(items, bucket);

                    if (items.Count > 0)
                    {

                        //In all cases we save in the cache the fact that the fetched node was a child of the current one
                        fatherNodes.Push(CurrentNodeID);
                        // If several items share the key under the same father, only the first one
                        // is used.
                        CurrentNodeID = items[0].ID;

                        //Adding links to the cache, there will be the current node on top of the nodes stack
                        if (fatherNodes.Peek() != null)
                        {
                            // The father's link map already exists, because
                            // CurrentNodeInheritanceCache created it in the check above. The link
                            // is stored under CurrentNodeKey of the node just entered, while that
                            // check looks up keys.First(), so the two must match for the next Open
                            // to hit the cache.
                            InheritanceCache[fatherNodes.Peek().Value].Add(CurrentNodeKey, (Guid)CurrentNodeID);
                        }
                        else  //It's a root node
                        {
                            // The root link map was likewise created by the check above. Add
                            // throws if the key is already linked.
                            RootInheritanceCache.Add(CurrentNodeKey, (Guid)CurrentNodeID);
                        }

                        /* 
                         * If there is a subsequent key level, it is opened as well
                         */
                        if (keys.Count() > 1)
                            Open(keys.Skip(1).ToArray());
                    }
                    else
                    {
                        // Levels opened by earlier keys stay opened when a deeper key is missing.
                        throw new ArgumentException("There is no item with key " + keys.First());
                    }
                }
            }
        }
    }
}
