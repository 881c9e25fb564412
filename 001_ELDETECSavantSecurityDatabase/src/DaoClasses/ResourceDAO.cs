namespace ELDETEC.Savant.Security.Database.DaoClasses
{
	/// <summary>DAO class for the EntityType: ResourceEntity.</summary>
	public class ResourceDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public ResourceDAO() : base(HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "ResourceEntity", new FactoryClasses.ResourceEntityFactory())
		{
		}
		
		/// <summary>CTor which uses the passed in inheritance info provider, query engine, inheritance type, entity name and factory</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use</param>
		/// <param name="dqeToUse">Dynamic query engine to use</param>
		/// <param name="typeOfInheritance">Type of inheritance hierarchy</param>
		/// <param name="entityName">Name of the entity</param>
		/// <param name="entityFactory">Factory to produce entity instances</param>
		internal ResourceDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary>Retrieves in a datatable all Resource objects which match the passed in filter, using the passed in relations.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="selectFilter">Filter to limit the set of rows to return. NULL is valid</param>
		/// <param name="relations">Relations to use with the filter. NULL is valid</param>
		/// <param name="pageNumber">Page number to retrieve (1..n) </param>
		/// <param name="pageSize">Page size of result page (0..n)</param>
		/// <returns>DataTable with the rows found</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, 
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations,
			int pageNumber, int pageSize)
		{
			// Passes every argument through unchanged. A null filter and null relations select all
			// Resource rows. With paging, pageNumber 3 and pageSize 20 give rows 41 to 60 of the
			// sorted set. A maxNumberOfItemsToReturn of 0 sets no row limit.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves in CollectionToFill all Resource objects which are related via a relation of type 'ResourcesInRolesEntity' with the passed in Role object. Uses the passed in transaction.</summary>
		/// <param name="containingTransaction">The transaction object to use for the fetch. Can be NULL. If not NULL, the method will overtake ownership of the transaction.</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities fetched through this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="entityFactoryToUse">Factory to produce collection/instances to fill. </param>
		/// <param name="roleInstance">The Role object which has to be used to retrieve the Resource objects to fill the collection with.</param>
		/// <param name="pageNumber">Page number to retrieve (1..n) </param>
		/// <param name="pageSize">Page size of result page (0..n)</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		/// <exception cref="T:ORMConcurrencyException">When the row to fetch was selected with a concurrency predicate and the fetch query didn't return a row, an ORMConcurrencyException will be thrown.</exception>
		public bool GetMultiUsingRoles(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, int pageNumber, int pageSize)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourceEntity);
			// Builds the join path Resource to ResourcesInRoles to Role. The filter below is on a
			// Role field, so Role must be reachable through these joins, or the query cannot refer
			// to it.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToWalk = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// This first join adds the link table under the alias "ResourcesInRoles_". The next
			// join uses the same alias as its start, so it continues from this same instance of
			// the link table and not a second, unrelated copy.
			relationsToWalk.Add(EntityClasses.ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceID, "ResourcesInRoles_");
			// The alias strings must stay identical on both joins. The empty end alias leaves Role
			// unaliased, so a predicate on a plain Role field binds to this joined table.
			// JoinHint.None leaves the join type to the relation, so a Resource with no link row
			// to the Role is not returned.
			relationsToWalk.Add(EntityClasses.ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleID, "ResourcesInRoles_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			// The filter holds one predicate on the Role side of the join. Because the Role row is
			// reached through the link table, only Resources linked to that Role pass.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			selectFilter.Add((new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(roleInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal)));
			// The paging overload is used, so pageNumber and pageSize limit the page returned. A
			// pageSize of 0 returns the whole result. The transaction is handed on as it came in,
			// so a null transaction runs the fetch outside any transaction.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, 
				selectFilter, relationsToWalk, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves in CollectionToFill all Resource objects which are related via a relation of type 'ResourcesInRolesEntity' with the passed in Role object. Uses the passed in transaction and uses the passed in prefetch path.</summary>
		/// <param name="containingTransaction">The transaction object to use for the fetch. Can be NULL. If not NULL, the method will overtake ownership of the transaction.</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities fetched through this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="entityFactoryToUse">Factory to produce collection/instances to fill. </param>
		/// <param name="roleInstance">The Role object which has to be used to retrieve the Resource objects to fill the collection with.</param>
		/// <param name="prefetchPathToUse">Prefetch path, describing which elements to prefetch with this fetch action. Specify NULL to get no prefetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		/// <exception cref="T:ORMConcurrencyException">When the row to fetch was selected with a concurrency predicate and the fetch query didn't return a row, an ORMConcurrencyException will be thrown.</exception>
		public bool GetMultiUsingRoles(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourceEntity);
			// Uses the same join path as the paging overload above. The two methods must be kept
			// in step, or fetching with a prefetch path would return a different set of Resources
			// than fetching by page.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToWalk = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The link table alias here must match the start alias of the next join, as in the
			// paging overload.
			relationsToWalk.Add(EntityClasses.ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceID, "ResourcesInRoles_");
			// The Role end is left unaliased so that the Role field filter below binds to this
			// join.
			relationsToWalk.Add(EntityClasses.ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleID, "ResourcesInRoles_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			selectFilter.Add((new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(roleInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal)));
			// The prefetch overload takes no page arguments, so every matching Resource is fetched
			// up to maxNumberOfItemsToReturn. The prefetch path then loads related entities for
			// the rows fetched. A null path loads only the Resources.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, 
				selectFilter, relationsToWalk, prefetchPathToUse);
		}
		
		/// <summary>Retrieves in CollectionToFill all Resource objects which are related via a relation of type 'ResourcesInTasksEntity' with the passed in Task object. Uses the passed in transaction.</summary>
		/// <param name="containingTransaction">The transaction object to use for the fetch. Can be NULL. If not NULL, the method will overtake ownership of the transaction.</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities fetched through this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="entityFactoryToUse">Factory to produce collection/instances to fill. </param>
		/// <param name="taskInstance">The Task object which has to be used to retrieve the Resource objects to fill the collection with.</param>
		/// <param name="pageNumber">Page number to retrieve (1..n) </param>
		/// <param name="pageSize">Page size of result page (0..n)</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		/// <exception cref="T:ORMConcurrencyException">When the row to fetch was selected with a concurrency predicate and the fetch query didn't return a row, an ORMConcurrencyException will be thrown.</exception>
		public bool GetMultiUsingTasks(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity taskInstance, int pageNumber, int pageSize)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourceEntity);
			// The task version has the same shape as the role version. It joins Resource to
			// ResourcesInTasks to Task, so the filter can be placed on the Task side.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToWalk = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The link table gets the alias "ResourcesInTasks_". The next join starts from this
			// alias, so both joins share one instance of the link table.
			relationsToWalk.Add(EntityClasses.ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceID, "ResourcesInTasks_");
			// The empty end alias leaves Task unaliased, so a plain Task field predicate binds
			// here. Resources with no link row to the Task drop out of the join.
			relationsToWalk.Add(EntityClasses.ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskID, "ResourcesInTasks_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			selectFilter.Add((new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(taskInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal)));
			// The paging overload is used. For example, pageNumber 2 with pageSize 50 gives rows
			// 51 to 100, and a pageSize of 0 returns all matching rows.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, 
				selectFilter, relationsToWalk, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves in CollectionToFill all Resource objects which are related via a relation of type 'ResourcesInTasksEntity' with the passed in Task object. Uses the passed in transaction and uses the passed in prefetch path.</summary>
		/// <param name="containingTransaction">The transaction object to use for the fetch. Can be NULL. If not NULL, the method will overtake ownership of the transaction.</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities fetched through this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="entityFactoryToUse">Factory to produce collection/instances to fill. </param>
		/// <param name="taskInstance">The Task object which has to be used to retrieve the Resource objects to fill the collection with.</param>
		/// <param name="prefetchPathToUse">Prefetch path, describing which elements to prefetch with this fetch action. Specify NULL to get no prefetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		/// <exception cref="T:ORMConcurrencyException">When the row to fetch was selected with a concurrency predicate and the fetch query didn't return a row, an ORMConcurrencyException will be thrown.</exception>
		public bool GetMultiUsingTasks(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourceEntity);
			// Uses the same join path as the paging task overload. Any change to one must be made
			// to the other, so both return the same set.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToWalk = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The alias must match the start alias of the following join.
			relationsToWalk.Add(EntityClasses.ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceID, "ResourcesInTasks_");
			// Task stays unaliased so the filter below refers to this joined Task table.
			relationsToWalk.Add(EntityClasses.ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskID, "ResourcesInTasks_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			selectFilter.Add((new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(taskInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal)));
			// No paging here. The prefetch path, if not null, loads related entities for every
			// Resource returned.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, 
				selectFilter, relationsToWalk, prefetchPathToUse);
		}
	
		/// <summary>Determines the connection to use for a particular task</summary>
		/// <param name="transactionToUse">transaction to use, can be null</param>
		/// <returns>connection to use</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// Connection choice is left to the shared helper. Every DAO in this namespace uses it,
			// so they all follow one rule for how a transaction picks its connection.
			return HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DataAdapter object and gives it back to the caller</summary>
		/// <returns>
		/// Ready to use DataAdapter
		/// </returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the same helper, so the DataTable fetches above use the
			// provider that the helper sets up.
			return HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
