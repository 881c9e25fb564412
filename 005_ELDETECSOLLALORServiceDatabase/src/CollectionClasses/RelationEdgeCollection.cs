using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.DaoClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.CollectionClasses
{
	/// <summary>Collection for storing RelationEdgeEntity instances.</summary>
	[global::System.Serializable]
	public class RelationEdgeCollection : EntityCollectionBase<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity>
	{
		/// <summary>CTor</summary>
		public RelationEdgeCollection() : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgeEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public RelationEdgeCollection(System.Collections.Generic.IList<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity> initialContents) : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgeEntityFactory())
		{
			// The list is copied into the collection one entity at a time; a null list is not
			// checked here.
			AddRange(initialContents);
		}
        /// <summary>CTor</summary>
        /// <param name="entityFactoryToUse">The factory to use when instantiating new Entity objects.</param>
		public RelationEdgeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationEdgeCollection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base (info, context)
		{
		}
		/// <summary>Retrieves in this collection all RelationEdgeEntity objects which are related to the given entity instance.</summary>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be fetched for this source instance.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public bool GetMultiManyToOne(IEntity relationEdgePrototypeInstance)
		{
			// Uses the collection's own limit and sort settings and turns paging off with page
			// number and size of 0.
			return GetMultiManyToOne(relationEdgePrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in this collection all RelationEdgeEntity objects which are related to the given entity instance and match the filter given.</summary>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be fetched for this source instance.</param>
		/// <param name="filter">Extra filter to limit the elements returned further</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public bool GetMultiManyToOne(IEntity relationEdgePrototypeInstance, IPredicateExpression filter)
		{
			// The collection's own limit and sort apply; only the extra filter changes the result.
			return GetMultiManyToOne(relationEdgePrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all RelationEdgeEntity objects which are related to the given entity instance and match the filter given.</summary>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be fetched for this source instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return for this query. When set to 0, all items satisfying the criteria specified in 'filter' are returned</param>
		/// <param name="sortClauses">Optional sort clauses which will be used to sort the entities returned</param>
		/// <param name="filter">Extra filter to limit the elements returned further</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public bool GetMultiManyToOne(IEntity relationEdgePrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Paging is off: page number 0 and page size 0 load every matching row up to the
			// limit.
			return GetMultiManyToOne(relationEdgePrototypeInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all RelationEdgeEntity objects which are related to the given entity instance and match the filter given. If no entity instance is given, only the filter is used.</summary>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be fetched for this source instance.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return for this query. When set to 0, all items satisfying the criteria specified in 'filter' are returned</param>
		/// <param name="sortClauses">Optional sort clauses which will be used to sort the entities returned</param>
		/// <param name="filter">Extra filter to limit the elements returned further</param>
		/// <param name="pageNumber">Page number to load</param>
		/// <param name="pageSize">Surface of the page, i.e. the amount of elements on the page</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public virtual bool GetMultiManyToOne(IEntity relationEdgePrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The direct filter is used only when a related instance is given; the flag starts
			// false so that a null instance leaves it off.
			bool useDirectFilter = false;
			useDirectFilter |= (relationEdgePrototypeInstance != null);
			if(!useDirectFilter)
			{
				// With no related instance the plain filtered fetch of the base class runs, and
				// that fetch does its own clearing, so the clear below is skipped on this path.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			// Unless SuppressClearInGetMulti is set, old contents are removed first so the result
			// holds only this fetch; with it set, fetched rows are added to what is already there.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			RelationEdgeDAO dao = DAOFactory.CreateRelationEdgeDAO();
			// The related instance is handed to the DAO, which builds the foreign key filter from
			// it and joins it with the extra filter by AND.
			return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, relationEdgePrototypeInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes all RelationEdgeEntity objects which are related to the given entity instance.</summary>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be deleted for this source instance.</param>
		/// <returns>0 if the deletion failed, otherwise the number of rows affected by the action</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public int DeleteMultiManyToOne(IEntity relationEdgePrototypeInstance)
		{
			// The delete runs in the collection's Transaction, so it is committed or rolled back
			// together with that transaction.
			RelationEdgeDAO dao = DAOFactory.CreateRelationEdgeDAO();
			// Returns 0 when nothing matched or the delete failed, so a 0 does not tell the two
			// cases apart.
			return dao.DeleteMulti(Transaction, relationEdgePrototypeInstance);
		}

		/// <summary>Updates all RelationEdgeEntity objects which are related to the given entity instance with the changed values of entityWithNewValues.</summary>
		/// <param name="entityWithNewValues">Entity with new values for the fields marked as dirty. The values in the related entities will be RE-PLACED with the values in this entity.</param>
		/// <param name="relationEdgePrototypeInstance">Entity instance which acts as the source of the relationship. Related entities can be updated for this source instance.</param>
		/// <returns>0 if the update failed or nothing was to update, otherwise the number of rows affected by the action</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public int UpdateMultiManyToOne(ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgeEntity entityWithNewValues, IEntity relationEdgePrototypeInstance)
		{
			// Only fields marked dirty in entityWithNewValues are written, and each one goes to
			// every row related to the given instance.
			RelationEdgeDAO dao = DAOFactory.CreateRelationEdgeDAO();
			// Returns 0 both when no row matched and when the update failed.
			return dao.UpdateMulti(entityWithNewValues, Transaction, relationEdgePrototypeInstance);
		}
		/// <summary>Retrieves in a DataTable all entities which match the filter given. This method will only return the amount of items specified in maxNumberOfItemsToReturn, e.g. to produce a 'TOP n' query. Sortclauses can be supplied to sort the resultset on specified fields in ascending or descending order. The filter will be used to produce the where-clause of the query.</summary>
		/// <param name="selectFilter">filter element which is an element of type filter (created with the filter factory), defining the WHERE clauses for the query to execute.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return with this query. Use 0 to select all items which qualify</param>
		/// <param name="sortClauses">ISortClauses object to provide sorting for the resultset. Only use the sort factory to create ISortClauses objects. Specify null if no sorting is required</param>
		/// <returns>Datatable with the results</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Forwards with no relations and with paging off (page number and size of 0).
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in a DataTable all entities which match the filter given. This method will only return the amount of items specified in maxNumberOfItemsToReturn, e.g. to produce a 'TOP n' query. Sortclauses can be supplied to sort the resultset on specified fields in ascending or descending order. The filter will be used to produce the where-clause of the query.</summary>
		/// <param name="selectFilter">filter element which is an element of type filter (created with the filter factory), defining the WHERE clauses for the query to execute.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return with this query. Use 0 to select all items which qualify</param>
		/// <param name="sortClauses">ISortClauses object to provide sorting for the resultset. Only use the sort factory to create ISortClauses objects. Specify null if no sorting is required</param>
		/// <param name="relations">Relations to use in the query. Specify null if no relations have to be used</param>		
		/// <returns>Datatable with the results</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Paging is off, so page number and size of 0 return the whole filtered result up to
			// the limit.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}
		
		/// <summary>Retrieves in a DataTable all entities which match the filter given. This method will only return the amount of items specified in maxNumberOfItemsToReturn, e.g. to produce a 'TOP n' query. Sortclauses can be supplied to sort the resultset on specified fields in ascending or descending order. The filter will be used to produce the where-clause of the query.</summary>
		/// <param name="selectFilter">filter element which is an element of type filter (created with the filter factory), defining the WHERE clauses for the query to execute.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return with this query. Use 0 to select all items which qualify</param>
		/// <param name="sortClauses">ISortClauses object to provide sorting for the resultset. Only use the sort factory to create ISortClauses objects. Specify null if no sorting is required</param>
		/// <param name="relations">Relations to use in the query. Specify null if no relations have to be used</param>
		/// <param name="pageNumber">Page number to load</param>
		/// <param name="pageSize">Surface of the page, i.e. the amount of elements on the page</param>
		/// <returns>Datatable with the results</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A new DAO per call; this static method has no collection and therefore no
			// transaction.
			RelationEdgeDAO dao = DAOFactory.CreateRelationEdgeDAO();
			// Note the DAO's order: limit, then sort, then the filter.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields are fetched using predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationEdgeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Aggregates over every stored row, since no expression, filter, relations or grouping
			// are passed.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the expression specified in expressionToExecute. The fields are fetched using predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of first field used in expressionToExecute, e.g. if the expression is AVG(AnyField) then the index of 'AnyField'. This is used to retrieve metadata in the DAO.</param>
		/// <param name="expressionToExecute">Expression to execute. e.g. AVG(AnyField).</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the expression </param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationEdgeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// The expression runs with no filter, so all rows are aggregated.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields to aggregate on are filtered using the predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <param name="filter">Filter to filter on, so the elements to aggregate are filtered.</param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationEdgeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Relations stay null, so the filter may only use this entity's own fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields to aggregate on are filtered using the predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value. The aggregatefunction is applied per group specified in the groupByClause.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <param name="groupByClause">Group by clause to apply</param>
		/// <param name="filter">Filter to filter on, so the elements to aggregate are filtered.</param>
		/// <returns>the scalar result of the aggregation function specified. If no elements have to be aggregated, the function will return null.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationEdgeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations stay null, so grouping may only use fields of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Calculates the aggregate value specified in aggregateToApply on the expression specified in expressionToExecute. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of first field used in expressionToExecute, e.g. if the expression is AVG(AnyField) then the index of 'AnyField'. This is used to retrieve metadata in the DAO.</param>
		/// <param name="expressionToExecute">Expression to execute. e.g. AVG(AnyField).</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the expression </param>
		/// <param name="filter">Filter to filter on, so the elements to aggregate are filtered.</param>
		/// <param name="relations">Set of relations to use when aggregating</param>
		/// <param name="groupByClause">Group by clause to apply</param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public virtual object GetScalar(RelationEdgeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single-field set, since a scalar query selects just one column.
			IEntityFields fields = new EntityFields(1);
			fields[0] = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// A preset expression is kept only when the caller passes null; otherwise the caller's
			// value replaces it.
			if(!((fields[0].ExpressionToApply != null) && (expressionToExecute == null)))
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// A preset aggregate survives only when None is passed, so None cannot remove it.
			if(!((fields[0].AggregateFunctionToApply != AggregateFunction.None) && (aggregateToApply == AggregateFunction.None)))
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			RelationEdgeDAO dao = DAOFactory.CreateRelationEdgeDAO();
			// Runs within the collection's current Transaction, if there is one.
			return dao.GetScalar(fields, Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates the DAO instance to use in this collection for polymorphic collection usage.</summary>
		protected override IDao CreateDAOInstance()
		{
			// A new DAO is returned each time, so no DAO state is shared.
			return DAOFactory.CreateRelationEdgeDAO();
		}

		/// <summary>Creates a ITransaction instance with the name specified, using the isolationlevel specified. Normally this is a task for a consumer of this object, but in some cases it's more convenient if the collection object takes care of that.</summary>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Uses this project's Transaction type, so it shares the DAOs' connection handling.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
