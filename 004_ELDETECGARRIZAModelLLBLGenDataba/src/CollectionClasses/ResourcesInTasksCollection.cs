using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Runtime.Serialization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving collections of ResourcesInTasksEntity objects
	/// </summary>
	[Serializable]
	public class ResourcesInTasksCollection : EntityCollectionBase<ResourcesInTasksEntity>
	{
		/// <summary> CTor</summary>
		public ResourcesInTasksCollection() : base(new ResourcesInTasksEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public ResourcesInTasksCollection(IList<ResourcesInTasksEntity> initialContents) : base(new ResourcesInTasksEntityFactory())
		{
			// The list is added through AddRange after the base constructor has set up the
			// factory. A null list is passed straight to AddRange.
			this.AddRange(initialContents);
		}
				
		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use when instantiating a new Entity</param>
		public ResourcesInTasksCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}


		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ResourcesInTasksCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Gets a collection of ResourcesInTasksEntity instances, using a relation of type 1:n </summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection. Uses a default max number of items and sort expression.</remarks>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity taskInstance)
		{
			// Uses the collection's current MaxNumberOfItemsToReturn and SortClauses. It passes no
			// filter, and 0 and 0 for page number and page size, the same values the other short
			// overloads use.
			return GetMultiManyToOne(resourceInstance, taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null, 0, 0);
		}
		
		
		/// <summary>Gets a collection of ResourcesInTasksEntity instances, using a relation of type 1:n, using a filter.</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection. Uses a default max number of items and sort expression.</remarks>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity taskInstance, IPredicateExpression filter)
		{
			// Same defaults as the overload above, but the caller's filter is passed through to
			// the full overload.
			return GetMultiManyToOne(resourceInstance, taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter, 0, 0);
		}
		
		/// <summary>Gets a collection of ResourcesInTasksEntity instances, using a relation of type 1:n, using a filter.</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Passes 0 and 0 for page number and page size, as the other non-paging overloads do.
			return GetMultiManyToOne(resourceInstance, taskInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Gets a collection of ResourcesInTasksEntity instances, using a relation of type 1:n, using a filter, with a page size and page number set. USE THIS METHOD TO PERFORM PAGING INSTEAD OF USING AN ADDITIONAL PREDICATE!</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size of the page to retrieve</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public virtual bool GetMultiManyToOne(IEntity resourceInstance, IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The related-entity path is taken when at least one of the two instances is non-null.
			// Either one alone is enough.
			bool allowFetch = false;
			allowFetch |= resourceInstance != null;
			allowFetch |= taskInstance != null;
			
			// With both instances null there is nothing to relate to. The call falls back to a
			// plain base GetMulti with only the filter, sort, limit and paging, and passes null
			// for relations.
			if(!allowFetch)
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			// Clearing is skipped when SuppressClearInGetMulti is set. Fetched rows are then
			// appended to what the collection already holds, so several fetches or pages can build
			// up in one collection. Clearing first and fetching second keeps old rows from mixing
			// with the new result.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A fresh DAO is created for each call. The collection itself is passed as the target,
			// so the DAO fills this instance directly.
			ResourcesInTasksDAO dao = DAOFactory.CreateResourcesInTasksDAO();
			// this.Transaction is passed so the fetch runs inside the collection's transaction
			// when one is set. EntityFactoryToUse decides which entity type is created for each
			// row.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, resourceInstance, taskInstance, pageNumber, pageSize);
		}
		
		
		/// <summary>
		/// Deletes from the persistent storage all entities which have a relation of type '1:n' with the passed in parameters.
		/// </summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' which should have a relation of type '1:n' with the entity to delete from the persistent storage. </param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' which should have a relation of type '1:n' with the entity to delete from the persistent storage. </param>
		/// <returns>Amount of deleted entities.</returns>
		public int DeleteMultiManyToOne(IEntity resourceInstance, IEntity taskInstance)
		{
			// This works on persistent storage only. Entities already loaded into this collection
			// are not removed by this call. The returned count is the number of deleted rows, as
			// reported by the DAO.
			ResourcesInTasksDAO dao = DAOFactory.CreateResourcesInTasksDAO();
			// Passing this.Transaction makes the delete part of the collection's transaction when
			// one is set, so it commits or rolls back with it.
			return dao.DeleteMulti(this.Transaction, resourceInstance, taskInstance);
		}
			
		/// <summary>
		/// Updates in the persistent storage all entities of type ResourcesInTasksEntity , which are related through a relation of type '1:n' with the passed in parameters. For all entities in the database which are related to the passed in entity/entities, the fields which are mentioned in the passed in instance with changes will be updated. Filter is optional, and can be used to further limit the scope of entities to update.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which has the new values for the fields with changed values to update in the database. Fields in this entity which contain changes will be updated in the database, for all entities selected using the relation and optional filter.</param>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' which should have a relation of type '1:n' with the entities to be updated.</param>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' which should have a relation of type '1:n' with the entities to be updated.</param>
		/// <returns>Amount of updated entities.</returns>
		public int UpdateMultiManyToOne(ResourcesInTasksEntity entityWithNewValues, IEntity resourceInstance, IEntity taskInstance)
		{
			// Only the fields with changes in entityWithNewValues are written to the matching
			// rows. The loaded entities in this collection are not refreshed.
			ResourcesInTasksDAO dao = DAOFactory.CreateResourcesInTasksDAO();
			// Note the argument order: the entity with new values comes before the transaction
			// here, unlike in DeleteMulti.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, resourceInstance, taskInstance);
		}



		/// <summary>
		/// Retrieve a data table containing all matching data for the set filter and with the set limitations specified.
		/// The datatable returned can have more or less columns than specified in fieldsReturned, as it will also contain
		/// data required for sorting which is defined in sortClauses.
		/// </summary>
		/// <param name="selectFilter">The predicate (filter) to use, containing field comparisons, and/or relations.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses which will be translated into order by clauses in the SQL query.</param>
		/// <returns>filled datatable</returns>
		/// <remarks>Do not be TOO strict with the fieldsReturned parameter. It is ok to retrieve a few fields too much. The base class function
		/// can strip fields.</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This is static and has no collection instance, so no transaction is involved. It
			// passes no relations and 0 and 0 for paging.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary>
		/// Retrieve a datatable containing all matching data for the set filter and with the set limitations specified.
		/// The datatable returned can have more or less columns than specified in fieldsReturned, as it will also contain
		/// data required for sorting which is defined in sortClauses.
		/// </summary>
		/// <param name="selectFilter">The predicate (filter) to use, containing field comparisons, and/or relations.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses which will be translated into order by clauses in the SQL query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>filled datatable</returns>
		/// <remarks>Do not be TOO strict with the fieldsReturned parameter. It is ok to retrieve a few fields too much. The base class function
		/// can strip fields.</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Same as above but with the caller's relations, so the filter can refer to fields of
			// related entities.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary>
		/// Retrieve a datatable containing all matching data for the set filter and with the set limitations specified.
		/// The datatable returned can have more or less columns than specified in fieldsReturned, as it will also contain
		/// data required for sorting which is defined in sortClauses.
		/// </summary>
		/// <param name="selectFilter">The predicate (filter) to use, containing field comparisons, and/or relations.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses which will be translated into order by clauses in the SQL query.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the total dataset. This means the amount of all pages together.</param>
		/// <returns>filled datatable</returns>
		/// <remarks>Do not be TOO strict with the fieldsReturned parameter. It is ok to retrieve a few fields too much. The base class function
		/// can strip fields.</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A new DAO is created per call. Note that the DAO takes the filter after the limit
			// and sort, unlike this method's own parameter order.
			ResourcesInTasksDAO dao = DAOFactory.CreateResourcesInTasksDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>
		/// Returns a scalar value based on the value of the field and the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to apply the aggregate function on.</param>
		/// <param name="aggregateToApply">The aggregate function to apply.</params>
		/// <returns></returns>
		/// <remarks>Example: if you need the MAX value of field ProductUnitPrice, you should pass in 
		/// ProductFieldIndex.ProductUnitPrice, AggregateFunction.Max</remarks>
		public object GetScalar(ResourcesInTasksFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Passes no expression, filter, relations or group-by. The aggregate then runs over
			// the whole table for the one field.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>
		/// Returns a scalar value based on the value of the field and the aggregate function specified, or the
		/// first field of the expression specified. If you specify an an expression, only the first
		/// field of that expression will be used in the aggregate query. 
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to apply the aggregate function on.</param>
		/// <param name="expressionToExecute">Expression to apply the aggregate for, only the first field in the expression will be used. Use 
		/// in conjunction with AggregateFunction.None</param>
		/// <param name="aggregateToApply">The aggregate function to apply.</params>
		/// <returns></returns>
		public object GetScalar(ResourcesInTasksFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// Adds only the expression. Filter, relations and group-by stay null.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>
		/// Returns a scalar value based on the value of the field and the aggregate function specified, or the
		/// first field of the expression specified. If you specify an an expression, only the first
		/// field of that expression will be used in the aggregate query. 
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to apply the aggregate function on.</param>
		/// <param name="expressionToExecute">Expression to apply the aggregate for, only the first field in the expression will be used. Use 
		/// in conjunction with AggregateFunction.None</param>
		/// <param name="aggregateToApply">The aggregate function to apply.</params>
		/// <param name="filter">Optional filter to limit the resultset over which is aggregated.</param>
		/// <returns></returns>
		public object GetScalar(ResourcesInTasksFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Adds the filter. Relations and group-by stay null, so the filter can only use fields
			// of this entity's own table.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>
		/// Returns a scalar value based on the value of the field and the aggregate function specified, or the
		/// first field of the expression specified. If you specify an an expression, only the first
		/// field of that expression will be used in the aggregate query. 
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to apply the aggregate function on.</param>
		/// <param name="expressionToExecute">Expression to apply the aggregate for, only the first field in the expression will be used. Use 
		/// in conjunction with AggregateFunction.None</param>
		/// <param name="aggregateToApply">The aggregate function to apply.</params>
		/// <param name="groupByClause">Group By clause to apply. Any non-aggregated field used in the expression to execute
		/// which isn't in the Group By will be emitted. Example: if you want to apply AggregateFunction.Count on 
		/// OrderDetailEntity on all records grouped by OrderID, you should pass in the OrderID field in the groupByClause.</param>
		/// <returns></returns>
		/// <remarks>Example: if you want to have the Count of all OrderDetails records grouped by OrderId, you should supply 
		/// OrderDetailFieldIndex.OrderId (but as scalar function the OrderId field isn't useful, COUNT(*) is more interesting), AggregateFunction.CountRow and as group by clause
		/// a GroupByCollection instance containing the field OrderId of OrderDetailEntity. This overload doesn't accept any predicate (filter), so the full
		/// table is queried for COUNT(*) grouped by OrderID.</remarks>
		public object GetScalar(ResourcesInTasksFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations stay null here, so a filter or group-by field from another entity has no
			// join to resolve against.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>
		/// Returns a scalar value based on the value of the field and the aggregate function specified, or the
		/// first field of the expression specified. If you specify an an expression, only the first
		/// field of that expression will be used in the aggregate query. 
		/// </summary>
		/// <param name="fieldIndex">FieldIndex of the field to apply the aggregate function on.</param>
		/// <param name="expressionToExecute">Expression to apply the aggregate for, only the first field in the expression will be used. Use 
		/// in conjunction with AggregateFunction.None</param>
		/// <param name="aggregateToApply">The aggregate function to apply.</params>
		/// <param name="filter">Optional filter to limit the resultset over which is aggregated.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="groupByClause">Group By clause to apply. Any non-aggregated field used in the expression to execute
		/// which isn't in the Group By will be emitted. Example: if you want to apply AggregateFunction.Count on 
		/// OrderDetailEntity on all records grouped by OrderID, you should pass in the OrderID field in the groupByClause.</param>
		/// <returns></returns>
		/// <remarks>Example: if you want to have the Count of all OrderDetails related to an order record, grouped by OrderId, grouped by OrderId, you should supply 
		/// OrderDetailFieldIndex.OrderId (but as scalar function the OrderId field isn't useful, COUNT(*) is more interesting), AggregateFunction.CountRow (Count on row is faster), a predicate with expression OrderDetailFields.OrderId == OrderFields.OrderId and 
		/// as group by clause a GroupByCollection instance containing the field OrderId of OrderDetailEntity.</remarks>
		public virtual object GetScalar(ResourcesInTasksFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A one-field set is built for the field index, so the scalar query selects a single
			// column.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// The field created by the factory may already carry an expression. That expression is
			// kept unless the caller passes one, so a null expressionToExecute never clears a
			// preset expression. A non-null one always replaces it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null) //the second check is to make it possible to have the same resultset, but with a different aggregate function
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Same rule for the aggregate. If the field is preset to Max and the caller passes
			// AggregateFunction.None, Max stays. If the caller passes Count, Count replaces Max.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None) //the second check is to make it possible to have the same resultset, but with a different aggregate function
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			// The scalar runs inside this.Transaction when one is set. The result comes back as
			// object, so callers must cast it to the type the aggregate yields.
			ResourcesInTasksDAO dao = DAOFactory.CreateResourcesInTasksDAO();
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates the concrete DAO instance which will be used by the other methods inside this instance. </summary>
		protected override IDao CreateDAOInstance()
		{
			// The base class uses this DAO for its own fetch and save work, so it must match the
			// entity type of this collection.
			return DAOFactory.CreateResourcesInTasksDAO();
		}

		/// <summary> CreateTransaction Creates a new instance of the Transaction object. </summary>
		/// <param name="levelOfIsolation"> The level of isolation.</param>
		/// <param name="name">The name for the transaction.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions started from this collection are created with the given isolation level
			// and name.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
