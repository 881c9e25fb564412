namespace ELDETEC.SOLLALOR.Service.Database.DaoClasses
{
	/// <summary>
	/// DAO class for the entity AssignedDefinedFieldPrototypeEntity. </summary>
	public class AssignedDefinedFieldPrototypeDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public AssignedDefinedFieldPrototypeDAO() : base(ELDETEC.SOLLALOR.Service.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "AssignedDefinedFieldPrototypeEntity", new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.AssignedDefinedFieldPrototypeEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The DQE to use.</param>
		/// <param name="typeOfInheritance">Type of the inheritance.</param>
		/// <param name="entityName">Entity Name.</param>
		/// <param name="entityFactory">The entity factory to use.</param>
		internal AssignedDefinedFieldPrototypeDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, 
			string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}


		/// <summary>Retrieves in a collection all entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type 'n:1'</summary>
		/// <param name="containingTransaction">If not null, the transaction object to use for all database actions.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items the retrieval query has to return. The query will return this number of items if satisfied. When set to 0, all items satisfying the criteria specified in 'filter' are returned</param>
		/// <param name="sortClauses">A mapped array of sortclauses which define the sorting of the result in the query result. If not specified, no sorting is applied.</param>
		/// <param name="entityFactoryToUse">The entity factory to use for creating entities to use for this query.</param>
		/// <param name="filter">A predicateexpression which should be used as a filter for the entities to retrieve.</param>
		/// <param name="definedFieldPrototypeInstance">Entity instance for 'DefinedFieldPrototype' to use</param>
		/// <param name="pageNumber">Page number to load</param>
		/// <param name="pageSize">Surface of the page, i.e. the amount of elements on the page</param>
		/// <returns>true if every db action was succesful</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity definedFieldPrototypeInstance, int pageNumber, int pageSize)
		{
			// The factory is set on the DAO before the fetch, so rows come back as entities from
			// that factory; it remains set on this DAO afterwards.
			base.EntityFactoryToUse = entityFactoryToUse;
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn;
			// The field set is built only to pick the foreign key column for the filter below.
			fieldsToReturn = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity);

			// A null instance gives an empty predicate expression, so only the extra filter, if
			// any, limits the rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			if(filter != null)
			{
				// The extra filter is joined by AND, so it can narrow the related rows but never
				// widen them.
				filterToUse.AddWithAnd(filter);
			}

			// No relations, prefetch path or context are passed, so the filter may only use this
			// entity's own fields.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, filterToUse, null, null, null, pageNumber, pageSize);
		}


		/// <summary>Gets a datatable with all rows of type AssignedDefinedFieldPrototypeEntity. This method performs a select using the filter, sort clauses, limit and relations specified. The query will be produced by the DQE specified in the constructor of this DAO instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. The query will return this amount of items if satisfied. When set to 0, all items satisfying the criteria specified in 'filter' are returned</param>
		/// <param name="sortClauses">A mapped array of sortclauses which define the sorting of the result in the query result. If not specified, no sorting is applied.</param>
		/// <param name="selectFilter">Predicate to filter the result set of entities to load into the DataTable</param>
		/// <param name="relations">Relation collection with the relations necessary to apply the supplied sort clauses</param>
		/// <param name="pageNumber">Page number to load.</param>
		/// <param name="pageSize">Page size of the result page.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Paging applies only when page size is above 0; a limit of 0 means no TOP clause.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Deletes from the persistent storage the entity objects which have a forced relation over to a single instance of type 'DefinedFieldPrototypeEntity' (1:n). Only the entities which are referenced (related) with the specified instance will be deleted. Which entities are affected is determined by the filter supplied. If the query fails or doesn't find any matches, it will return zero (0).</summary>
		/// <param name="containingTransaction">If not null, the transaction object to use for all database actions.</param>
		/// <param name="definedFieldPrototypeInstance">Entity instance to use as a filter for the deletion. If null, no filter on the related entity is applied.</param>
		/// <returns>The amount of elements effected by this action, or 0 if the action failed.</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown. For more details see the inner exception.</exception>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity definedFieldPrototypeInstance)
		{
			// The fields are needed only to find the foreign key column for the delete filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity);		
			// With a null instance the filter is empty, and the delete then reaches every row of
			// this entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			// Returns 0 when nothing matched or when the delete failed.
			return DeleteMulti(containingTransaction, filter);
		}
		
		
		/// <summary>Updates in the persistent storage the entity objects which have a forced relation over to a single instance of type 'DefinedFieldPrototypeEntity' (1:n). Only the entities which are referenced (related) with the specified instance will be updated. Which entities are affected is determined by the filter supplied. If the update fails or doesn't find any matches, it will return zero (0).</summary>
		/// <param name="entityWithNewValues">Entity object which holds the new values for the fields. Fields which have their new value set to dirty will be updated. To limit the amount of fields to update, make sure the fields which don't have to be updated are marked not dirty.</param>
		/// <param name="containingTransaction">If not null, the transaction object to use for all database actions.</param>
		/// <param name="definedFieldPrototypeInstance">Entity instance to use as a filter for the update.</param>
		/// <returns>The amount of elements effected by this action, or 0 if the action failed or if a concurrency violation occured.</returns>
		/// <remarks>If you use row-level timestamps for concurrency checks, UpdateMulti will ignore them (it will still set them in this method) because you explicitly provide an amount of new values applied to a set of entities. </remarks>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown. For more details see the inner exception.</exception>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity definedFieldPrototypeInstance)
		{
			// The field set is built only to reach the foreign key column used in the filter.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity);		
			// With a null instance the filter is empty, so the update is applied to every row of
			// this entity.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			// Only dirty fields are written, and the return is 0 when nothing matched or the
			// update failed.
			return UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}
		
		/// <summary>Determines the IDbConnection to use based on the transaction passed and returns it.</summary>
		/// <param name="transactionToUse">Transaction to use, if null, a new connection is produced and returned.</param>
		/// <returns>the IDbConnection to use</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// A given transaction supplies its own connection; with null, DbUtils produces a new
			// one.
			return ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>A new IDbDataAdapter object.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from DbUtils so that all DAOs use the same provider.
			return ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}


		/// <summary>Creates a new predicate expression with a filter to get all related entities of type 'AssignedDefinedFieldPrototypeEntity' for the relation of type '1:n' with entity 'DefinedFieldPrototypeEntity'</summary>
		/// <param name="definedFieldPrototypeInstance">Entity instance to filter on.</param>
		/// <param name="fieldsToReturn">Fields to return by the filter</param>
		/// <returns>Ready to use IPredicateExpression object</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity definedFieldPrototypeInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// The expression starts empty, so a null instance leaves no condition and matches
			// every row.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(definedFieldPrototypeInstance != null)
			{
				// Position 1 of the field set is taken as the foreign key column; if the field
				// order changes, this compares the wrong column. The cast throws when the instance
				// is not a DefinedFieldPrototypeEntity.
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((ELDETEC.SOLLALOR.Service.Database.EntityClasses.DefinedFieldPrototypeEntity)definedFieldPrototypeInstance).ID));				
			}
			return filter;
		}
	}
}
