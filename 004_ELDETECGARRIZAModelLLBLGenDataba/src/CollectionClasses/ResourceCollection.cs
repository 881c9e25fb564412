using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of ResourceEntity objects.</summary>
	[Serializable]
	public class ResourceCollection : EntityCollectionBase<ResourceEntity>
	{
		/// <summary>CTor</summary>
		public ResourceCollection() : base(new ResourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <exception cref="T:System.ArgumentNullException">If <i>initialContents</i> is null</exception>
		public ResourceCollection(IList<ResourceEntity> initialContents) : base(new ResourceEntityFactory())
		{
			// The ArgumentNullException on a null list comes from AddRange; each element is added
			// through the collection's normal add path, so the collection's own add rules apply to
			// it.
			AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use.</param>
		public ResourceCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ResourceCollection(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
						
		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInRolesEntity. This subset is then filtered through the relation with RoleEntity.</remarks>
		/// <param name="roleInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(IEntity roleInstance)
		{
			// This overload takes the limit and sort from the collection's
			// MaxNumberOfItemsToReturn and SortClauses properties. It passes page number 0 and
			// page size 0, which means no paging is requested.
			return GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}
		
		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInRolesEntity. This subset is then filtered through the relation with RoleEntity.</remarks>
		/// <param name="roleInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This overload passes page number 0 and page size 0, so the fetch is not paged. The
			// limit and sort given by the caller still apply.
			return GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(roleInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInRolesEntity. This subset is then filtered through the relation with RoleEntity.</remarks>
		/// <param name="roleInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// The collection is cleared first unless SuppressClearInGetMulti is set. With the flag
			// set, fetched entities are added to whatever the collection already holds, so
			// repeated calls accumulate and may repeat entities.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A new DAO is created on every call and nothing holds on to it. The collection's
			// Transaction is passed in, so the fetch runs inside that transaction when one is set.
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			// The DAO fills this collection in place, and it uses EntityFactoryToUse to build each
			// entity. A factory supplied through the constructor therefore decides the concrete
			// type of every entity fetched.
			return dao.GetMultiUsingRoleCollectionViaResourcesInRoles(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, roleInstance, pageNumber, pageSize);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInRolesEntity. This subset is then filtered through the relation with RoleEntity.</remarks>
		/// <param name="roleInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="prefetchPathToUse">The prefetch path representing the sub graph to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(IEntity roleInstance, IPrefetchPath prefetchPathToUse)
		{
			// This overload routes to the prefetch variant, not the paged one, so a call with a
			// prefetch path can never be paged.
			return GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInRolesEntity. This subset is then filtered through the relation with RoleEntity.</remarks>
		/// <param name="roleInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="prefetchPathToUse">The prefetch path representing the sub graph to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingRoleCollectionViaResourcesInRoles(IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// This step has the same clear-unless-suppressed rule as the paged variant. Without
			// the clear, results from an earlier fetch would stay mixed in with the new ones.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			// The prefetch path is handed to the DAO, which loads the related graph for the
			// entities fetched here. No page arguments are passed on this path.
			return dao.GetMultiUsingRoleCollectionViaResourcesInRoles(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, roleInstance, prefetchPathToUse);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInTasksEntity. This subset is then filtered through the relation with TaskEntity.</remarks>
		/// <param name="taskInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(IEntity taskInstance)
		{
			// This is the task-side twin of the role fetch. It uses the collection's own limit and
			// sort and passes page number 0 and page size 0, meaning no paging.
			return GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}
		
		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInTasksEntity. This subset is then filtered through the relation with TaskEntity.</remarks>
		/// <param name="taskInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Page number 0 and page size 0 mean the fetch is not paged. The caller's limit and
			// sort are passed through unchanged.
			return GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(taskInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInTasksEntity. This subset is then filtered through the relation with TaskEntity.</remarks>
		/// <param name="taskInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// Unless SuppressClearInGetMulti is set, the current contents are dropped before the
			// task-based fetch fills the collection.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// The DAO runs within the collection's Transaction, if one is set, so this read takes
			// part in the same unit of work as other operations on that transaction.
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			return dao.GetMultiUsingTaskCollectionViaResourcesInTasks(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, taskInstance, pageNumber, pageSize);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInTasksEntity. This subset is then filtered through the relation with TaskEntity.</remarks>
		/// <param name="taskInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="prefetchPathToUse">The prefetch path representing the sub graph to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(IEntity taskInstance, IPrefetchPath prefetchPathToUse)
		{
			// This overload forwards to the prefetch variant, so the fetch has no paging.
			return GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary>Gets all related data and adds it to all elements in this collection.</summary>
		/// <remarks>Uses the current instance to fetch the entity set of this collection, using the M:N relation with ResourcesInTasksEntity. This subset is then filtered through the relation with TaskEntity.</remarks>
		/// <param name="taskInstance">a parent instance to retrieve the requested type. May not be null.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="prefetchPathToUse">The prefetch path representing the sub graph to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingTaskCollectionViaResourcesInTasks(IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// The same clear rule applies here as in the other fetches. Setting
			// SuppressClearInGetMulti makes this fetch append to existing contents.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			// The task instance is the filtering parent, and the prefetch path controls which
			// related entities are loaded together with the results.
			return dao.GetMultiUsingTaskCollectionViaResourcesInTasks(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, taskInstance, prefetchPathToUse);
		}
		

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This overload passes no relations and page arguments of 0 and 0. The query is
			// therefore unjoined and unpaged.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourceCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// This overload passes page arguments of 0 and 0, so the result is not paged.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourceCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This method is static, so it uses no collection state. No Transaction is passed, and
			// the query runs outside any transaction the caller may hold on a collection.
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			// The DAO takes its arguments in a different order from this method: the limit and
			// sort come before the filter. Keep that order if this call is edited.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourceFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or grouping are passed, so the aggregate runs over
			// every row of the table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourceFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourceFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value. Group by parts in the query are included.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <param name="groupByClause">Group by parameters clause, which will be used to group result sets when aggregates are used.</param>			
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourceFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value. Group by parts in the query are included.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <param name="groupByClause">Group by parameters clause, which will be used to group result sets when aggregates are used</param>			
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public virtual object GetScalar(ResourceFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single field list holds just the aggregated field, so the query returns one
			// column.
			EntityFields fieldsToUse = new EntityFields(1);
			fieldsToUse[0] = EntityFieldFactory.Create(fieldIndex);
			// The caller's expression replaces the field's default only when the caller gives one,
			// or when the field has no default. Passing null therefore keeps any expression the
			// factory set on the field.
			if(fieldsToUse[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToUse[0].ExpressionToApply = expressionToExecute;
			}
			// The same rule applies to the aggregate. AggregateFunction.None from the caller
			// leaves any aggregate the factory-created field already carries. Any other value
			// overrides it.
			if(fieldsToUse[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToUse[0].AggregateFunctionToApply = aggregateToApply;
			}
			ResourceDAO dao = DAOFactory.CreateResourceDAO();
			// Unlike GetMultiAsDataTable, this call runs within the collection's Transaction.
			return dao.GetScalar(fieldsToUse, Transaction, filter, relations, groupByClause);
		}

		/// Creates a new DAO instance so code which is in the base class can still use the proper DAO object.
		/// Is overriden in the derived classes to return the proper instance.
		/// @return	A new IDao instance of the proper type for the collection or Null if not overriden in derived class
		protected override IDao CreateDAOInstance()
		{
			// The base class calls this to get a DAO for the entity type held by this collection.
			return DAOFactory.CreateResourceDAO();
		}

		/// Creates and returns a new transaction object, using the passed in parameters
		/// <param name="levelOfIsolation">The level of isolation for the transaction.</param>
		/// <param name="name">The name of the transaction.</param>
		/// <returns>A new ITransaction object.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions created through the base class are of the Transaction type, with the
			// given isolation level and name.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
