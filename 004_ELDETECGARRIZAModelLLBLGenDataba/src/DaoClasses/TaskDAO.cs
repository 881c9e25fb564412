using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class depending on the data-access strategy used. DAO class for entity TaskEntity. All general CRUD methods
	/// are present in DaoBase.
	/// <br/><br/>
	/// Generated code, do not modify</summary>
	public class TaskDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TaskDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "TaskEntity", new TaskEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal TaskDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		#region Methods

        /// <summary>This function executes a simple GetMulti query and returns the result set in a DataTable structure. Therefore no format or type is applied. Consumers
        /// should know what they have to expect in the DataTable object.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset. Can be null.</param>
        /// <param name="selectFilter">The predicate to filter the data to retrieve.</param>
		/// <param name="relations">A collection of relations which have to be followed to construct the relations between the various entity tables and to apply the filter on.</param>
        /// <param name="pageNumber">The Page Number to retrieve.</param>
        /// <param name="pageSize">The number of rows to retrieve per page.</param>
        /// <returns>filled datatable object.</returns>
        public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Passes straight through to the base fetch. The caller's filter, relations and paging
			// go unchanged, and the result is a plain DataTable with no entity typing.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

        /// <summary>Performs a GetMulti query action to retrieve a typed collection of all Task objects related to a single instance of the Resource type over the relation
        /// ResourcesInTasksEntityUsingTaskId / ResourceEntityUsingResourceId.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="collectionToFill">Collection to fill with the requested Task objects</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">expression to specify the sort order of the fetched entities into collectionToFill. Specify null if no sorting is required. </param>
        /// <param name="entityFactoryToUse">The entity factory which should be used by the DQE to create new entity objects.</param>
        /// <param name="resourceInstance">Instance to be used as a filter for the Task objects to return.</param>
        /// <param name="pageNumber">Page number to retrieve (pagenumbering starts at page 1)</param>
        /// <param name="pageSize">Page size of the resultset portion to retrieve</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool GetMultiUsingResourceCollectionViaResourcesInTasks(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity resourceInstance, int pageNumber, int pageSize)
		{
			// This fields object is built but never read below. The query takes its shape from the
			// filter and relations instead.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			RelationCollection relationsToFollow = new RelationCollection();
			// The link table is joined under the alias "ResourcesInTasks_". The next relation has
			// to name the same alias as its start, or it would join a second, separate copy of the
			// link table.
			relationsToFollow.Add(TaskEntityBase.Relations.ResourcesInTasksEntityUsingTaskId, "ResourcesInTasks_");
			// This joins Resource onto the aliased link table. The empty end alias leaves Resource
			// unaliased, so the filter below can address it through the instance's own field.
			relationsToFollow.Add(ResourcesInTasksEntityBase.Relations.ResourceEntityUsingResourceId, "ResourcesInTasks_", string.Empty, JoinHint.None);

			// Built as a predicate expression so that more predicates could be ANDed on. Here it
			// holds a single comparison.
			IPredicateExpression selectFilter = new PredicateExpression();
			// No value is passed, so the comparison takes the value currently held in the first
			// field of resourceInstance. That field must be set before the call. A null
			// resourceInstance throws here, before any query runs.
			selectFilter.Add(new FieldCompareValuePredicate(resourceInstance.Fields[0], ComparisonOperator.Equal));
			// This is the paged overload. Page numbers start at 1, as the parameter docs state.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToFollow, pageNumber, pageSize);
		}

        /// <summary>Performs a GetMulti query action to retrieve a typed collection of all Task objects related to a single instance of the Resource type over the relation
        /// ResourcesInTasksEntityUsingTaskId / ResourceEntityUsingResourceId.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="collectionToFill">Collection to fill with the requested Task objects</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">expression to specify the sort order of the fetched entities into collectionToFill. Specify null if no sorting is required. </param>
        /// <param name="entityFactoryToUse">The entity factory which should be used by the DQE to create new entity objects.</param>
        /// <param name="resourceInstance">Instance to be used as a filter for the Task objects to return.</param>
        /// <param name="prefetchPathToUse">The path of related entities to prefetch while  fetching the resultset.</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool GetMultiUsingResourceCollectionViaResourcesInTasks(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity resourceInstance, IPrefetchPath prefetchPathToUse)
		{
			// This fields object is never read. The same alias pairing as the paged overload
			// applies below.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			RelationCollection relationsToFollow = new RelationCollection();
			// The start alias here must match the one used on the next line, so both relations
			// refer to one joined link table.
			relationsToFollow.Add(TaskEntityBase.Relations.ResourcesInTasksEntityUsingTaskId, "ResourcesInTasks_");
			relationsToFollow.Add(ResourcesInTasksEntityBase.Relations.ResourceEntityUsingResourceId, "ResourcesInTasks_", string.Empty, JoinHint.None);

			IPredicateExpression selectFilter = new PredicateExpression();
			// The comparison value comes from the first field of resourceInstance, so that field
			// must hold the key to match. A null instance throws before the fetch.
			selectFilter.Add(new FieldCompareValuePredicate(resourceInstance.Fields[0], ComparisonOperator.Equal));
			// This overload fetches with a prefetch path instead of paging, so related entities
			// load along with the tasks.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToFollow, prefetchPathToUse);
		}

        /// <summary>Performs a GetMulti query action to retrieve a typed collection of all Task objects related to a single instance of the Role type over the relation
        /// TasksInRolesEntityUsingTaskId / RoleEntityUsingRoleId.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="collectionToFill">Collection to fill with the requested Task objects</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">expression to specify the sort order of the fetched entities into collectionToFill. Specify null if no sorting is required. </param>
        /// <param name="entityFactoryToUse">The entity factory which should be used by the DQE to create new entity objects.</param>
        /// <param name="roleInstance">Instance to be used as a filter for the Task objects to return.</param>
        /// <param name="pageNumber">Page number to retrieve (pagenumbering starts at page 1)</param>
        /// <param name="pageSize">Page size of the resultset portion to retrieve</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool GetMultiUsingRoleCollectionViaTasksInRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity roleInstance, int pageNumber, int pageSize)
		{
			// This fields object is never read. The query is defined by the relations and the
			// filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			RelationCollection relationsToFollow = new RelationCollection();
			// The link table is joined under the alias "TasksInRoles_". The Role relation on the
			// next line must start from the same alias.
			relationsToFollow.Add(TaskEntityBase.Relations.TasksInRolesEntityUsingTaskId, "TasksInRoles_");
			// This joins Role onto the aliased link table. The empty end alias leaves Role
			// unaliased, so the filter below can reach it.
			relationsToFollow.Add(TasksInRolesEntityBase.Relations.RoleEntityUsingRoleId, "TasksInRoles_", string.Empty, JoinHint.None);

			IPredicateExpression selectFilter = new PredicateExpression();
			// The comparison takes the value held in the first field of roleInstance. A null
			// roleInstance throws here.
			selectFilter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToFollow, pageNumber, pageSize);
		}

        /// <summary>Performs a GetMulti query action to retrieve a typed collection of all Task objects related to a single instance of the Role type over the relation
        /// TasksInRolesEntityUsingTaskId / RoleEntityUsingRoleId.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="collectionToFill">Collection to fill with the requested Task objects</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">expression to specify the sort order of the fetched entities into collectionToFill. Specify null if no sorting is required. </param>
        /// <param name="entityFactoryToUse">The entity factory which should be used by the DQE to create new entity objects.</param>
        /// <param name="roleInstance">Instance to be used as a filter for the Task objects to return.</param>
        /// <param name="prefetchPathToUse">The path of related entities to prefetch while  fetching the resultset.</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool GetMultiUsingRoleCollectionViaTasksInRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity roleInstance, IPrefetchPath prefetchPathToUse)
		{
			// This fields object is never read. The alias pairing matches the paged Role overload.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TaskEntity);
			RelationCollection relationsToFollow = new RelationCollection();
			// The start alias here must equal the alias given on the next line, so both relations
			// share one link-table join.
			relationsToFollow.Add(TaskEntityBase.Relations.TasksInRolesEntityUsingTaskId, "TasksInRoles_");
			relationsToFollow.Add(TasksInRolesEntityBase.Relations.RoleEntityUsingRoleId, "TasksInRoles_", string.Empty, JoinHint.None);

			IPredicateExpression selectFilter = new PredicateExpression();
			// The filter value comes from the first field of roleInstance. That field must be set
			// before the call.
			selectFilter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToFollow, prefetchPathToUse);
		}

		#endregion

		#region Class Member Declarations

		/// <summary>Determines the connection to use at runtime, which is also passed to the 
		/// dynamic query engine. If not specified in the transactionToUse object, a new connection will be returned
		/// which has to be closed by the caller after a fetch/save action was performed.</summary>
		/// <param name="transactionToUse">The transaction object to use for this action.</param>
		/// <returns>A connection object if no transaction was specified, otherwise null</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// All DAOs share one helper. Without a transaction a new connection comes back, and
			// the caller must close it. With a transaction the result is null and the
			// transaction's connection is used.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a DbDataAdapter object which is used by the actual physical fetch routines.</summary>
		/// <returns>A Dataadapter object</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper, so every DAO fetches through the same
			// adapter type.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
		#endregion
	}
}
