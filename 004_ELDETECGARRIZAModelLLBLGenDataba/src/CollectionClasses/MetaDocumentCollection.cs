using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
// __LLBLGENPRO_USER_CODE_REGION_END

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving collections of MetaDocumentEntity objects.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDocumentCollection : EntityCollectionBase<MetaDocumentEntity>
	{ 
		/// <summary>CTor</summary>
		public MetaDocumentCollection() : base(new MetaDocumentEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">Any entity collection to use as initial contents of this collection.</param>
		public MetaDocumentCollection(IList<MetaDocumentEntity> initialContents) : base(new MetaDocumentEntityFactory())
		{
			// The added entities keep their own state; nothing is fetched here, and the factory
			// used for later fetches is always a new MetaDocumentEntityFactory regardless of what
			// produced the initial items.
			base.AddRange(initialContents);
		}
		
		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use to construct entities of this type.</param>
		public MetaDocumentCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected MetaDocumentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified original document</summary>
		/// <param name="originalDocumentInstance">IEntity instance which is already fetched and which is used as the related entity for the the resultset to fetch.</param>
		/// <remarks>No adapter will be used.<br/><br/>
		/// Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToOne(IEntity originalDocumentInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, so settings made
			// on this instance before the call shape the result; page number and size of 0 mean no
			// paging.
			return GetMultiManyToOne(originalDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified original document</summary>
		/// <param name="originalDocumentInstance">IEntity instance which is already fetched and which is used as the related entity for the the resultset to fetch.</param>
		/// <param name="filter">Extra filter to limit the resultset. Ignored if not specified (NULL)</param>
		/// <remarks>No adapter will be used.<br/><br/>
		/// Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToOne(IEntity originalDocumentInstance, IPredicateExpression filter)
		{
			// Same defaults as the single-argument overload, with the extra filter passed on
			// unchanged; a null filter adds no restriction.
			return GetMultiManyToOne(originalDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified original document</summary>
		/// <param name="originalDocumentInstance">IEntity instance which is already fetched and which is used as the related entity for the the resultset to fetch.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="filter">Extra filter to limit the resultset. Ignored if not specified (NULL)</param>
		/// <remarks>No adapter will be used.<br/><br/>Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToOne(IEntity originalDocumentInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Passing 0 for both page number and page size requests the whole result set, limited
			// only by maxNumberOfItemsToReturn.
			return GetMultiManyToOne(originalDocumentInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified original document</summary>
		/// <param name="originalDocumentInstance">IEntity instance which is already fetched and which is used as the related entity for the the resultset to fetch.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="filter">Extra filter to limit the resultset. Ignored if not specified (NULL)</param>
		/// <param name="pageNumber">The page number to retrieve when doing paging</param>
		/// <param name="pageSize">The page size to use when doing paging </param>
		/// <remarks>No adapter will be used.<br/><br/>Retrieves all entites of type: MetaDocumentEntity</remarks>
		public virtual bool GetMultiManyToOne(IEntity originalDocumentInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The flag starts false and becomes true only when a related document instance is
			// supplied; it decides which query path is taken below.
			bool toReturn = false;
			toReturn |= (originalDocumentInstance != null);
			// With no related document the call falls back to a plain filtered fetch over all
			// MetaDocumentEntity rows, so a null instance widens the query instead of returning
			// nothing.
			if(!toReturn)
			{
				// The relations argument is null here, so the fetch uses only the filter, the
				// limit, the sort and the paging values given.
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			// Unless SuppressClearInGetMulti is set, existing items are removed first so the
			// collection holds only this fetch; with suppression on, new rows are appended after
			// what is already loaded.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A new DAO is created for every call, so no DAO state is shared between fetches.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			// The collection's current Transaction is passed through, so the read joins that
			// transaction when one is active; the entity factory decides which entity type is
			// built for each row.
			return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, originalDocumentInstance, pageNumber, pageSize);
		}

		/// <summary> Deletes all entities related to the passed in instance (DocumentEntity) </summary>
		/// <param name="originalDocumentInstance">Related entity to DocumentEntity</param>
		/// <remarks>Executes the query directly using the specified Dao. Use only for small collections or if you're sure you want to use a non-transactional way of deleting </remarks>
		public int DeleteMultiManyToOne(IEntity originalDocumentInstance)
		{
			// The delete runs straight against the database through the DAO and returns the number
			// of rows affected; entities already loaded in this collection are not removed.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			// When the collection has a Transaction it is used, so the delete commits or rolls
			// back with it; otherwise it runs on its own.
			return dao.DeleteMulti(Transaction, originalDocumentInstance);
		}
		
		/// <summary> Updates all entities related to the passed in instance using the entity passed in to fill the fields which have changed (and only those)</summary>
		/// <param name="entityWithNewValues">Entity with the new values. Entity should have some fields changed.</param>
		/// <param name="originalDocumentInstance">IEntity instance which is already fetched and which is used as the related entity for the the resultset to fetch.</param>
		/// <remarks>Executes the query directly using the specified Dao. Do only use this method for small collections if updating is done non transactional.</remarks>
		public int UpdateMultiManyToOne(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDocumentEntity entityWithNewValues, IEntity originalDocumentInstance)
		{
			// Only fields marked as changed on entityWithNewValues go into the update, so an
			// entity with no changed fields has nothing to write.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			// Returns the number of rows affected; loaded entities in this collection are not
			// refreshed with the new values.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, originalDocumentInstance);
		}
		
		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified entity through the m:n relation</summary>
		/// <param name="metaDataInstance">IEntity instance which is already fetched and which is used as the source of the m:n relation.</param>
		/// <remarks>No adapter will be used.<br/><br/>
		/// Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToManyUsingMetaDatas(IEntity metaDataInstance)
		{
			// Goes through the m:n relation with metaDataInstance as the source, using this
			// instance's limit and sort; 0, 0 turns paging off.
			return GetMultiManyToManyUsingMetaDatas(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified entity through the m:n relation</summary>
		/// <param name="metaDataInstance">IEntity instance which is already fetched and which is used as the source of the m:n relation.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <remarks>No adapter will be used.<br/><br/>
		/// Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToManyUsingMetaDatas(IEntity metaDataInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Keeps the caller's limit and sort and turns paging off by passing 0 for page number
			// and page size.
			return GetMultiManyToManyUsingMetaDatas(metaDataInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified entity through the m:n relation</summary>
		/// <param name="metaDataInstance">IEntity instance which is already fetched and which is used as the source of the m:n relation.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="pageNumber">The page number to retrieve when doing paging</param>
		/// <param name="pageSize">The page size to use when doing paging </param>
		/// <remarks>No adapter will be used.<br/><br/>Retrieves all entites of type: MetaDocumentEntity</remarks>
		public virtual bool GetMultiManyToManyUsingMetaDatas(IEntity metaDataInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// As in the many-to-one fetch, the collection is cleared first unless
			// SuppressClearInGetMulti is set, in which case results are appended.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// There is no null check on metaDataInstance here, unlike the many-to-one path, so
			// what a null source does is left to the DAO.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetMultiUsingMetaDatas(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, metaDataInstance, pageNumber, pageSize);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified entity through the m:n relation</summary>
		/// <param name="metaDataInstance">IEntity instance which is already fetched and which is used as the source of the m:n relation.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <remarks>No adapter will be used.<br/><br/>
		/// Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToManyUsingMetaDatas(IEntity metaDataInstance, IPrefetchPath prefetchPathToUse)
		{
			// Uses the collection's own limit and sort together with the prefetch path, so related
			// entities named in the path load with this fetch.
			return GetMultiManyToManyUsingMetaDatas(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary> Retrieves in this collection all MetaDocumentEntity objects related to the specified entity through the m:n relation</summary>
		/// <param name="metaDataInstance">IEntity instance which is already fetched and which is used as the source of the m:n relation.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <remarks>No adapter will be used.<br/><br/>Retrieves all entites of type: MetaDocumentEntity</remarks>
		public bool GetMultiManyToManyUsingMetaDatas(IEntity metaDataInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// Cleared before the fetch unless suppression is on, the same rule as the paged
			// overload.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// This overload has no paging parameters; the prefetch path is the only extra input
			// passed to the DAO.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetMultiUsingMetaDatas(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, metaDataInstance, prefetchPathToUse);
		}

		/// <summary>Creates an IDao instance for this collection type</summary>
		protected override IDao CreateDAOInstance()
		{
			// The base collection calls this whenever it needs a DAO of its own, so its fetches,
			// saves and deletes go to the MetaDocument DAO.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
		}
		
		/// <summary>Creates a transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions started from this collection use this project's Transaction class with
			// the requested isolation level and name.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}


		/// <summary> Retrieves all MetaDocumentEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static and independent of any instance, so no collection Transaction is involved;
			// null relations and 0, 0 mean no extra joins and no paging.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary> Retrieves all MetaDocumentEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="relations">Specific relations for this entity. When specified, these relations will be used instead of directly specified relations or active relations.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations given replace any other relations for this query; 0, 0 turns paging
			// off.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary> Retrieves all MetaDocumentEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="pageNumber">The page number to retrieve when doing paging</param>
		/// <param name="pageSize">The page size to use when doing paging </param>
		/// <param name="relations">Specific relations for this entity. When specified, these relations will be used instead of directly specified relations or active relations.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetMultiAsDataTable
			// __LLBLGENPRO_USER_CODE_REGION_END
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			// The DAO takes its arguments in a different order from this method: limit and sort
			// come first, then filter and relations.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// The field's own settings are used, with no expression, filter, relations or grouping
			// added.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// A non-null expression replaces the field's own expression in the full overload.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// The filter limits the rows that go into the aggregate; relations and grouping stay
			// null.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
		


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <param name="groupByClause">GROUP BY clause for the query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are null here, so a filter or grouping that needs another table's fields
			// requires the full overload.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		

		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="relations">Set of relations required for a function within the expression to execute. Defined as explicit inline algebra as used by
		/// the InlineConstructor of the relationcollection, or generated by the numerous GetRelationsForXXXX methods.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <param name="groupByClause">GROUP BY clause for the query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public virtual object GetScalar(MetaDocumentFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetScalar
			// __LLBLGENPRO_USER_CODE_REGION_END
			EntityFields fieldsToReturn = new EntityFields(1);
			// The field is built new from the index on each call, so the overrides below never
			// change a shared field definition.
			fieldsToReturn[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// Keeps the field's own expression when the caller passes null; a caller expression
			// always wins.
			if(fieldsToReturn[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToReturn[0].ExpressionToApply = expressionToExecute;
			}
			// Keeps the field's own aggregate when the caller passes None; any other caller
			// aggregate replaces it.
			if(fieldsToReturn[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToReturn[0].AggregateFunctionToApply = aggregateToApply;
			}
			// The DAO runs the query as one scalar select over the single field assembled above.
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();	
			// The query runs against the database rather than the loaded items, under this
			// collection's Transaction if one is set.
			return dao.GetScalar(fieldsToReturn, this.Transaction, filter, relations, groupByClause);
		}


		/// <summary> Converts this collection to a generic list. Type is the type of model supplied, which will be generated with each item in this collection in it, once, in the order found in this
		/// collection. This collection and the generated list are not connected.</summary>
		/// <returns>A generic list with all elements present in this collection</returns>
		public IList<T> ConvertAll<T>() where T : class, IModelDocument, new()
		{
			// The capacity is set to the current count, since exactly one converted item is added
			// for each entity.
			var toReturn = new List<T>(this.Count);
			// The cast makes the loop go over the typed entities so Convert<T> can be called on
			// each without further casts.
			foreach(var entity in ((IEnumerable<MetaDocumentEntity>)this))
			{
				toReturn.Add(entity.Convert<T>());
			}

			// A read-only wrapper is returned so callers cannot add or remove items; the items are
			// new T objects and changes to them do not reach the entities.
			return toReturn.AsReadOnly();
		}
	}
}
