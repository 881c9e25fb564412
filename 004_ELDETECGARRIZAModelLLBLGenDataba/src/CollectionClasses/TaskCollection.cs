using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing TaskEntity objects.</summary>
	[Serializable]
	public class TaskCollection : EntityCollectionBase<TaskEntity>
	{
		/// <summary>CTor</summary>
		/// <remarks>Creates a new, empty collection which will use a factory of type <see cref="TaskEntityFactory"/> to produce new TaskEntity objects.</remarks>
		public TaskCollection():base(new TaskEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">Initial set of elements of this collection</param>
		/// <remarks>Creates a new collection which will use a factory of type <see cref="TaskEntityFactory "/> to produce new TaskEntity objects </remarks>
		public TaskCollection(IList<TaskEntity> initialContents) : base(new TaskEntityFactory())
		{
			// The given entities are added to a collection that already uses the default factory.
			// The list itself is not kept.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use when peforming collection operations.</param>
		/// <remarks>Creates a new, empty collection which will use the passed in factory to produce new TaskEntity objects.</remarks>
		public TaskCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary> Gets multi ManyToMany using the many to many resource collection via resources in tasks.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="resourceInstance">resource instance on the other side of the M:N relationship</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(IEntity resourceInstance)
		{
			// Both paging values are passed as zero, so no page is requested. The limit and sort
			// come from the collection's own MaxNumberOfItemsToReturn and SortClauses.
			return GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(resourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many resource collection via resources in tasks.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="resourceInstance">resource instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Caller-supplied limit and sort, with paging values of zero so no page is requested.
			return GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(resourceInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many resource collection via resources in tasks.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="resourceInstance">resource instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded</returns>
		public virtual bool GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// Unless SuppressClearInGetMulti is set, existing contents are dropped before the
			// fetch. With it set, fetched entities are added after whatever the collection already
			// holds.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// Results are written directly into this collection. The return value reports success,
			// not how many rows were found.
			return dao.GetMultiUsingResourceCollectionViaResourcesInTasks(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, resourceInstance, pageNumber, pageSize);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many resource collection via resources in tasks.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="resourceInstance">resource instance on the other side of the M:N relationship</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(IEntity resourceInstance, IPrefetchPath prefetchPathToUse)
		{
			// The prefetch overloads take no paging values. Only the limit and sort restrict the
			// result.
			return GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(resourceInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary> Gets multi ManyToMany using the many to many resource collection via resources in tasks.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="resourceInstance">resource instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingResourceCollectionViaResourcesInTasks(IEntity resourceInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// The clear rule is the same as in the paged overload, so the prefetch and
			// non-prefetch paths behave alike on repeated calls.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// The prefetch path is handed to the DAO together with the M:N fetch, so related
			// entities are loaded in the same call.
			return dao.GetMultiUsingResourceCollectionViaResourcesInTasks(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, resourceInstance, prefetchPathToUse);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many role collection via tasks in roles.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">role instance on the other side of the M:N relationship</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(IEntity roleInstance)
		{
			// Both paging values are passed as zero, and the collection's own limit and sort are
			// used.
			return GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many role collection via tasks in roles.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">role instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Caller-supplied limit and sort, with no page requested.
			return GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(roleInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many role collection via tasks in roles.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">role instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded</returns>
		public virtual bool GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// The clear rule is the same as for the resource-based fetch: contents are dropped
			// unless SuppressClearInGetMulti is set.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// The role is matched on the far side of the M:N relation through the TasksInRoles
			// link. Results land in this collection.
			return dao.GetMultiUsingRoleCollectionViaTasksInRoles(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, roleInstance, pageNumber, pageSize);
		}
		
		/// <summary> Gets multi ManyToMany using the many to many role collection via tasks in roles.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">role instance on the other side of the M:N relationship</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(IEntity roleInstance, IPrefetchPath prefetchPathToUse)
		{
			// The collection's own limit and sort are used alongside the given prefetch path.
			return GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary> Gets multi ManyToMany using the many to many role collection via tasks in roles.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">role instance on the other side of the M:N relationship</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaTasksInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// Contents are cleared here, before the DAO call, unless SuppressClearInGetMulti is
			// set.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// Related entities named in the prefetch path are fetched together with the role-based
			// M:N query.
			return dao.GetMultiUsingRoleCollectionViaTasksInRoles(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, roleInstance, prefetchPathToUse);
		}

		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. </summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Paging values are zero and no relations are walked, so this is a single-entity
			// filtered select.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. </summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		/// <param name="relations">Relations to walk</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Relations let the filter refer to fields of joined entities. Paging values are zero.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. <br/> 
		/// The resultset will be paged by using the pageNumber and pageSize parameters</summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		/// <param name="relations">Relations to walk</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Because this method is static, no collection Transaction is available and the DAO is
			// called without one.
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// The DAO returns a new table. This collection's contents are neither read nor
			// changed.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="aggregateToApply"></param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TaskFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// With no expression, filter, relations or grouping, this aggregates over every row of
			// the table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TaskFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// With no filter, the aggregate still covers all rows.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TaskFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Relations are passed as null, so the filter may only use fields of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}


		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">A Predicate Expression being used as filter</param>
		/// <param name="groupByClause">The group by clause</param>
		public object GetScalar(TaskFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are null here as well, so both the filter and the grouping must stay on
			// this entity's fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="relations">Set of relations to walk to construct to total query</param>
		/// <param name="groupByClause">The group by clause</param>
		public virtual object GetScalar(TaskFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// The query is built over a single field, so the DAO returns one value, or one per
			// group when groupByClause is given.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// Keep the field's own expression only when the caller passes none. A non-null
			// expressionToExecute always replaces it, and a field with no expression takes the
			// caller's value even when that value is null.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Same merge rule for the aggregate. For example, if the field already carries Count
			// and the caller passes None, Count stays. If the caller passes Sum, Sum replaces
			// Count. A field with None simply takes whatever the caller passes.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			TaskDAO dao = DAOFactory.CreateTaskDAO();
			// The query runs inside this collection's Transaction, so it sees uncommitted changes
			// made through that same transaction.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		
		/// <summary>Creates an instance of the DAO class responsible for the preferred database adapter/type</summary>
		/// <returns>A new instance of the DAO class matching the used database adapter/type</returns>
		protected override IDao CreateDAOInstance()
		{
			// Each call returns a new DAO, just like the explicit DAOFactory calls in the methods
			// above.
			return DAOFactory.CreateTaskDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The isolation level of the transaction.</param>
		/// <param name="name">The name for the transaction.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The transaction is created with the requested isolation level and name. The caller
			// is responsible for committing or rolling it back.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
