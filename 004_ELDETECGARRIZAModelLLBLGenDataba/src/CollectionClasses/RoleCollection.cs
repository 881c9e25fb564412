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
	/// Collection class for storing and retrieving collections of RoleEntity objects
	/// </summary>
	[Serializable]
	public class RoleCollection : EntityCollectionBase<RoleEntity>
	{
		/// <summary> CTor</summary>
		public RoleCollection() : base(new RoleEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public RoleCollection(IList<RoleEntity> initialContents) : base(new RoleEntityFactory())
		{
			// As in the other collection, the contents are added after the base constructor has
			// installed the RoleEntityFactory.
			this.AddRange(initialContents);
		}
				
		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use when instantiating a new Entity</param>
		public RoleCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}


		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RoleCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingResources(IEntity resourceInstance)
		{
			// Uses the collection's current limit and sort, and 0 and 0 for page number and page
			// size.
			return GetMultiManyToManyUsingResources(resourceInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, 0, 0);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingResources(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Keeps the caller's limit and sort, but passes 0 and 0 for page number and page size.
			return GetMultiManyToManyUsingResources(resourceInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results. The page is fetched with a pagesize specified and the page number is set. USE THESE METHODS TO PERFORM PAGING INSTEAD OF USING AN ADDITIONAL PREDICATE!</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size of the page to retrieve</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public virtual bool GetMultiManyToManyUsingResources(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// Unlike the link collection, there is no null check on the instance here. The call
			// always goes to the DAO's many-to-many fetch, whatever resourceInstance holds. The
			// clear happens first unless SuppressClearInGetMulti is set, so old roles are not
			// mixed with the new result.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A new DAO per call. The collection passes itself as the target, so the fetched roles
			// are added to this instance.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// Resources are reached through the link between roles and resources. The relation is
			// built by the DAO from resourceInstance, and this method passes no extra filter.
			return dao.GetMultiUsingResources(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, resourceInstance, pageNumber, pageSize);
		}
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResources(IEntity resourceInstance, IPrefetchPath prefetchPathToUse)
		{
			// Uses the collection's current limit and sort together with the prefetch path. This
			// overload has no paging parameters.
			return GetMultiManyToManyUsingResources(resourceInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, prefetchPathToUse);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="resourceInstance">IEntity of type 'ResourcesEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResources(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// The prefetch overloads clear in the same way as the paging ones, so
			// SuppressClearInGetMulti affects both kinds of fetch.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// The prefetch path makes the DAO load the related entities along with the roles.
			// There is no paging or filter in this variant.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// this.Transaction is passed so the main fetch and the prefetched entities are read
			// inside the collection's transaction when one is set.
			return dao.GetMultiUsingResources(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, resourceInstance, prefetchPathToUse);
		}


		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingTasks(IEntity taskInstance)
		{
			// Uses the collection's current limit and sort, and 0 and 0 for page number and page
			// size.
			return GetMultiManyToManyUsingTasks(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, 0, 0);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Keeps the caller's limit and sort, but passes 0 and 0 for paging.
			return GetMultiManyToManyUsingTasks(taskInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results. The page is fetched with a pagesize specified and the page number is set. USE THESE METHODS TO PERFORM PAGING INSTEAD OF USING AN ADDITIONAL PREDICATE!</summary>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size of the page to retrieve</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public virtual bool GetMultiManyToManyUsingTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// There is no null check on taskInstance here. Clearing is skipped when
			// SuppressClearInGetMulti is set, which lets pages be appended.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A fresh DAO is created for each call.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// Tasks are reached through the link relation between roles and tasks. The DAO fills
			// this collection using EntityFactoryToUse.
			return dao.GetMultiUsingTasks(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, taskInstance, pageNumber, pageSize);
		}
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingTasks(IEntity taskInstance, IPrefetchPath prefetchPathToUse)
		{
			// Uses the current limit and sort with the given prefetch path. There is no paging.
			return GetMultiManyToManyUsingTasks(taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, prefetchPathToUse);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="taskInstance">IEntity of type 'TasksEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// The clear happens before the fetch unless suppressed, in the same way as the paging
			// variant.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A fresh DAO per call.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// The prefetched entities are read together with the roles in the collection's
			// transaction when one is set.
			return dao.GetMultiUsingTasks(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, taskInstance, prefetchPathToUse);
		}


		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="userInstance">IEntity of type 'UsersEntity' to use for the relation</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingUsers(IEntity userInstance)
		{
			// Uses the collection's current limit and sort, and 0 and 0 for page number and page
			// size.
			return GetMultiManyToManyUsingUsers(userInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, 0, 0);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results</summary>
		/// <param name="userInstance">IEntity of type 'UsersEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public bool GetMultiManyToManyUsingUsers(IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Keeps the caller's limit and sort, but passes 0 and 0 for paging.
			return GetMultiManyToManyUsingUsers(userInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of a predicate expression to filter the retrieved resultset with
		/// and a sortexpression to sort the results. The page is fetched with a pagesize specified and the page number is set. USE THESE METHODS TO PERFORM PAGING INSTEAD OF USING AN ADDITIONAL PREDICATE!</summary>
		/// <param name="userInstance">IEntity of type 'UsersEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size of the page to retrieve</param>
		/// <returns>true if succeeded</returns>
		/// <remarks>This method first clears itself, then will fetch all entities from the persistent storage and adds the entity
		/// objects on which they depend to this collection</remarks>
		public virtual bool GetMultiManyToManyUsingUsers(IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// There is no null check on userInstance. The clear is skipped when
			// SuppressClearInGetMulti is set, so results then accumulate.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A fresh DAO per call.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// Users are reached through the link relation between roles and users. The fetched
			// roles are added to this collection.
			return dao.GetMultiUsingUsers(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, userInstance, pageNumber, pageSize);
		}
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="userInstance">IEntity of type 'UsersEntity' to use for the relation</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingUsers(IEntity userInstance, IPrefetchPath prefetchPathToUse)
		{
			// Uses the current limit and sort with the given prefetch path. There is no paging.
			return GetMultiManyToManyUsingUsers(userInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, prefetchPathToUse);
		}
		
		/// <summary>Gets a collection of RoleEntity instances, using a relation of type 'm:n', and allow specification of prefetch path to prefetch along with the RoleEntity instances.</summary>
		/// <param name="userInstance">IEntity of type 'UsersEntity' to use for the relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return with this retrieval query. Controls paging.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Controls sorting. If not specified, no sorting is applied.</param>
		/// <param name="prefetchPathToUse">The (graph) path of prefetch elements to use for this prefetch path. There's a subset of ready-to-use paths available, which are called 'RoleEntity.PrefetchPath*'.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingUsers(IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// The clear happens before the fetch unless suppressed, so previous roles do not stay
			// mixed in.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}

			// A fresh DAO per call.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			// The roles and their prefetched entities are read in the collection's transaction
			// when one is set.
			return dao.GetMultiUsingUsers(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, userInstance, prefetchPathToUse);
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
			// This is static and has no instance, so no transaction is involved. It passes no
			// relations and 0 and 0 for paging.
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
			// Adds the caller's relations, so the filter may use fields from related entities.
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
			// A new DAO per call. The DAO takes the filter after the limit and sort.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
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
		public object GetScalar(RoleFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Passes no expression, filter, relations or group-by, so the aggregate covers every
			// role row.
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
		public object GetScalar(RoleFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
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
		public object GetScalar(RoleFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Adds the filter. Relations stay null, so only Role fields can be used in it.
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
		public object GetScalar(RoleFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations stay null, so the group-by and filter must use Role fields only.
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
		public virtual object GetScalar(RoleFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A one-field set is built, so the scalar query selects exactly one column.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression preset on the factory-made field survives unless the caller passes a
			// non-null one. A null argument never removes it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null) //the second check is to make it possible to have the same resultset, but with a different aggregate function
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// A preset aggregate is kept when the caller passes AggregateFunction.None. If the
			// field is preset to Sum and None is passed, Sum stays. If Count is passed, Count is
			// used.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None) //the second check is to make it possible to have the same resultset, but with a different aggregate function
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			// The query runs in this.Transaction when one is set. The result is returned as
			// object, so callers must cast it to the type the aggregate yields.
			RoleDAO dao = DAOFactory.CreateRoleDAO();
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates the concrete DAO instance which will be used by the other methods inside this instance. </summary>
		protected override IDao CreateDAOInstance()
		{
			// The base class relies on this DAO for its own operations, so it must be the Role
			// DAO.
			return DAOFactory.CreateRoleDAO();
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
