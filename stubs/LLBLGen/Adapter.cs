// Stand-in for the Adapter family of SD.LLBLGen.Pro.ORMSupportClasses: entities and collections that hold
// state only, and the data access adapter base that fetches, saves (recursively, in dependency order),
// deletes and counts them through the same PostgreSQL query engine, with the table mappings of a generated
// persistence info provider. Written only from what the callers use.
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
	[Serializable]
	public abstract class EntityBase2 : EntityCoreBase, IEntity2, ISerializable
	{
		private IEntityFields2 _fields;
		private readonly string _entityName;

		protected EntityBase2() { }
		protected EntityBase2(string name) { _entityName = name; }
		protected EntityBase2(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public IEntityFields2 Fields { get { return _fields; } set { _fields = value; } }
		public override IEntityFieldsCore FieldsCore { get { return _fields; } }
		internal override void SetFieldsCore(IEntityFieldsCore fields) { _fields = (IEntityFields2)fields; }

		public override string LLBLGenProEntityName { get { return _entityName ?? GetType().Name; } }

		protected virtual IEntityFactory2 CreateEntityFactory() { return null; }
		public IEntityFactory2 GetEntityFactory() { return CreateEntityFactory(); }

		public bool SetValue(int fieldIndex, object value) { return SetValue(fieldIndex, value, true); }

		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider) { }
		protected virtual bool CheckOneWayRelations(string propertyName) { return false; }
		protected virtual bool HasPopulatedMemberEntityCollections() { return false; }
		protected virtual void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) { }
		protected virtual void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue) { }
		protected virtual void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue) { }

		public virtual void SetRelatedEntity(IEntity2 relatedEntity, string fieldName) { }
		public void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName) { UnsetRelatedEntity(relatedEntity, fieldName, true); }
		public virtual void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) { }
		public virtual void SetRelatedEntityProperty(string propertyName, IEntity2 entity) { }
		public virtual List<IEntity2> GetDependentRelatedEntities() { return new List<IEntity2>(); }
		public virtual List<IEntity2> GetDependingRelatedEntities() { return new List<IEntity2>(); }
		public virtual List<IEntityCollection2> GetMemberEntityCollections() { return new List<IEntityCollection2>(); }

		internal override IEnumerable<IEntityCore> DependentCore() { return GetDependentRelatedEntities().Cast<IEntityCore>(); }
		internal override IEnumerable<IEntityCore> DependingCore() { return GetDependingRelatedEntities().Cast<IEntityCore>(); }
		internal override IEnumerable<IEntityCollectionCore> MemberCollectionsCore() { return GetMemberEntityCollections().Cast<IEntityCollectionCore>(); }
		internal override void UnsetRelatedEntityCore(IEntityCore relatedEntity, string fieldName, bool signal) { UnsetRelatedEntity((IEntity2)relatedEntity, fieldName, signal); }
		internal override void SetRelatedEntityPropertyCore(string propertyName, IEntityCore entity) { SetRelatedEntityProperty(propertyName, (IEntity2)entity); }

		protected void PerformSetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool relatedEntityIsPkSide, string[] forwardedProperties)
		{
			SetupSync(relatedEntity, handler, relation, relatedEntityIsPkSide);
		}

		protected void PerformDesetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool relatedEntityIsPkSide, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields, int[] fkFieldIndexes)
		{
			DesetupSync(relatedEntity, handler, relation, signalRelatedEntity, relatedEntityFieldName, resetFKFields, fkFieldIndexes);
		}

		protected void PerformRelatedEntityRemoval(IEntityCollection2 collection, IEntity2 relatedEntity, bool signalRelatedEntityManyToOne)
		{
			if(collection == null || relatedEntity == null) { return; }
			collection.RemoveCore(relatedEntity);
			if(signalRelatedEntityManyToOne) { relatedEntity.UnsetRelatedEntity(this, ((IContainedCollection)collection).ContainingFieldName, false); }
		}
	}

	[Serializable]
	public abstract class EntityCollectionBase2<TEntity> : IList<TEntity>, IEntityCollection2, IContainedCollection, ISerializable where TEntity : EntityBase2, IEntity2
	{
		private readonly List<TEntity> _items = new List<TEntity>();
		private IEntityFactory2 _factory;
		private IEntityCore _containingEntity;
		private string _containingFieldName;

		protected EntityCollectionBase2(IEntityFactory2 entityFactoryToUse) { _factory = entityFactoryToUse; }
		/// <summary>The optional parameter leaves base(null) to the factory constructor, as its callers mean.</summary>
		protected EntityCollectionBase2(IList<TEntity> initialContents, bool addContents = true) { if(initialContents != null && addContents) { foreach(TEntity e in initialContents) { Add(e); } } }
		protected EntityCollectionBase2(SerializationInfo info, StreamingContext context)
		{
			_items = (List<TEntity>)info.GetValue("_items", typeof(List<TEntity>));
			_factory = (IEntityFactory2)info.GetValue("_factory", typeof(IEntityFactory2));
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_items", _items);
			info.AddValue("_factory", _factory);
		}

		/// <summary>Without a factory, the factory of the collection's entity type.</summary>
		public IEntityFactory2 EntityFactoryToUse
		{
			get
			{
				if(_factory == null && !typeof(TEntity).IsAbstract) { _factory = ((IEntity2)Activator.CreateInstance(typeof(TEntity))).GetEntityFactory(); }
				return _factory;
			}
			set { _factory = value; }
		}
		public Context ActiveContext { get; set; }
		string IContainedCollection.ContainingFieldName { get { return _containingFieldName; } }

		public void SetContainingEntityInfo(IEntityCore containingEntity, string fieldName)
		{
			_containingEntity = containingEntity;
			_containingFieldName = fieldName;
		}

		public int Count { get { return _items.Count; } }
		public bool IsReadOnly { get { return false; } }
		public TEntity this[int index] { get { return _items[index]; } set { _items[index] = value; } }

		public void Add(TEntity item)
		{
			if(_containingEntity != null && _items.Contains(item)) { return; }
			_items.Add(item);
			if(_containingEntity != null) { item.SetRelatedEntity((IEntity2)_containingEntity, _containingFieldName); }
		}

		public void AddRange(IEnumerable<TEntity> items) { foreach(TEntity item in items) { Add(item); } }
		public void Clear() { _items.Clear(); }
		public bool Contains(TEntity item) { return _items.Contains(item); }
		public int IndexOf(TEntity item) { return _items.IndexOf(item); }
		public void Insert(int index, TEntity item) { _items.Insert(index, item); }
		public void CopyTo(TEntity[] array, int arrayIndex) { _items.CopyTo(array, arrayIndex); }
		public void RemoveAt(int index) { Remove(_items[index]); }

		public bool Remove(TEntity item)
		{
			if(!_items.Remove(item)) { return false; }
			if(_containingEntity != null) { item.UnsetRelatedEntity((IEntity2)_containingEntity, _containingFieldName, false); }
			return true;
		}

		public IEnumerator<TEntity> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

		IEntityCore IEntityCollectionCore.GetCore(int index) { return _items[index]; }
		void IEntityCollectionCore.AddCore(IEntityCore entity) { Add((TEntity)entity); }
		void IEntityCollectionCore.RemoveCore(IEntityCore entity) { _items.Remove((TEntity)entity); }
	}

	[Serializable]
	public class EntityCollectionNonGeneric : EntityCollectionBase2<EntityBase2>
	{
		public EntityCollectionNonGeneric() : base((IEntityFactory2)null) { }
		public EntityCollectionNonGeneric(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse) { }
		protected EntityCollectionNonGeneric(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public interface IDataAccessAdapter : IDisposable
	{
		string ConnectionString { get; set; }
		bool FetchEntity(IEntity2 entityToFetch);
		void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket);
		bool SaveEntity(IEntity2 entityToSave);
		bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave);
		bool DeleteEntity(IEntity2 entityToDelete);
		int DeleteEntitiesDirectly(string entityName, IRelationPredicateBucket filterBucket);
		int GetDbCount(IEntityCollection2 collection, IRelationPredicateBucket filter);
	}

	/// <summary>Fetches, saves and deletes Adapter entities on one connection, with an optional transaction.</summary>
	public abstract class DataAccessAdapterBase : IDataAccessAdapter
	{
		private readonly IPersistenceInfoProvider _persistenceInfoProvider;
		private DbConnection _connection;
		private DbTransaction _transaction;

		protected DataAccessAdapterBase(IPersistenceInfoProvider persistenceInfoProvider) { _persistenceInfoProvider = persistenceInfoProvider; }

		public string ConnectionString { get; set; }
		public bool KeepConnectionOpen { get; set; }
		public bool IsTransactionInProgress { get { return _transaction != null; } }

		protected abstract DbConnection CreateNewPhysicalConnection(string connectionString);

		private IFieldPersistenceInfo Resolve(IEntityFieldCore field)
		{
			return _persistenceInfoProvider.GetFieldPersistenceInfo(field.ContainingObjectName, field.Name);
		}

		private T Run<T>(Func<QueryEngine, T> action)
		{
			if(_connection == null) { _connection = CreateNewPhysicalConnection(ConnectionString); }
			bool open = _connection.State != ConnectionState.Open;
			if(open) { _connection.Open(); }
			try
			{
				return action(new QueryEngine(_connection, _transaction, Resolve));
			}
			finally
			{
				if(open && _transaction == null && !KeepConnectionOpen) { _connection.Close(); }
			}
		}

		public void StartTransaction(IsolationLevel isolationLevelToUse, string name)
		{
			if(_connection == null) { _connection = CreateNewPhysicalConnection(ConnectionString); }
			if(_connection.State != ConnectionState.Open) { _connection.Open(); }
			_transaction = _connection.BeginTransaction(isolationLevelToUse);
		}

		public void Commit() { _transaction.Commit(); EndTransaction(); }
		public void Rollback() { _transaction.Rollback(); EndTransaction(); }

		private void EndTransaction()
		{
			_transaction.Dispose();
			_transaction = null;
			if(!KeepConnectionOpen) { _connection.Close(); }
		}

		public void CloseConnection() { if(_connection != null) { _connection.Close(); } }

		public void Dispose()
		{
			if(_transaction != null) { Rollback(); }
			if(_connection != null) { _connection.Dispose(); _connection = null; }
		}

		private static IEntityFieldCore[] ToArray(IEntityFieldsCore fields)
		{
			IEntityFieldCore[] toReturn = new IEntityFieldCore[fields.Count];
			for(int i = 0; i < toReturn.Length; i++) { toReturn[i] = fields.GetFieldCore(i); }
			return toReturn;
		}

		private static IEntityCore CreateTarget(object retrievalCollection)
		{
			return ((IEntityCollection2)retrievalCollection).EntityFactoryToUse.Create();
		}

		/// <summary>Fetches the row of the entity's primary key into it.</summary>
		public bool FetchEntity(IEntity2 entityToFetch) { return FetchEntity(entityToFetch, null); }

		public bool FetchEntity(IEntity2 entityToFetch, IPrefetchPath2 prefetchPath)
		{
			return Run(engine =>
			{
				List<object[]> rows = engine.Select(ToArray(entityToFetch.Fields), QueryEngine.PrimaryKeyFilter(entityToFetch.Fields), null, null, 1, 0, 0, null, null);
				if(rows.Count == 0) { return false; }
				((EntityCoreBase)entityToFetch).ApplyRow(rows[0], null);
				PrefetchEngine.Fetch(engine, new List<IEntityCore> { entityToFetch }, prefetchPath, CreateTarget);
				return true;
			});
		}

		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket) { FetchEntityCollection(collectionToFill, filterBucket, 0, null, null); }
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, IPrefetchPath2 prefetchPath) { FetchEntityCollection(collectionToFill, filterBucket, 0, null, prefetchPath); }
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses) { FetchEntityCollection(collectionToFill, filterBucket, maxNumberOfItemsToReturn, sortClauses, null); }

		/// <summary>Adds the entities matching the bucket (all when it is null) to the collection.</summary>
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket, int maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath2 prefetchPath)
		{
			IEntityFactory2 factory = collectionToFill.EntityFactoryToUse;
			IEntityFieldCore[] fields = ToArray(factory.CreateFields());
			Run(engine =>
			{
				List<IEntityCore> fetched = new List<IEntityCore>();
				foreach(object[] row in engine.Select(fields, filterBucket == null ? null : filterBucket.PredicateExpression, filterBucket == null ? null : filterBucket.Relations, sortClauses, maxNumberOfItemsToReturn, 0, 0, null, null))
				{
					IEntity2 entity = factory.Create();
					((EntityCoreBase)entity).ApplyRow(row, null);
					collectionToFill.AddCore(entity);
					fetched.Add(entity);
				}
				PrefetchEngine.Fetch(engine, fetched, prefetchPath, CreateTarget);
				return 0;
			});
		}

		public bool SaveEntity(IEntity2 entityToSave) { return SaveEntity(entityToSave, false, true); }
		public bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave) { return SaveEntity(entityToSave, refetchAfterSave, true); }

		/// <summary>Inserts or updates the entity (and with recurse its related entities, in dependency order), in one transaction.</summary>
		public bool SaveEntity(IEntity2 entityToSave, bool refetchAfterSave, bool recurse)
		{
			List<EntityCoreBase> order = EntityCoreBase.SaveOrder(entityToSave, recurse);
			bool own = order.Count > 1 && _transaction == null;
			if(own) { StartTransaction(IsolationLevel.ReadCommitted, "RecursiveSave"); }
			List<KeyValuePair<EntityCoreBase, object[]>> before = order.Select(e => new KeyValuePair<EntityCoreBase, object[]>(e, e.Snapshot())).ToList();
			try
			{
				foreach(EntityCoreBase entity in order)
				{
					Run(engine =>
					{
						if(entity.IsNew) { engine.Insert(entity.FieldsCore); }
						else { engine.Update(entity.FieldsCore, QueryEngine.PrimaryKeyFilter(entity.FieldsCore)); }
						return 0;
					});
					entity.AcceptSaved();
				}
				if(own) { Commit(); }
			}
			catch
			{
				if(own)
				{
					Rollback();
					foreach(KeyValuePair<EntityCoreBase, object[]> state in before) { state.Key.Restore(state.Value); }
				}
				throw;
			}
			if(refetchAfterSave) { FetchEntity(entityToSave); }
			return true;
		}

		public bool DeleteEntity(IEntity2 entityToDelete)
		{
			IEntityFieldsCore fields = entityToDelete.Fields;
			bool deleted = Run(engine => engine.Delete(fields.GetFieldCore(0), QueryEngine.PrimaryKeyFilter(fields)) > 0);
			if(deleted) { fields.State = EntityState.Deleted; entityToDelete.MarkedForDeletion = true; }
			return deleted;
		}

		/// <summary>Deletes the rows of the named entity that match the bucket.</summary>
		public int DeleteEntitiesDirectly(string entityName, IRelationPredicateBucket filterBucket)
		{
			IEntityFieldCore field = new EntityField2(new FieldInfo { Name = FirstFieldName(entityName), ContainingObjectName = entityName, DataType = typeof(object) });
			return Run(engine => engine.Delete(field, filterBucket == null ? null : filterBucket.PredicateExpression));
		}

		public int DeleteEntitiesDirectly(Type typeOfEntity, IRelationPredicateBucket filterBucket)
		{
			return DeleteEntitiesDirectly(((IEntity2)Activator.CreateInstance(typeOfEntity)).LLBLGenProEntityName, filterBucket);
		}

		private string FirstFieldName(string entityName)
		{
			IFieldPersistenceInfoNamed first = _persistenceInfoProvider as IFieldPersistenceInfoNamed;
			return first.FirstFieldName(entityName);
		}

		public int GetDbCount(IEntityCollection2 collection, IRelationPredicateBucket filter)
		{
			IEntityFieldsCore fields = collection.EntityFactoryToUse.CreateFields();
			return Run(engine => engine.Count(fields.GetFieldCore(0), filter == null ? null : filter.PredicateExpression, filter == null ? null : filter.Relations));
		}
	}

	/// <summary>The field names of an element, for statements that name only the entity.</summary>
	internal interface IFieldPersistenceInfoNamed
	{
		string FirstFieldName(string elementName);
	}
}
