// Stand-in for the SelfServicing family of SD.LLBLGen.Pro.ORMSupportClasses and for its SQL Server
// dynamic query engine: entities that fetch, save (recursively, in dependency order) and delete themselves,
// collections that fetch, save and delete many, DAOs that run the statements, transactions with commit and
// rollback, and typed views filled from database views. It runs on PostgreSQL through Npgsql. Written only
// from what the callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public abstract class DynamicQueryEngineBase
	{
		public static int CommandTimeOut = 30;
	}

	// ---------------------------------------------------------------- transactions
	public interface ITransaction : IDisposable
	{
		IDbConnection ConnectionToUse { get; }
		IDbTransaction PhysicalTransaction { get; }
		IsolationLevel TransactionIsolationLevel { get; }
		string Name { get; }
		void Add(IEntity entityToAdd);
		void Add(IEntityCollection collectionToAdd);
		void Remove(IEntity entityToRemove);
		void Remove(IEntityCollection collectionToRemove);
		void Commit();
		void Rollback();
	}

	/// <summary>A database transaction on its own connection; entities and collections added to it use it.</summary>
	public abstract class TransactionBase : ITransaction
	{
		private readonly List<object> _participants = new List<object>();
		private readonly List<KeyValuePair<EntityCoreBase, object[]>> _saved = new List<KeyValuePair<EntityCoreBase, object[]>>();
		private IDbConnection _connection;
		private IDbTransaction _transaction;

		protected TransactionBase(IsolationLevel transactionIsolationLevel, string name) : this(transactionIsolationLevel, name, null) { }

		protected TransactionBase(IsolationLevel transactionIsolationLevel, string name, string connectionString)
		{
			TransactionIsolationLevel = transactionIsolationLevel;
			Name = name;
			_connection = connectionString == null ? CreateConnection() : CreateConnection(connectionString);
			_connection.Open();
			_transaction = CreatePhysicalTransaction();
		}

		protected abstract IDbConnection CreateConnection();
		protected abstract IDbConnection CreateConnection(string connectionString);
		protected abstract IDbTransaction CreatePhysicalTransaction();

		public IDbConnection ConnectionToUse { get { return _connection; } }
		public IDbTransaction PhysicalTransaction { get { return _transaction; } }
		public IsolationLevel TransactionIsolationLevel { get; private set; }
		public string Name { get; private set; }

		public void Add(IEntity entityToAdd) { entityToAdd.Transaction = this; _participants.Add(entityToAdd); }
		public void Add(IEntityCollection collectionToAdd) { collectionToAdd.Transaction = this; _participants.Add(collectionToAdd); }
		public void Remove(IEntity entityToRemove) { if(entityToRemove != null) { entityToRemove.Transaction = null; _participants.Remove(entityToRemove); } }
		public void Remove(IEntityCollection collectionToRemove) { if(collectionToRemove != null) { collectionToRemove.Transaction = null; _participants.Remove(collectionToRemove); } }

		/// <summary>Remembers an entity's state before it is saved, to restore it on rollback.</summary>
		internal void NoteSave(EntityCoreBase entity) { _saved.Add(new KeyValuePair<EntityCoreBase, object[]>(entity, entity.Snapshot())); }

		public void Commit()
		{
			_transaction.Commit();
			End();
		}

		public void Rollback()
		{
			_transaction.Rollback();
			for(int i = _saved.Count - 1; i >= 0; i--) { _saved[i].Key.Restore(_saved[i].Value); }
			End();
		}

		private void End()
		{
			foreach(object participant in _participants.ToArray())
			{
				if(participant is IEntity) { ((IEntity)participant).Transaction = null; }
				else { ((IEntityCollection)participant).Transaction = null; }
			}
			_participants.Clear();
			_saved.Clear();
			_transaction = null;
			_connection.Close();
		}

		public void Dispose()
		{
			if(_transaction != null) { Rollback(); }
			if(_connection != null) { _connection.Dispose(); _connection = null; }
		}
	}

	/// <summary>COM+ transactions are not used by the callers; only the shape exists.</summary>
	public abstract class TransactionComPlusBase
	{
		protected abstract IDbConnection CreateConnection();
		protected abstract IDbConnection CreateConnection(string connectionString);
		protected abstract IDbTransaction CreatePhysicalTransaction();
	}

	// ---------------------------------------------------------------- DAO
	/// <summary>Runs the statements of one entity type on the connection of the transaction or a new one.</summary>
	public abstract class DaoBase : IDao
	{
		private readonly string _entityName;

		protected DaoBase(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
		{
			_entityName = entityName;
			EntityFactoryToUse = entityFactory;
		}

		public IEntityFactory EntityFactoryToUse { get; set; }

		/// <summary>
		/// Returns null here, and Run opens the result without a null check, so a DAO used through
		/// Run needs an override. LLBLGen's base returns the transaction's connection when there is
		/// a transaction and otherwise a new connection.
		/// </summary>
		protected virtual IDbConnection DetermineConnectionToUse(ITransaction transactionToUse) { return null; }
		protected virtual DbDataAdapter CreateDataAdapter() { return null; }

		internal static IFieldPersistenceInfo Resolve(IEntityFieldCore field)
		{
			IEntityField entityField = field as IEntityField;
			return entityField == null ? null : entityField.PersistenceInfo;
		}

		private T Run<T>(ITransaction transaction, Func<QueryEngine, T> action)
		{
			IDbConnection connection = DetermineConnectionToUse(transaction);
			bool open = connection.State != ConnectionState.Open;
			if(open) { connection.Open(); }
			try
			{
				return action(new QueryEngine(connection, transaction == null ? null : transaction.PhysicalTransaction, Resolve));
			}
			finally
			{
				if(open) { connection.Close(); connection.Dispose(); }
			}
		}

		private IEntityFields TemplateFields(IEntityFactory factory)
		{
			return (factory ?? EntityFactoryToUse).CreateFields();
		}

		private static IEntityFieldCore[] ToArray(IEntityFieldsCore fields)
		{
			IEntityFieldCore[] toReturn = new IEntityFieldCore[fields.Count];
			for(int i = 0; i < toReturn.Length; i++) { toReturn[i] = fields.GetFieldCore(i); }
			return toReturn;
		}

		public bool AddNew(IEntityFields fields, ITransaction containingTransaction)
		{
			return Run(containingTransaction, engine => { engine.Insert(fields); return true; });
		}

		public bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction) { return UpdateExisting(fields, containingTransaction, null); }

		public bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			IPredicateExpression filter = QueryEngine.PrimaryKeyFilter(fields);
			if(updateRestriction != null) { filter.AddWithAnd(updateRestriction); }
			return Run(containingTransaction, engine => engine.Update(fields, filter) > 0);
		}

		public bool DeleteExisting(IEntityFields fields, ITransaction containingTransaction, IPredicate deleteRestriction)
		{
			IPredicateExpression filter = QueryEngine.PrimaryKeyFilter(fields);
			if(deleteRestriction != null) { filter.AddWithAnd(deleteRestriction); }
			return Run(containingTransaction, engine => engine.Delete(fields[0], filter) > 0);
		}

		/// <summary>Fetches the row of the entity's primary key into it; the fields' State tells whether it was found.</summary>
		public IEntity FetchExisting(IEntity entityToFetch, ITransaction containingTransaction, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			IEntityFields fields = entityToFetch.Fields;
			// contextToUse is ignored here. In LLBLGen the fetched entity is added to that
			// context, so a row maps to one instance within it.
			Run(containingTransaction, engine =>
			{
				List<object[]> rows = engine.Select(ToArray(fields), QueryEngine.PrimaryKeyFilter(fields), null, null, 1, 0, 0, excludedIncludedFields, null);
				if(rows.Count == 0)
				{
					fields.State = EntityState.New;
					return false;
				}
				((EntityCoreBase)entityToFetch).ApplyRow(rows[0], excludedIncludedFields);
				PrefetchEngine.Fetch(engine, new List<IEntityCore> { entityToFetch }, prefetchPathToUse, CreateTarget);
				return true;
			});
			return entityToFetch;
		}

		internal static IEntityCore CreateTarget(object retrievalCollection)
		{
			return ((IEntityCollection)retrievalCollection).EntityFactoryToUse.Create();
		}

		/// <summary>Fills the collection with the matching entities, then their prefetch path.</summary>
		public bool PerformGetMultiAction(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, IPrefetchPath prefetchPathToUse, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			IEntityFactory factory = collectionToFill.EntityFactoryToUse ?? EntityFactoryToUse;
			IEntityFieldCore[] fields = ToArray(factory.CreateFields());
			return Run(containingTransaction, engine =>
			{
				List<IEntityCore> fetched = new List<IEntityCore>();
				foreach(object[] row in engine.Select(fields, selectFilter, relations, sortClauses, maxNumberOfItemsToReturn, pageNumber, pageSize, excludedIncludedFields, null))
				{
					IEntity entity = factory.Create();
					((EntityCoreBase)entity).ApplyRow(row, excludedIncludedFields);
					collectionToFill.AddCore(entity);
					fetched.Add(entity);
				}
				PrefetchEngine.Fetch(engine, fetched, prefetchPathToUse, CreateTarget);
				return true;
			});
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, null, null, pageNumber, pageSize);
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, IPrefetchPath prefetchPathToUse)
		{
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, prefetchPathToUse, null, 0, 0);
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, IPrefetchPath prefetchPathToUse, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			if(entityFactoryToUse != null) { EntityFactoryToUse = entityFactoryToUse; }
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, prefetchPathToUse, excludedIncludedFields, pageNumber, pageSize);
		}

		/// <summary>The entity's rows as a table with a column per field.</summary>
		public DataTable PerformGetMultiAsDataTableAction(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			DataTable table = new DataTable(_entityName);
			PerformGetMultiAsDataTableAction(TemplateFields(null), table, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, true, null, null, pageNumber, pageSize);
			return table;
		}

		/// <summary>Fills the table (a typed view) with the fields' columns.</summary>
		public bool PerformGetMultiAsDataTableAction(IEntityFields fieldsToReturn, DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause, ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			// groupByClause is ignored here, so no grouping is applied to the filled table.
			// LLBLGen emits a GROUP BY from it.
			return Run(transactionToUse, engine =>
			{
				engine.Fill(CreateDataAdapter(), tableToFill, ToArray(fieldsToReturn), selectFilter, relations, sortClauses, maxNumberOfItemsToReturn, pageNumber, pageSize, allowDuplicates);
				return true;
			});
		}

		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			IEntityFields fields = TemplateFields(null);
			return Run(containingTransaction, engine => engine.Delete(fields[0], deleteFilter));
		}

		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			return Run(containingTransaction, engine => engine.Update(entityWithNewValues.Fields, updateFilter));
		}

		/// <summary>
		/// groupByClause is ignored here, and the allowDuplicates overload below drops its flag as
		/// well. LLBLGen uses both to shape the counted query, through grouping and DISTINCT.
		/// </summary>
		public int GetDbCount(IEntityFields fields, ITransaction containingTransaction, IPredicate selectFilter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			return Run(containingTransaction, engine => engine.Count(fields[0], selectFilter, relations));
		}

		public int GetDbCount(IEntityFields fields, ITransaction containingTransaction, IPredicate selectFilter, IRelationCollection relations, IGroupByCollection groupByClause, bool allowDuplicates)
		{
			return GetDbCount(fields, containingTransaction, selectFilter, relations, groupByClause);
		}

		/// <summary>COUNT or MAX of one field.</summary>
		public object GetScalar(IEntityFields fields, ITransaction containingTransaction, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// Only Count, CountRow, Max and Min are handled, and Max and Min are worked out in
			// memory over every fetched row. Any other aggregate gives the first non-null value,
			// where LLBLGen computes the aggregate, such as Sum or Avg, in SQL. groupByClause is
			// ignored here.
			IEntityField field = fields[0];
			return Run(containingTransaction, engine =>
			{
				if(field.AggregateFunctionToApply == AggregateFunction.Count || field.AggregateFunctionToApply == AggregateFunction.CountRow)
				{
					return (object)engine.Count(field, filter, relations);
				}
				List<object[]> rows = engine.Select(new IEntityFieldCore[] { field }, filter, relations, null, 0, 0, 0, null, null);
				IEnumerable<object> values = rows.Select(r => r[0]).Where(v => v != null);
				switch(field.AggregateFunctionToApply)
				{
					case AggregateFunction.Max: return values.Any() ? values.Max() : null;
					case AggregateFunction.Min: return values.Any() ? values.Min() : null;
					default: return values.FirstOrDefault();
				}
			});
		}
	}

	// ---------------------------------------------------------------- entity
	[Serializable]
	public abstract class EntityBase : EntityCoreBase, IEntity, ISerializable
	{
		private IEntityFields _fields;
		[NonSerialized] private ITransaction _transaction;

		protected EntityBase() { }
		protected EntityBase(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public IEntityFields Fields { get { return _fields; } set { _fields = value; } }
		public override IEntityFieldsCore FieldsCore { get { return _fields; } }
		internal override void SetFieldsCore(IEntityFieldsCore fields) { _fields = (IEntityFields)fields; }

		public ITransaction Transaction { get { return _transaction; } set { _transaction = value; } }
		public bool ParticipatesInTransaction { get { return _transaction != null; } }

		public override string LLBLGenProEntityName { get { return GetType().Name; } }

		protected virtual IDao CreateDAOInstance() { return null; }
		protected virtual IEntityFactory CreateEntityFactory() { return null; }
		protected virtual ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name) { return null; }
		protected virtual bool InsertEntity() { return ((DaoBase)CreateDAOInstance()).AddNew(Fields, Transaction); }
		protected virtual bool UpdateEntity() { return ((DaoBase)CreateDAOInstance()).UpdateExisting(Fields, Transaction); }
		protected virtual bool UpdateEntity(IPredicate updateRestriction) { return ((DaoBase)CreateDAOInstance()).UpdateExisting(Fields, Transaction, updateRestriction); }
		protected virtual void PostReadXmlFixups() { }

		public IEntityFactory GetEntityFactory() { return CreateEntityFactory(); }

		public new bool SetValue(int fieldIndex, object value, bool performDesyncForFKFields) { return base.SetValue(fieldIndex, value, performDesyncForFKFields); }

		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider, IPersistenceInfoProvider persistenceInfoProvider) { }

		// ---- save / delete / refetch
		public bool Save() { return Save(null, false); }
		public bool Save(bool recurse) { return Save(null, recurse); }
		public bool Save(IPredicate updateRestriction) { return Save(updateRestriction, false); }

		/// <summary>Saves this entity (and with recurse the entities it depends on, then those depending on it), in one transaction.</summary>
		public virtual bool Save(IPredicate updateRestriction, bool recurse)
		{
			List<EntityCoreBase> order = SaveOrder(this, recurse);
			if(order.Count == 0) { return true; }
			ITransaction own = null;
			if(recurse && order.Count > 1 && !ParticipatesInTransaction)
			{
				own = CreateTransaction(IsolationLevel.ReadCommitted, "RecursiveSave");
			}
			try
			{
				ITransaction transaction = own ?? Transaction;
				foreach(EntityBase entity in order.Cast<EntityBase>())
				{
					if(transaction != null && !entity.ParticipatesInTransaction) { transaction.Add(entity); }
					entity.SaveSelf(ReferenceEquals(entity, this) ? updateRestriction : null);
				}
				if(own != null) { own.Commit(); }
			}
			catch
			{
				if(own != null) { own.Rollback(); }
				throw;
			}
			finally
			{
				if(own != null) { own.Dispose(); }
			}
			// True is returned even when SaveSelf returned early because an update with a
			// restriction touched no row, so that entity was never accepted. LLBLGen's Save
			// returns false in that case.
			return true;
		}

		private void SaveSelf(IPredicate updateRestriction)
		{
			TransactionBase transaction = Transaction as TransactionBase;
			if(transaction != null) { transaction.NoteSave(this); }
			bool saved = IsNew ? InsertEntity() : (updateRestriction == null ? UpdateEntity() : UpdateEntity(updateRestriction));
			if(!saved && !IsNew && updateRestriction != null) { return; }
			AcceptSaved();
		}

		public bool Delete() { return Delete(null); }

		public virtual bool Delete(IPredicate deleteRestriction)
		{
			if(IsNew) { return false; }
			bool deleted = ((DaoBase)CreateDAOInstance()).DeleteExisting(Fields, Transaction, deleteRestriction);
			if(deleted) { Fields.State = EntityState.Deleted; MarkedForDeletion = true; }
			return deleted;
		}

		public virtual bool Refetch()
		{
			((DaoBase)CreateDAOInstance()).FetchExisting(this, Transaction, null, null, null);
			return Fields.State == EntityState.Fetched;
		}

		// ---- related entities
		public virtual void SetRelatedEntity(IEntity relatedEntity, string fieldName) { }
		public void UnsetRelatedEntity(IEntity relatedEntity, string fieldName) { UnsetRelatedEntity(relatedEntity, fieldName, true); }
		public virtual void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) { }
		public virtual void SetRelatedEntityProperty(string propertyName, IEntity entity) { }
		public virtual List<IEntity> GetDependentRelatedEntities() { return new List<IEntity>(); }
		public virtual List<IEntity> GetDependingRelatedEntities() { return new List<IEntity>(); }
		public virtual List<IEntityCollection> GetMemberEntityCollections() { return new List<IEntityCollection>(); }

		internal override IEnumerable<IEntityCore> DependentCore() { return GetDependentRelatedEntities().Cast<IEntityCore>(); }
		internal override IEnumerable<IEntityCore> DependingCore() { return GetDependingRelatedEntities().Cast<IEntityCore>(); }
		internal override IEnumerable<IEntityCollectionCore> MemberCollectionsCore() { return GetMemberEntityCollections().Cast<IEntityCollectionCore>(); }
		internal override void UnsetRelatedEntityCore(IEntityCore relatedEntity, string fieldName, bool signal) { UnsetRelatedEntity((IEntity)relatedEntity, fieldName, signal); }
		internal override void SetRelatedEntityPropertyCore(string propertyName, IEntityCore entity) { SetRelatedEntityProperty(propertyName, (IEntity)entity); }

		protected void PerformSetupSyncRelatedEntity(IEntity relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool relatedEntityIsPkSide, ref bool alreadyFetched, string[] forwardedProperties)
		{
			if(relatedEntity == null) { return; }
			SetupSync(relatedEntity, handler, relation, relatedEntityIsPkSide);
			alreadyFetched = true;
		}

		protected void PerformDesetupSyncRelatedEntity(IEntity relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool relatedEntityIsPkSide, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields, int[] fkFieldIndexes)
		{
			DesetupSync(relatedEntity, handler, relation, signalRelatedEntity, relatedEntityFieldName, resetFKFields, fkFieldIndexes);
		}

		protected void PerformRelatedEntityRemoval(IEntityCollection collection, IEntity relatedEntity, bool signalRelatedEntityManyToOne)
		{
			if(collection == null || relatedEntity == null) { return; }
			collection.RemoveCore(relatedEntity);
			if(signalRelatedEntityManyToOne) { ((EntityBase)relatedEntity).UnsetRelatedEntity(this, ((IContainedCollection)collection).ContainingFieldName, false); }
		}

		public override bool Equals(object obj) { return base.Equals(obj); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	internal interface IContainedCollection
	{
		string ContainingFieldName { get; }
	}

	// ---------------------------------------------------------------- collection
	[Serializable]
	public abstract class EntityCollectionBase<TEntity> : IList<TEntity>, IEntityCollection, IContainedCollection, ISerializable where TEntity : EntityBase, IEntity
	{
		private readonly List<TEntity> _items = new List<TEntity>();
		[NonSerialized] private ITransaction _transaction;
		private IEntityCore _containingEntity;
		private string _containingFieldName;

		protected EntityCollectionBase(IEntityFactory entityFactoryToUse) { EntityFactoryToUse = entityFactoryToUse; }

		protected EntityCollectionBase(SerializationInfo info, StreamingContext context)
		{
			_items = (List<TEntity>)info.GetValue("_items", typeof(List<TEntity>));
			EntityFactoryToUse = (IEntityFactory)info.GetValue("_factory", typeof(IEntityFactory));
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_items", _items);
			info.AddValue("_factory", EntityFactoryToUse);
		}

		protected virtual IDao CreateDAOInstance() { return null; }
		protected virtual ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name) { return null; }

		public IEntityFactory EntityFactoryToUse { get; set; }
		public long MaxNumberOfItemsToReturn { get; set; }
		public ISortExpression SortClauses { get; set; }
		public bool SuppressClearInGetMulti { get; set; }
		public Context ActiveContext { get; set; }
		public ITransaction Transaction { get { return _transaction; } set { _transaction = value; } }
		public bool ParticipatesInTransaction { get { return _transaction != null; } }
		string IContainedCollection.ContainingFieldName { get { return _containingFieldName; } }

		public void SetContainingEntityInfo(IEntityCore containingEntity, string fieldName)
		{
			_containingEntity = containingEntity;
			_containingFieldName = fieldName;
		}

		// ---- list
		public int Count { get { return _items.Count; } }
		public bool IsReadOnly { get { return false; } }
		protected IList<TEntity> Items { get { return _items; } }
		public TEntity this[int index]
		{
			get { return _items[index]; }
			set { _items[index] = value; }
		}

		/// <summary>Adds the entity; in a member collection the entity then refers to the owner.</summary>
		public void Add(TEntity item)
		{
			if(_containingEntity != null && _items.Contains(item)) { return; }
			_items.Add(item);
			if(_containingEntity != null) { item.SetRelatedEntity((IEntity)_containingEntity, _containingFieldName); }
		}

		public void AddRange(IEnumerable<TEntity> items) { if(items != null) { foreach(TEntity item in items) { Add(item); } } }
		public void Clear() { _items.Clear(); }
		public bool Contains(TEntity item) { return _items.Contains(item); }
		public int IndexOf(TEntity item) { return _items.IndexOf(item); }
		public void Insert(int index, TEntity item) { _items.Insert(index, item); }
		public void CopyTo(TEntity[] array, int arrayIndex) { _items.CopyTo(array, arrayIndex); }
		public void RemoveAt(int index) { Remove(_items[index]); }

		public bool Remove(TEntity item)
		{
			if(!_items.Remove(item)) { return false; }
			if(_containingEntity != null) { item.UnsetRelatedEntity((IEntity)_containingEntity, _containingFieldName, false); }
			return true;
		}

		public IEnumerator<TEntity> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

		IEntityCore IEntityCollectionCore.GetCore(int index) { return _items[index]; }
		void IEntityCollectionCore.AddCore(IEntityCore entity) { Add((TEntity)entity); }
		void IEntityCollectionCore.RemoveCore(IEntityCore entity) { _items.Remove((TEntity)entity); }

		/// <summary>Sorts the members in memory on a field's current value.</summary>
		public void Sort(int fieldIndex, ListSortDirection direction)
		{
			Comparison<TEntity> compare = (a, b) => Comparer.Default.Compare(a.Fields[fieldIndex].CurrentValue, b.Fields[fieldIndex].CurrentValue);
			_items.Sort(direction == ListSortDirection.Ascending ? compare : (a, b) => compare(b, a));
		}

		// ---- fetch
		public bool GetMulti(IPredicate selectFilter) { return GetMulti(selectFilter, 0, null, null, null, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, IPrefetchPath prefetchPathToUse) { return GetMulti(selectFilter, 0, null, null, prefetchPathToUse, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations) { return GetMulti(selectFilter, 0, null, relations, null, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, null, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, null, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, null, null, pageNumber, pageSize); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, IPrefetchPath prefetchPathToUse, int pageNumber, int pageSize) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, prefetchPathToUse, null, pageNumber, pageSize); }

		/// <summary>Fetches the matching entities (all when the filter is null) into this collection.</summary>
		public virtual bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, IPrefetchPath prefetchPathToUse, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			// ActiveContext is not consulted here. In LLBLGen, a collection with an active context
			// adds the entities it fetches to that context.
			if(!SuppressClearInGetMulti) { Clear(); }
			DaoBase dao = (DaoBase)CreateDAOInstance();
			return dao.PerformGetMultiAction(Transaction, this, maxNumberOfItemsToReturn, sortClauses ?? SortClauses, selectFilter, relations, prefetchPathToUse, excludedIncludedFields, pageNumber, pageSize);
		}

		public int GetDbCount() { return GetDbCount(null, null); }
		public int GetDbCount(IPredicate selectFilter) { return GetDbCount(selectFilter, null); }
		public int GetDbCount(IPredicate selectFilter, IRelationCollection relations)
		{
			return ((DaoBase)CreateDAOInstance()).GetDbCount(EntityFactoryToUse.CreateFields(), Transaction, selectFilter, relations, null);
		}

		// ---- save / delete
		public int SaveMulti() { return SaveMulti(false); }

		/// <summary>Saves every new or changed member, in one transaction.</summary>
		public int SaveMulti(bool recurse)
		{
			List<TEntity> toSave = _items.FindAll(e => recurse || e.IsNew || e.IsDirty);
			return InTransaction("SaveMulti", () =>
			{
				int saved = 0;
				foreach(TEntity entity in toSave)
				{
					bool dirty = entity.IsNew || entity.IsDirty;
					entity.Save(recurse);
					if(dirty) { saved++; }
				}
				return saved;
			}, toSave);
		}

		/// <summary>Deletes the members from the database, in one transaction, and empties the collection.</summary>
		public int DeleteMulti()
		{
			List<TEntity> toDelete = _items.FindAll(e => !e.IsNew);
			int deleted = InTransaction("DeleteMulti", () => toDelete.Count(e => e.Delete()), toDelete);
			_items.Clear();
			return deleted;
		}

		/// <summary>Deletes the matching rows (every row when the filter is null).</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return ((DaoBase)CreateDAOInstance()).DeleteMulti(Transaction, deleteFilter);
		}

		public int UpdateMulti(TEntity entityWithNewValues, IPredicate updateFilter)
		{
			return ((DaoBase)CreateDAOInstance()).UpdateMulti(entityWithNewValues, Transaction, updateFilter);
		}

		private int InTransaction(string name, Func<int> action, List<TEntity> members)
		{
			if(ParticipatesInTransaction || members.Count < 2) { return WithTransaction(members, Transaction, action); }
			ITransaction own = CreateTransaction(IsolationLevel.ReadCommitted, name);
			try
			{
				int result = WithTransaction(members, own, action);
				own.Commit();
				return result;
			}
			catch
			{
				own.Rollback();
				throw;
			}
			finally
			{
				own.Dispose();
			}
		}

		private static int WithTransaction(List<TEntity> members, ITransaction transaction, Func<int> action)
		{
			if(transaction == null) { return action(); }
			List<TEntity> added = members.FindAll(e => !e.ParticipatesInTransaction);
			foreach(TEntity entity in added) { transaction.Add(entity); }
			try
			{
				return action();
			}
			finally
			{
				foreach(TEntity entity in added) { if(ReferenceEquals(entity.Transaction, transaction)) { entity.Transaction = null; } }
			}
		}
	}

	// ---------------------------------------------------------------- typed view
	/// <summary>A DataTable filled from a database view.</summary>
	[Serializable]
	public abstract class TypedViewBase<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
	{
		protected TypedViewBase(string tableName) : base(tableName) { }
		public IEnumerator<TRow> GetEnumerator() { return Rows.Cast<TRow>().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		protected TypedViewBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected new virtual void InitClass() { }
		protected virtual void OnInitialized() { }
	}
}

namespace SD.LLBLGen.Pro.DQE.SqlServer
{
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>The query engine the DAOs are built with; here its statements are PostgreSQL, run through Npgsql.</summary>
	public class DynamicQueryEngine : DynamicQueryEngineBase
	{
		public static bool ArithAbortOn;
		public static SqlServerCompatibilityLevel CompatibilityLevel = SqlServerCompatibilityLevel.SqlServer2005;
		public static System.Data.Common.DbProviderFactory FactoryToUse = Npgsql.NpgsqlFactory.Instance;

		/// <summary>
		/// The name is returned unchanged here. LLBLGen applies the catalog and schema name
		/// overwrites configured for the query engine.
		/// </summary>
		public static string GetNewStoredProcedureName(string currentName) { return currentName; }
	}
}
