/*
 * Stores a tree of key/value items in a database through LLBLGen Pro entities and exposes one
 * level of that tree at a time as an IDictionary. A dictionary row with a given name is found or
 * created at construction. Every item row belongs to that dictionary and to a father item, and
 * root-level items have no father. Each lookup, write and count builds a predicate bucket on
 * dictionary ID, father ID and the encoded key or value, then runs it through the shared
 * DataAccessAdapter. Open moves the current node down into a child and pushes the previous node on
 * a stack, so Up and ToRoot can walk back; subclasses supply Encode and Decode, which turn keys
 * and values into the stored strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.DatabaseSpecific;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;

namespace ELDETEC.Savant.Collections.Dictionaries
{
    /// <summary>
    /// Only the navigation stack and a few cached entities live in memory. Item reads query the
    /// database on each call, and writes go straight to storage through the adapter.
    /// </summary>
    [Serializable]
    public abstract class Dictionary<TKey, TValue> :
        System.Collections.Generic.IDictionary < TKey, TValue >
        where TKey : IConvertible,IComparable
    {
        protected UnitOfWork2 unitOfWork;
        /// <summary>
        /// Adapter created by the constructor with the given connection string. Every query and
        /// save in the class goes through it, so it must exist before DictionaryName is first set.
        /// </summary>
        protected DataAccessAdapter adapter;

        /// <summary>
        /// Backing field for the dictionary property. It holds the dictionary row whose ID scopes
        /// every item query.
        /// </summary>
        private DictionaryEntity _dictionary;

        /// <summary>
        /// IDs of the nodes left behind by Open, most recent on top, where a null entry stands for
        /// the root level. Its depth equals the number of Open steps not yet undone by Up.
        /// </summary>
        protected Stack<Guid?> fatherNodes;
        /// <summary>
        /// Cache of the entity for currentNodeID. CurrentNode reloads it when it is null or its ID
        /// differs.
        /// </summary>
        protected ItemEntity currentNode;
        /// <summary>
        /// ID of the open node, or null at the root. Item queries use it as the FatherID filter.
        /// </summary>
        protected Guid? currentNodeID;

        protected string ConnectionString;

        protected bool caching;

        #region Child to override

        /// <summary>
        /// Decode and Encode map between typed keys or values and the strings stored in item rows.
        /// Every lookup compares encoded strings, so equal keys must encode to the same string, and
        /// Decode must reverse Encode for what Keys, Values and ToDictionary read back.
        /// </summary>
        protected abstract T Decode<T>(string value);
        protected abstract string Encode<T>(T value);

        #endregion

        #region IDictionary Members

        /// <summary>
        /// Gets or sets the element with the specified key.
        /// </summary>
        virtual public TValue this[TKey key]
        {
            get
            {
                TValue valueToReturn;
                if (TryGetValue(key, out valueToReturn))
                {
                    return valueToReturn;
                } 
                else
                {
                    // The message shows the encoded form of the key, as it is stored in the
                    // database.
                    throw new System.Collections.Generic.KeyNotFoundException("Item "+Encode(key)+" not found");
                }
            }
            set
            {
                // The fresh instance carries only the ID and is not in the Fetched state, so the
                // dictionary getter reloads the row. The read-only check then sees the stored flag
                // rather than a cached one.
                dictionary = new DictionaryEntity(dictionary.ID);
                if (dictionary.IsReadOnly > 0)
                {
                    throw new Exception("Dictionary is read only");
                }

                var encodedKey = Encode(key);

                var items = new EntityCollection<ItemEntity>();
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
                bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                // The FatherID filter limits the match to the direct children of the open node.
                bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
                adapter.FetchEntityCollection(items, bucket);
                ItemEntity item;
                // If a row already exists under this node, only its value is overwritten, so the
                // indexer updates in place. Otherwise a new row is linked to the dictionary and to
                // the open node, whose entity is null at the root.
                if (items.Count > 0)
                {
                    item = items[0];
                    item.Value = Encode(value);
                }
                else
                {
                    item = new ItemEntity();
                    item.Key = Encode(key);
                    item.Value = Encode(value);
                    item.Dictionary = dictionary;
                    item.Father = CurrentNode;
                }

                // SaveEntity inserts or updates, depending on which branch built the item.
                adapter.SaveEntity(item);
            }
        }

        /// <summary>
        /// Adds the specified key and value to the dictionary.
        /// </summary>
        virtual public void Add(TKey key, TValue value)
        {
            // The duplicate check goes through ContainsKey. It matches the encoded key, the same
            // way the indexer looks the entry up.
            if (ContainsKey(key))
            {
                throw new ArgumentException("An element with the same key already exists in the dictionary");
            }
            else
            {
                // The write goes through the indexer setter, which checks the read-only flag and
                // inserts the new row.
                this[key] = value;
            }
        }

        /// <summary>
        /// Adds the specified key and value to the dictionary
        /// </summary>
        virtual public void Add(KeyValuePair<TKey, TValue> pair)
        {
            // Same duplicate check and write as Add(key, value), using the pair's key and value.
            if (ContainsKey(pair.Key))
            {
                throw new ArgumentException("An element with the same key already exists in the dictionary");
            }
            else
            {
                this[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Removes the item that has the specified key.
        /// </summary>
        virtual public bool Remove(TKey key)
        {
            // Here the flag is read from the entity as currently held. The dictionary getter
            // reloads that entity only when it is not in the Fetched state.
            if (dictionary.IsReadOnly > 0)
            {
                throw new Exception("Dictionary is read only");
            }

            var encodedKey = Encode(key);

            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            if (items.Count>0)
            {
                // Only the first matching row is deleted, and the result is whatever the adapter
                // reports for that delete.
                return adapter.DeleteEntity(items[0]);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the item with specified key and value from the current node
        /// </summary>
        virtual public bool Remove(KeyValuePair<TKey, TValue> pair)
        {
            if (dictionary.IsReadOnly > 0)
            {
                throw new Exception("Dictionary is read only");
            }

            // A pair is removed only if both its encoded key and its encoded value match a row
            // under the open node. A matching key with a different value returns false.
            var encodedKey = Encode(pair.Key);
            var encodedValue = Encode(pair.Value);

            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
            bucket.PredicateExpression.AddWithAnd(ItemFields.Value == encodedValue);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            if (items.Count>0)
            {
                return adapter.DeleteEntity(items[0]);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes all keys and values from the Dictionary
        /// </summary>
        virtual public void Clear()
        {
            // Refreshes the dictionary row the same way the indexer setter does before it tests
            // the read-only flag.
            dictionary = new DictionaryEntity(dictionary.ID);
            if (dictionary.IsReadOnly > 0)
            {
                throw new Exception("Dictionary is read only");
            }
            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            // Only the dictionary ID is filtered. This deletes item rows at every level of the
            // tree, not only the children of the open node.
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            // The delete runs directly in the database, without fetching the rows first.
            adapter.DeleteEntitiesDirectly((EntityType.ItemEntity).ToString(), bucket);
        }

        /// <summary>
        /// Returns all values.
        /// </summary>
        virtual public ICollection<TValue> Values
        {
            get
            {
                // Returns a detached list built from one query, so later changes in the database
                // do not show in it.
                var items = new EntityCollection<ItemEntity>();
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
                adapter.FetchEntityCollection(items, bucket);
                var valuesToReturn = new List<TValue>(items.Count);
                foreach (var item in items)
                {
                    valuesToReturn.Add(Decode<TValue>(item.Value));
                }
                return valuesToReturn;
            }
        }

        /// <summary>
        /// Returns all keys.
        /// </summary>
        virtual public ICollection<TKey> Keys
        {
            get
            {
                var items = new EntityCollection<ItemEntity>();
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
                adapter.FetchEntityCollection(items, bucket);
                // Each stored key string is turned back into TKey through the subclass's Decode.
                var keysToReturn = new List<TKey>(items.Count);
                foreach (var item in items)
                {
                    keysToReturn.Add(Decode<TKey>(item.Key));
                }
                return keysToReturn;
            }
        }

        /// <summary>
        /// Checks for a row under the open node that matches both the encoded key and the encoded
        /// value. No values are decoded.
        /// </summary>
        virtual public bool Contains(KeyValuePair<TKey, TValue> pair)
        {
            var encodedKey = Encode(pair.Key);
            var encodedValue = Encode(pair.Value);

            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
            bucket.PredicateExpression.AddWithAnd(ItemFields.Value == encodedValue);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            return items.Count > 0;
        }

        /// <summary>
        /// Determines whether the Dictionary contains spicified key.
        /// </summary>
        virtual public bool ContainsKey(TKey key)
        {
            var encodedKey = Encode(key);

            var items = new EntityCollection<ItemEntity>();
            // Like the other lookups, this compares the encoded key, so ContainsKey agrees with
            // TryGetValue. Add relies on it to reject duplicates.
            FieldCompareValuePredicate bucketKey = new FieldCompareValuePredicate(ItemFields.Key, null, ComparisonOperator.Equal, encodedKey);
            bucketKey.CaseSensitiveCollation = false;
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(bucketKey);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            return items.Count > 0;
        }

        /// <summary>
        /// Determines whether the Dictionary contains specified value.
        /// </summary>
        virtual public bool ContainsValue(TValue value)
        {
            // The value search is limited to the open node's children, so equal values at other
            // levels are not found.
            var encodedValue = Encode(value);
            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.Value == encodedValue);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            return items.Count > 0;
        }

        /// <summary>
        /// Get the value associated with the specified key.
        /// </summary>
        virtual public bool TryGetValue(TKey key, out TValue value)
        {
            var encodedKey = Encode(key);

            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            // If more than one row matches, the first one returned is decoded. On a miss, value
            // becomes default(TValue), e.g. null for reference types or 0 for int.
            if (items.Count > 0)
            {
                value = Decode<TValue>(items[0].Value);
                return true;
            }
            else
            {
                value = default(TValue);
                return false;
            }
        }

        /// <summary>
        /// Copying elements to an array is not supported.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] pair, int possition)
        {
            throw new NotImplementedException("CopyTo method is not supported.");
        }

        IEnumerator<KeyValuePair<TKey, TValue>> System.Collections.Generic.IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            // Both enumerator forms throw, so foreach and LINQ over this object fail at runtime.
            // ToDictionary gives an in-memory copy of the open node's items to enumerate instead.
            throw new NotImplementedException("IEnumerator method is not supported. Use ToDictionary method.");
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException("IEnumerator method is not supported. Use ToDictionary method.");
        }

        /// <summary>
        /// Gets the number of elements currently contained in the Dictionary.
        /// </summary>
        virtual public int Count
        {
            get
            {
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
                var items = new EntityCollection<ItemEntity>();
                // GetDbCount runs a count query instead of loading the rows. The number covers
                // only the direct children of the open node.
                return adapter.GetDbCount(items, bucket);
            }
        }

        #endregion

        #region Other public members


        /// <summary>
        /// Gets or sets whether the dictionary is read only.
        /// </summary>
        virtual public bool IsReadOnly
        {
            get
            {
                // The flag is stored as an integer, and any value above zero counts as read-only.
                return (dictionary.IsReadOnly > 0);
            }
            set
            {
                dictionary.IsReadOnly = (value ? 1 : 0);
                // The true argument asks the adapter to refetch the row after saving, so the held
                // entity carries the stored values.
                adapter.SaveEntity(dictionary, true);
            }
        }

        /// <summary>
        /// Dictionary name in database.
        /// </summary>
        virtual public string DictionaryName
        {
            get
            {
                return dictionary.Name;
            }
            set
            {
                var dictionaries = new EntityCollection<DictionaryEntity>();
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                // Looks up the dictionary by name and reuses the first row with that name, or else
                // inserts a new writable row. CurrentNodeID and the stack are left as they were.
                bucket.PredicateExpression.AddWithAnd(DictionaryFields.Name == value);
                adapter.FetchEntityCollection(dictionaries, bucket);
                if (dictionaries.Count > 0)
                {
                    dictionary = dictionaries[0];
                }
                else
                {
                    dictionary = new DictionaryEntity();
                    dictionary.Name = value;
                    dictionary.IsReadOnly = 0;
                    adapter.SaveEntity(dictionary);
                }
            }
        }

        /// <summary>
        /// Key of the current node.
        /// </summary>
        virtual public TKey CurrentNodeKey
        {
            get
            {
                // At the root there is no node row, so these getters return default values and the
                // setters below do nothing.
                if (CurrentNodeID.HasValue)
                {
                    return Decode<TKey>(CurrentNode.Key);
                }
                else
                {
                    return default(TKey);
                }
            }
            set
            {
                // Writes the encoded key straight to the open node's row and saves it.
                if (CurrentNode!=null)
                {
                    CurrentNode.Key = Encode(value);
                    adapter.SaveEntity(CurrentNode);
                }
            }
        }

        /// <summary>
        /// Value of the current node
        /// </summary>
        virtual public TValue CurrentNodeValue
        {
            get
            {
                if (CurrentNodeID.HasValue)
                {
                    return Decode<TValue>(CurrentNode.Value);
                }
                else
                {
                    return default(TValue);
                }
            }
            set
            {
                if (CurrentNode != null)
                {
                    CurrentNode.Value = Encode(value);
                    adapter.SaveEntity(CurrentNode);
                }
            }
        }

        protected DictionaryEntity dictionary
        {
            get
            {
                // The row is fetched lazily. Any state other than Fetched, such as a new instance
                // built from an ID, triggers a fetch before the entity is returned.
                if (this._dictionary.Fields.State != SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
                    adapter.FetchEntity(this._dictionary);
                return this._dictionary;
            }
            set
            {
                _dictionary = value;
            }
        }

        /// <summary>
        /// Currently open node.
        /// </summary>
        protected ItemEntity CurrentNode
        {
            get
            {
                if (CurrentNodeID.HasValue)
                {
                    // The cached entity is reused only while its ID still matches currentNodeID.
                    // First throws if no row with that ID is found.
                    if (currentNode == null || currentNode.ID != CurrentNodeID.Value)
                    {
                        var items = new EntityCollection<ItemEntity>();
                        IRelationPredicateBucket bucket = new RelationPredicateBucket();
                        bucket.PredicateExpression.AddWithAnd(ItemFields.ID == CurrentNodeID.Value);
                        adapter.FetchEntityCollection(items, bucket);
                        currentNode = items.First();
                    }
                    return currentNode;
                }
                else
                {
                    return null;
                }
            }
        }

        protected Guid? CurrentNodeID
        {
            get
            {
                return currentNodeID;
            }
            set
            {
                // Clearing the cache first makes CurrentNode load the row for the new ID on its
                // next read.
                currentNode = null;
                currentNodeID = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The adapter must exist before DictionaryName runs its find-or-create query. Navigation
        /// then starts at the root with an empty stack.
        /// </summary>
        public Dictionary(string connectionString, string categoryName)
        {
            adapter = new DataAccessAdapter();
            adapter.ConnectionString = connectionString;

            DictionaryName = categoryName;

            fatherNodes = new Stack<Guid?>();

            CurrentNodeID = null;
        }

        #endregion

        #region Item navigation

        /// <summary>
        /// Rename current node.
        /// </summary>
        public virtual void Rename(TKey key)
        {
            CurrentNodeKey = key;
        }

        /// <summary>
        /// Copy content to Dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<TKey, TValue> ToDictionary()
        {
            // Copies only the open node's direct children; rows deeper in the tree are not
            // included.
            var items = new EntityCollection<ItemEntity>();
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
            bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
            adapter.FetchEntityCollection(items, bucket);
            var dictionaryToReturn = new System.Collections.Generic.Dictionary<TKey, TValue>(items.Count);
            foreach (var item in items)
            {
                var key = Decode<TKey>(item.Key);
                var value = Decode<TValue>(item.Value);
                // Dictionary.Add throws ArgumentException if two stored keys decode to equal TKey
                // values.
                dictionaryToReturn.Add(key, value);
            }
            return dictionaryToReturn;
        }

        /// <summary>
        /// Navigate to the child node with specified keys.
        /// </summary>
        public virtual void Open(params TKey[] keys)
        {
            // The keys form a path, and each is searched among the children of the node reached by
            // the previous one. For example, Open(a, b) pushes the root's null, moves to a, pushes
            // a's ID, then moves to b.
            foreach (TKey key in keys)
            {
                var encodedKey = Encode(key);

                var items = new EntityCollection<ItemEntity>();
                IRelationPredicateBucket bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(ItemFields.Key == encodedKey);
                bucket.PredicateExpression.AddWithAnd(ItemFields.DictionaryID == dictionary.ID);
                bucket.PredicateExpression.AddWithAnd(ItemFields.FatherID == CurrentNodeID);
                adapter.FetchEntityCollection(items, bucket);
                if (items.Count > 0)
                {
                    fatherNodes.Push(CurrentNodeID);
                    CurrentNodeID = items[0].ID;
                }
                else
                {
                    // The exception is thrown after earlier keys were already opened, so the
                    // current node stays at the last key found.
                    throw new ArgumentException("There is no item with key " + key);
                }
            }
        }

        /// <summary>
        /// Navigate to the father node.
        /// </summary>
        public virtual bool Up()
        {
            // At the root, Up returns false without touching the stack; otherwise it restores the
            // ID pushed by the matching Open step. ToRoot repeats Up until it returns false.
            if (CurrentNodeID.HasValue)
            {
                CurrentNodeID = fatherNodes.Pop();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Navigate to the root node.
        /// </summary>
        public virtual void ToRoot()
        {
            while (Up());
        }

        #endregion
    }
}
