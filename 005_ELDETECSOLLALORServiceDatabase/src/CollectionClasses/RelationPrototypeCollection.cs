using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.DaoClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.CollectionClasses
{
	/// <summary>Collection for storing RelationPrototypeEntity instances.</summary>
	[global::System.Serializable]
	public class RelationPrototypeCollection : EntityCollectionBase<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationPrototypeEntity>
	{
		/// <summary>CTor</summary>
		public RelationPrototypeCollection() : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationPrototypeEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public RelationPrototypeCollection(System.Collections.Generic.IList<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationPrototypeEntity> initialContents) : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationPrototypeEntityFactory())
		{
			// Each item is added in list order after construction, so the collection holds the
			// same entities as the passed list; a null list is handed to AddRange as is and is not
			// guarded here.
			AddRange(initialContents);
		}
        /// <summary>CTor</summary>
        /// <param name="entityFactoryToUse">The factory to use when instantiating new Entity objects.</param>
		public RelationPrototypeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationPrototypeCollection(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base (info, context)
		{
		}
		/// <summary>Retrieves in a DataTable all entities which match the filter given. This method will only return the amount of items specified in maxNumberOfItemsToReturn, e.g. to produce a 'TOP n' query. Sortclauses can be supplied to sort the resultset on specified fields in ascending or descending order. The filter will be used to produce the where-clause of the query.</summary>
		/// <param name="selectFilter">filter element which is an element of type filter (created with the filter factory), defining the WHERE clauses for the query to execute.</param>
		/// <param name="maxNumberOfItemsToReturn">the maximum amount of items to return with this query. Use 0 to select all items which qualify</param>
		/// <param name="sortClauses">ISortClauses object to provide sorting for the resultset. Only use the sort factory to create ISortClauses objects. Specify null if no sorting is required</param>
		/// <returns>Datatable with the results</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Forwards with null relations and page number and size of 0, so no join is added and
			// the whole filtered result, capped only by maxNumberOfItemsToReturn, is returned in
			// one table.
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
			// Same as the full overload with paging turned off: page number 0 and page size 0 mean
			// no page is cut from the result.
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
			// A fresh DAO is created for every call, so this static method holds no state and
			// takes part in no collection transaction.
			RelationPrototypeDAO dao = DAOFactory.CreateRelationPrototypeDAO();
			// The DAO takes the limit and sort first and the filter third, which is a different
			// order from this method's parameters; swapping them by position would not compile for
			// the filter but must be kept in mind when editing.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields are fetched using predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Passes null for the expression, filter, relations and group by, so the aggregate
			// runs over every stored row.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the expression specified in expressionToExecute. The fields are fetched using predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of first field used in expressionToExecute, e.g. if the expression is AVG(AnyField) then the index of 'AnyField'. This is used to retrieve metadata in the DAO.</param>
		/// <param name="expressionToExecute">Expression to execute. e.g. AVG(AnyField).</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the expression </param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// No filter, relations or grouping are passed, so the expression is evaluated over all
			// rows.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields to aggregate on are filtered using the predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <param name="filter">Filter to filter on, so the elements to aggregate are filtered.</param>
		/// <returns>the scalar result of the aggregation function specified</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Relations and grouping stay null, so the filter may only refer to fields of this
			// entity's own table.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
		
		/// <summary>Calculates the aggregate value specified in aggregateToApply on the field fieldIndex. The fields to aggregate on are filtered using the predicate expression filter. The aggregatefunction in aggregateToApply has to return a scalar value. The aggregatefunction is applied per group specified in the groupByClause.</summary>
		/// <param name="fieldIndex">Fieldindex of field to calculate the aggregate function for.</param>
		/// <param name="aggregateToApply">Aggregate function to apply to the field</param>
		/// <param name="groupByClause">Group by clause to apply</param>
		/// <param name="filter">Filter to filter on, so the elements to aggregate are filtered.</param>
		/// <returns>the scalar result of the aggregation function specified. If no elements have to be aggregated, the function will return null.</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown.</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are null here, so a group by clause must use fields of this entity alone.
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
		public virtual object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single-field set is built because a scalar query selects exactly one column.
			IEntityFields fields = new EntityFields(1);
			fields[0] = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// A field that already carries an expression keeps it when the caller passes none; in
			// every other case the caller's value, null included, replaces it.
			if(!((fields[0].ExpressionToApply != null) && (expressionToExecute == null)))
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Same rule for the aggregate: a preset function survives only when the caller asks
			// for None, so None cannot clear it.
			if(!((fields[0].AggregateFunctionToApply != AggregateFunction.None) && (aggregateToApply == AggregateFunction.None)))
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			RelationPrototypeDAO dao = DAOFactory.CreateRelationPrototypeDAO();
			// The collection's current Transaction is passed, so when the collection takes part in
			// a transaction the scalar query runs on that connection.
			return dao.GetScalar(fields, Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates the DAO instance to use in this collection for polymorphic collection usage.</summary>
		protected override IDao CreateDAOInstance()
		{
			// Each call returns a new DAO, so no DAO state is shared between collection
			// operations.
			return DAOFactory.CreateRelationPrototypeDAO();
		}

		/// <summary>Creates a ITransaction instance with the name specified, using the isolationlevel specified. Normally this is a task for a consumer of this object, but in some cases it's more convenient if the collection object takes care of that.</summary>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Returns a transaction of this project's own Transaction type, so it uses the same
			// connection handling as the DAOs.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
