namespace ELDETEC.Savant.MetaFramework.DaoClasses
{
	/// <summary>DAO class for the MetaDataItemEntity. It will perform database specific operations for MetaDataItemEntity objects.</summary>
	/// <remarks>
	/// This class is used by the entity's Save() and Delete() methods to save itself to a persistent storage. It also contains methods to retrieve
	/// one or more entities from persistent storage.
	/// The class it self inherits from a DaoBase instantiation for the entity object it self. The DaoBase class contains the actual implementation
	/// of the methods defined in the IDao interface.
	/// </remarks>
	public class MetaDataItemDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public MetaDataItemDAO() : base(ELDETEC.Savant.MetaFramework.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "MetaDataItemEntity", new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDataItemEntityFactory())
		{
		}

		/// <summary>Special CTor, for the creation of a typed DAO on top of an existing inheritance hierarchy.</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use</param>
		/// <param name="dqeToUse">Dynamic query engine to use</param>
		/// <param name="typeOfInheritance">Type of inheritance used in this type hierarchy</param>
		/// <param name="entityName">Name of the entity this DAO instance is for</param>
		/// <param name="entityFactory">EntityFactory to use</param>
		internal MetaDataItemDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		#region GetMulti()
		/// <summary>Retrieves in the calling MetaDataItemEntity object instance all MetaDataItemEntity objects which are related via the relation with the passed in MetaDataEntity.</summary>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null for no sorting</param>
		/// <param name="entityFactoryToUse">The entityfactory to use for retrieval.</param>
		/// <param name="filter">Optional filter to further limit the query result set</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the DAO itself before the fetch, so entities created while
			// filling collectionToFill come from it. It stays set for any later call made on this
			// same DAO instance.
			this.EntityFactoryToUse = entityFactoryToUse;
			// A fresh fields object for MetaDataItemEntity lets the foreign-key filter refer to
			// the entity's fields by index.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataItemEntity);
			// The select filter always starts out as the foreign-key predicate. If
			// metaDataInstance is null, it is an empty expression, and the fetch is limited only
			// by the caller's filter, or by nothing at all.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(metaDataInstance, fieldsToReturn);
			// The caller's filter is optional. When it is given, it is ANDed onto the foreign-key
			// condition, so a row must match both to be returned.
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// Only the combined selectFilter constrains the query. The three null arguments add
			// nothing further to the fetch, and paging is left to pageNumber and pageSize.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}
		#endregion

		#region Exposed Methods of the DynamicQueryEngine element for other inheritors. Normally hidden by SelfServicing
		/// <summary>Retrieves in a datatable the requested fields</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null for no sorting</param>
		/// <param name="selectFilter">Predicate expression used as the where clause</param>
		/// <param name="relations">RelationCollection to use as the join clause</param>
		/// <param name="pageNumber">The page to retrieve. This value is only used when the pageSize parameter is not equal to 0.</param>
		/// <param name="pageSize">The page size of the page to return. When set to 0, paging is not used</param>
		/// <returns>Filled datatable with the the items requested</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This passes straight through to the base implementation. The caller supplies the
			// whole WHERE clause and any joins, and this class adds no foreign-key condition here.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		#endregion

		#region Custom DAO code
		/// <summary>Removes the sepcified MetaDataItemEntity objects to the database which are related via the relation with the passed in MetaDataEntity from the database</summary>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <returns>The number of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance) {
			// The fields object is needed only so the filter can address the MetaDataItem
			// foreign-key field by index.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataItemEntity);
			// When metaDataInstance is null, the filter is empty and restricts the delete by no
			// metadata condition.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(metaDataInstance, fieldsToReturn);
			// This calls the base overload that takes a predicate, not this method again, because
			// the argument types differ. The return value is the number of rows the database
			// reports as deleted.
			return DeleteMulti(containingTransaction, filter);
		}

		/// <summary>Updates the specified MetaDataItemEntity objects in the database which are related via the relation with the passed in MetaDataEntity from the database using the specified new field values (entityWithNewValues)</summary>
		/// <param name="entityWithNewValues">The new values to be set in the entity objects to update</param>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <returns>The number of updated entities</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance) {
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataItemEntity);
			// The same filter rules apply here as in DeleteMulti. A null metaDataInstance yields
			// an empty filter, so no metadata condition limits the update.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(metaDataInstance, fieldsToReturn);
			// Only fields changed on entityWithNewValues are written to the matching rows. The
			// return value is the affected row count.
			return UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}

		/// <summary>Determines whether the connection used by the action has to be provided by a passed in transaction or should be
		/// acquired. If a transaction is passed in, the connection passed by the transaction object is used. If not, a new connection
		/// is active and the action will be performed using this connection.</summary>
		/// <param name="transactionToUse">The transaction to use. Can be null </param>
		/// <returns>The connection to use for the action</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// The choice between the transaction's connection and a new one is delegated to the
			// shared helper, so every DAO in this layer follows the same rule.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new dbDataAdapter object and returns it.</summary>
		/// <returns>A new IDbDataAdapter object.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// Adapters come from the shared helper so that they match the provider of the
			// connections it hands out.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.CreateDataAdapter();
		}

		/// <summary>
		/// Creates a filter using foreign keys from passed in related entities in the param list
		/// </summary>
		/// <param name="metaDataInstance">the FK field to use in the filter</param>
		/// <param name="fieldsToReturn">the fields of MetaDataItem to use in the comparison</param>
		/// <returns>the newly created filter</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// An empty PredicateExpression adds no WHERE condition, so a null metaDataInstance
			// leaves the filter unrestricted.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(metaDataInstance != null)
			{
				// Field index 1 of MetaDataItemEntity is compared with the MetaData primary key.
				// For example, a MetaDataEntity with ID 42 gives the condition field[1] = 42.
				// Passing any entity that is not a MetaDataEntity makes the cast throw
				// InvalidCastException.
				toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataEntity)metaDataInstance).ID));
			}
			return toReturn;
		}
		#endregion
	}
}
