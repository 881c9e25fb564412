namespace ELDETEC.Savant.Security.Database.DaoClasses
{
	/// <summary>DAO class for the EntityType: ResourcesInRolesEntity.</summary>
	public class ResourcesInRolesDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public ResourcesInRolesDAO() : base(HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "ResourcesInRolesEntity", new FactoryClasses.ResourcesInRolesEntityFactory())
		{
		}
		
		/// <summary>CTor which uses the passed in inheritance info provider, query engine, inheritance type, entity name and factory</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use</param>
		/// <param name="dqeToUse">Dynamic query engine to use</param>
		/// <param name="typeOfInheritance">Type of inheritance hierarchy</param>
		/// <param name="entityName">Name of the entity</param>
		/// <param name="entityFactory">Factory to produce entity instances</param>
		internal ResourcesInRolesDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary>Retrieves in CollectionToFill all ResourcesInRoles objects which are related to the passed in Resource and Role. Uses the passed in Transaction.</summary>
		/// <param name="containingTransaction">The transaction object to use for the fetch. Can be NULL. If not NULL, the method will overtake ownership of the transaction.</param>
		/// <param name="collectionToFill">Collection which will be filled with the entities fetched through this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query. Use 0 to get all rows back.</param>
		/// <param name="sortClauses">Sort clauses to sort the to-be-fetched elements. If only one sortoperator is required, use SortExpressionFactory.Create() to create the sort object.</param>
		/// <param name="entityFactoryToUse">Factory to produce collection/instances to fill. </param>
		/// <param name="filter">Further filter to limit the set of ResourcesInRoles objects to return. If not specified, a complete set of related objects to the passed in entities will be returned. If specified, additional filtering will occur. NULL is valid</param>
		/// <param name="resourceInstance">The Resource object which has to be used to retrieve the ResourcesInRoles objects to fill the collection with</param>
		/// <param name="roleInstance">The Role object which has to be used to retrieve the ResourcesInRoles objects to fill the collection with</param>
		/// <param name="pageNumber">Page number to retrieve (1..n) </param>
		/// <param name="pageSize">Page size of result page (0..n)</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <exception cref="T:ORMQueryConstructionException">When a problem occured with the construction of the query, a ORMQueryConstructionException is thrown</exception>
		/// <exception cref="T:ORMQueryExecutionException">When a problem occured while executing the query, an ORMQueryExecutionException is thrown</exception>
		/// <exception cref="T:ORMConcurrencyException">When the row to fetch was selected with a concurrency predicate and the fetch query didn't return a row, an ORMConcurrencyException will be thrown.</exception>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity resourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance,
			int pageNumber, int pageSize)
		{
			// Sets the factory on this DAO instance before the fetch. The setting stays on the
			// instance after the call, so later calls on the same DAO use this factory too.
			base.EntityFactoryToUse = entityFactoryToUse;
			// A full field list of ResourcesInRoles is built only so the filter can take its
			// fields by index.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			// Only the instances that are not null add a condition. With both null the filter is
			// empty, and the fetch covers every ResourcesInRoles row.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterForEntity = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			// The caller's filter is joined with AND, so it can only narrow the rows matched by
			// the foreign key, never widen them.
			if(filter!=null)
			{
				filterForEntity.AddWithAnd(filter);
			}
			// No relations are passed, so the filter must use only ResourcesInRoles fields. A
			// caller filter on Resource or Role fields has no join to bind to.
			return base.PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, filterForEntity, 
				null, null, null, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves in a datatable all ResourcesInRoles objects which match the passed in filter, using the passed in relations.</summary>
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
			// Passes the arguments through unchanged. Here, unlike GetMulti, joins can be supplied
			// through relations so that filters on related tables work.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Deletes all ResourcesInRoles objects which are related to either the passed in Resource or Role instance, or all of them.</summary>
		/// <param name="containingTransaction">The transaction object to use for the delete action. Leave to null if this action shouldn't be part of a transaction.</param>
		/// <param name="resourceInstance">The Resource object to use for the deletion of the data. If NULL, no instance is used (so Role is used to delete all ResourcesInRoles objects related to a Role)</param>
		/// <param name="roleInstance">The Role object to use for the deletion of the data. If NULL, no instance is used (so Resource is used to delete all ResourcesInRoles objects related to a Resource)</param>
		/// <returns>Amount of deleted rows</returns>
		/// <remarks>The complete set will be located by the method using the foreign keys in the targeted entities (Resource and Role)</remarks>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity resourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			// If both instances are null the filter is empty. An empty filter matches every row,
			// so the delete then removes all ResourcesInRoles rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			// Returns the number of rows deleted. This is 0 when no link rows match, for example
			// when an ID has no links.
			return base.DeleteMulti(containingTransaction, filter);
		}
		
		/// <summary>Updates all ResourcesInRoles objects which are related to either the passed in Resource or Role instance or all of them with the field values of the passed in 'new values' entity.</summary>
		/// <param name="entityWithNewValues">Entity instance which holds the new field values to update the targeted entities with</param>
		/// <param name="containingTransaction">The transaction object to use for the update action. Leave to null if this action shouldn't be part of a transaction.</param>
		/// <param name="resourceInstance">The Resource object to use for the update of the data. If NULL, no instance is used (so Role is used to update all ResourcesInRoles objects related to a Role)</param>
		/// <param name="roleInstance">The Role object to use for the update of the data. If NULL, no instance is used (so Resource is used to update all ResourcesInRoles objects related to a Resource)</param>
		/// <returns>Amount of updated rows</returns>
		/// <remarks>The complete set will be located by the method using the foreign keys in the targeted entities (Resource and Role)</remarks>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity resourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			// The filter is built the same way as for DeleteMulti. With both instances null, every
			// ResourcesInRoles row takes the new values.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			// The fields of entityWithNewValues are what gets written to each matched row. The
			// return value is the number of rows changed.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filter); 
		}
	
		/// <summary>Determines the connection to use for a particular task</summary>
		/// <param name="transactionToUse">transaction to use, can be null</param>
		/// <returns>connection to use</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// Uses the shared helper so that link table actions in a given transaction use the
			// same connection as the other DAOs.
			return HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DataAdapter object and gives it back to the caller</summary>
		/// <returns>
		/// Ready to use DataAdapter
		/// </returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// Uses the same shared adapter source as ResourceDAO.
			return HelperClasses.DbUtils.CreateDataAdapter();
		}
		
		/// <summary>Creates the filter using foreign keys based on the passed in related objects. Only creates a filter based on NON NULL passed in objects. So if
		/// all instances are NULL, an empty predicate expression is generated.</summary>
		/// <param name="resourceInstance">The Resource instance to use.</param>
		/// <param name="roleInstance">The Role instance to use.</param>
		/// <param name="fieldsToReturn">The fieldlist to extend with a filter for. This assumes the fieldlist is returning all the target fields of this entitytype. For retrieval and update queries.</param>
		/// <returns>filled filter object</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity resourceInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// The filter starts empty. Each instance that is not null adds one condition, and the
			// conditions combine with AND. Passing both instances narrows the match to the single
			// link between that Resource and that Role.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(resourceInstance!=null)
			{
				// Index 1 of the ResourcesInRoles field list is the field compared with the
				// Resource ID. The cast throws InvalidCastException if resourceInstance is not a
				// ResourceEntity.
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((EntityClasses.ResourceEntity)resourceInstance).ID));
			}
			if(roleInstance!=null)
			{
				// Index 0 is the field compared with the Role ID. Reordering the entity's fields
				// would change which column each index refers to. The cast throws if roleInstance
				// is not a RoleEntity.
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((EntityClasses.RoleEntity)roleInstance).ID));
			}
			// The expression is returned even when empty. Callers then run their action without a
			// WHERE condition.
			return filter;
		}
	}
}
