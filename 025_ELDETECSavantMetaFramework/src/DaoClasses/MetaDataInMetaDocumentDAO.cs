namespace ELDETEC.Savant.MetaFramework.DaoClasses
{
	/// <summary>DAO class for the MetaDataInMetaDocumentEntity. It will perform database specific operations for MetaDataInMetaDocumentEntity objects.</summary>
	/// <remarks>
	/// This class is used by the entity's Save() and Delete() methods to save itself to a persistent storage. It also contains methods to retrieve
	/// one or more entities from persistent storage.
	/// The class it self inherits from a DaoBase instantiation for the entity object it self. The DaoBase class contains the actual implementation
	/// of the methods defined in the IDao interface.
	/// </remarks>
	public class MetaDataInMetaDocumentDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public MetaDataInMetaDocumentDAO() : base(ELDETEC.Savant.MetaFramework.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "MetaDataInMetaDocumentEntity", new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDataInMetaDocumentEntityFactory())
		{
		}

		/// <summary>Special CTor, for the creation of a typed DAO on top of an existing inheritance hierarchy.</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use</param>
		/// <param name="dqeToUse">Dynamic query engine to use</param>
		/// <param name="typeOfInheritance">Type of inheritance used in this type hierarchy</param>
		/// <param name="entityName">Name of the entity this DAO instance is for</param>
		/// <param name="entityFactory">EntityFactory to use</param>
		internal MetaDataInMetaDocumentDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		#region GetMulti()
		/// <summary>Retrieves in the calling MetaDataInMetaDocumentEntity object instance all MetaDataInMetaDocumentEntity objects which are related via the relation with the passed in MetaDataEntity and are related via the relation with the passed in MetaDocumentEntity.</summary>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. Pass null for no sorting</param>
		/// <param name="entityFactoryToUse">The entityfactory to use for retrieval.</param>
		/// <param name="filter">Optional filter to further limit the query result set</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <param name="metaDocumentInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if action succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the DAO before the fetch and remains in place for later
			// calls on this instance.
			this.EntityFactoryToUse = entityFactoryToUse;
			// The fields of MetaDataInMetaDocumentEntity are created so the filter can refer to
			// both foreign-key columns by index.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity);
			// Either related instance may be null, and each null one simply contributes no
			// condition. If both are null, the filter starts empty.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fieldsToReturn);
			// An optional caller filter is ANDed onto the foreign-key conditions. A null filter
			// adds nothing.
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// The combined selectFilter is the only restriction on the fetch, with paging taken
			// from pageNumber and pageSize.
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
			// This passes through to the base DataTable fetch. Only the caller's selectFilter and
			// relations shape the query, and no foreign-key condition is added here.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		#endregion

		#region Custom DAO code
		/// <summary>Removes the sepcified MetaDataInMetaDocumentEntity objects to the database which are related via the relation with the passed in MetaDataEntity and are related via the relation with the passed in MetaDocumentEntity from the database</summary>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <param name="metaDocumentInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <returns>The number of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance) {
			// The fields object exists only so the filter can address the link table's two
			// foreign-key fields.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity);
			// With both instances null, the filter is empty and the delete is restricted by
			// neither metadata nor document. With one instance given, only that side limits the
			// rows.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fieldsToReturn);
			// This resolves to the base overload that takes a predicate. It returns the number of
			// rows deleted.
			return DeleteMulti(containingTransaction, filter);
		}

		/// <summary>Updates the specified MetaDataInMetaDocumentEntity objects in the database which are related via the relation with the passed in MetaDataEntity and are related via the relation with the passed in MetaDocumentEntity from the database using the specified new field values (entityWithNewValues)</summary>
		/// <param name="entityWithNewValues">The new values to be set in the entity objects to update</param>
		/// <param name="containingTransaction">The transaction object in which the action has to take place.</param>
		/// <param name="metaDataInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <param name="metaDocumentInstance">The instance as the target for the relation to follow to get the requested related objects</param>
		/// <returns>The number of updated entities</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance){
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity);
			// The filter follows the same null rules as DeleteMulti, where each supplied instance
			// narrows the set of link rows that get updated.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = this.CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fieldsToReturn);
			// Only fields changed on entityWithNewValues are written. The returned count is the
			// number of link rows affected.
			return UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}

		/// <summary>Determines whether the connection used by the action has to be provided by a passed in transaction or should be
		/// acquired. If a transaction is passed in, the connection passed by the transaction object is used. If not, a new connection
		/// is active and the action will be performed using this connection.</summary>
		/// <param name="transactionToUse">The transaction to use. Can be null </param>
		/// <returns>The connection to use for the action</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// Connection selection is delegated to the shared helper, so a supplied transaction's
			// connection is reused in the same way as in the other DAOs.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new dbDataAdapter object and returns it.</summary>
		/// <returns>A new IDbDataAdapter object.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper so that it matches the connection provider.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.CreateDataAdapter();
		}

		/// <summary>
		/// Creates a filter using foreign keys from passed in related entities in the param list
		/// </summary>
		/// <param name="metaDataInstance">the FK field to use in the filter</param>
		/// <param name="metaDocumentInstance">the FK field to use in the filter</param>
		/// <param name="fieldsToReturn">the fields of MetaDataInMetaDocument to use in the comparison</param>
		/// <returns>the newly created filter</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// An empty expression adds no WHERE condition. Each non-null instance below appends
			// one equality test.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			if(metaDataInstance != null)
			{
				// Index 0 of the link entity holds the MetaData key. A MetaDataEntity with ID 7
				// gives field[0] = 7. The cast throws if a different entity type is passed.
				toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataEntity)metaDataInstance).ID));
			}
			// This check is independent of the first one, so either side can be filtered without
			// the other.
			if(metaDocumentInstance != null)
			{
				// Index 1 holds the MetaDocument key, and successive Add calls are combined with
				// AND. Metadata 7 and document 15 therefore give field[0] = 7 AND field[1] = 15.
				toReturn.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntity)metaDocumentInstance).ID));
			}
			return toReturn;
		}
		#endregion
	}
}
