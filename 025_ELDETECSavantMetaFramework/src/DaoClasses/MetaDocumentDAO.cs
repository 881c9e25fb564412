///////////////////////////////////////////////////////////////////////////////
// This is generated code. This code is generated using 
// Solutions Design LLBLGen Pro Code Generator, by Solutions Design.
// For more information see http://www.llblgen.com.
//
///////////////////////////////////////////////////////////////////////////////

namespace ELDETEC.Savant.MetaFramework.DaoClasses
{
	/// <summary>
	/// DAO class for the MetaDocument Entity. It will perform database oriented actions for instances of the 
	/// <see cref="MetaDocumentEntity"/> class.
	/// </summary>
	public class  MetaDocumentDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public MetaDocumentDAO() : base(HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), 
			new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "MetaDocumentEntity", new FactoryClasses.MetaDocumentEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider used by this DAO.</param>
		/// <param name="dqeToUse">The DQE to use</param>
		/// <param name="typeOfInheritance">The type of inheritance. Uses InheritanceHierarchyType.None by default.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal MetaDocumentDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}


		/// <summary>Retrieves in the calling MetaDocumentCollection object all MetaDocumentEntity objects using the CreateFilterUsingForeignKeys method to create a filter for the query.</summary>
		/// <param name="containingTransaction">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="collectionToFill">The collection object to fill with the entity objects retrieved by this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses which indicate the sort order of the elements (Deprecated, use the sortClauses parameter on the collectionToFill object).</param>
		/// <param name="entityFactoryToUse">The factory to use when producing the entity objects.</param>
		/// <param name="originalDocumentInstance">Related entity instance with which the fetched Entities have to be in a relationship.</param>
		/// <param name="filter">Additional predicate filter expression (filter on fields of the MetaDocument entity) which will be AND-ed to the internal filter.</param>
		/// <param name="pageNumber">The page number to retrieve. Specify 0 to get all pages.</param>
		/// <param name="pageSize">The page size to apply.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance, int pageNumber, int pageSize)
		{
			// Important: we have to set the EntityFactoryToUse here to override the one set by DaoBase.
			this.EntityFactoryToUse = entityFactoryToUse;
		
			// The field set is built fresh for each call so the predicates below reference
			// MetaDocument fields that are not shared with any other query.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
			// With a null originalDocumentInstance the returned expression is empty, so the fetch
			// is limited only by filter and paging.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsingForeignKeys = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsToReturn);
			// A caller filter is AND-ed after the foreign key predicate, which narrows the result
			// and never widens it past the original document.
			if (filter != null)
				filterUsingForeignKeys.AddWithAnd(filter);

			// The three nulls pass no relations, no prefetch path and no fields list, so only
			// MetaDocument columns are read, with no joins. Page number 0 returns all pages.
			return base.PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, filterUsingForeignKeys, null, null, null, pageNumber, pageSize);
		}


		/// <summary>Retrieves a DataTable with MetaDocumentEntity data which is filtered on using the submitted filter in parameter selectFilter.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses which indicate the sort order of the elements.</param>
		/// <param name="selectFilter">Predicate/filter for the query.</param>
		/// <param name="relations">Joins to execute in the query.</param>
		/// <param name="pageNumber">The page number to retrieve. Specify 0 to get all pages.</param>
		/// <param name="pageSize">The page size to apply.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Unlike GetMulti, this overload builds no foreign key filter; selectFilter and
			// relations are used exactly as the caller passes them.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary> Retrieves in the calling MetaDocumentCollection object all MetaDocumentEntity objects using the passed in MetaDataEntity object using relation 'MetaDataInMetaDocument_.MetaDataID - MetaData.MetaDataID'</summary>
		/// <param name="containingTransaction">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="collectionToFill">The collection object to fill with the entity objects retrieved by this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses which indicate the sort order of the elements (Deprecated, use the sortClauses parameter on the collectionToFill object).</param>
		/// <param name="entityFactoryToUse">The factory to use when producing the entity objects.</param>
		/// <param name="metaDataInstance">A MetaData instance to filter on.</param>
		/// <param name="pageNumber">The page number to retrieve. Specify 0 to get all pages.</param>
		/// <param name="pageSize">The page size to apply.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, int pageNumber, int pageSize)
		{
			// Create a relations object 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
			// Two joins walk from MetaDocument through the link table to MetaData, so documents
			// are matched by the metadata they are linked to.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The alias "MetaDataInMetaDocument_" names the link table; the second join must use
			// the same alias or it would not attach to this join.
			relations.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntityBase.Relations.MetaDataInMetaDocumentEntityUsingDocumentID, "MetaDataInMetaDocument_");
			// The empty second alias leaves the MetaData side unaliased, so the predicate on
			// metaDataInstance.Fields[0] resolves against that table.
			relations.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataInMetaDocumentEntityBase.Relations.MetaDataEntityUsingMetadataID, "MetaDataInMetaDocument_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			
			// Create another predicateexpression.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsingForeignKeys = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Add a fieldcompare predicate.
			filterUsingForeignKeys.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(metaDataInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// Get the relateds.
            return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterUsingForeignKeys, relations, pageNumber, pageSize);
		}

		/// <summary> Retrieves in the calling MetaDocumentCollection object all MetaDocumentEntity objects using the passed in MetaDataEntity object using relation 'MetaDataInMetaDocument_.MetaDataID - MetaData.MetaDataID'</summary>
		/// <param name="containingTransaction">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="collectionToFill">The collection object to fill with the entity objects retrieved by this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses which indicate the sort order of the elements (Deprecated, use the sortClauses parameter on the collectionToFill object).</param>
		/// <param name="entityFactoryToUse">The factory to use when producing the entity objects.</param>
		/// <param name="metaDataInstance">A MetaData instance to filter on.</param>
		/// <param name="prefetchPathToUse">The prefetch path hierarchy to use.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction,SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// Create a relations object 
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
			// These joins must stay identical to the paged overload so both overloads return the
			// same set of documents for a given metadata instance.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relations = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Alias as in the paged overload; changing it in one place breaks the join chain.
			relations.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntityBase.Relations.MetaDataInMetaDocumentEntityUsingDocumentID, "MetaDataInMetaDocument_");
			// The MetaData side stays unaliased so the Fields[0] predicate below binds to it.
			relations.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataInMetaDocumentEntityBase.Relations.MetaDataEntityUsingMetadataID, "MetaDataInMetaDocument_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			
			// Create another predicateexpression.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsingForeignKeys = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// Add a fieldcompare predicate.
			filterUsingForeignKeys.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(metaDataInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));

			// Get the relateds.
            return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filterUsingForeignKeys, relations, prefetchPathToUse);
		}

		/// <summary>Deletes entities from the persistent storage using a predicate which only passes entities when they're referenced using the submitted originalDocumentInstance</summary>
		/// <param name="containingTransaction">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="originalDocumentInstance">Related entity instance with which the entity to update has to be in a relationship.</param>
		/// <returns>The amount of objects deleted in the database.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance)
		{
			// The field set supplies the column that CreateFilterUsingForeignKeys compares against
			// the original document's ID.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
			// With a null originalDocumentInstance the filter is empty, so the delete is not
			// restricted to any original document.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsingForeignKeys = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsToReturn);

			// The delete runs set-based in the database through the filter; the returned count is
			// the number of rows removed.
			return base.DeleteMulti(containingTransaction, filterUsingForeignKeys);
		}
		
		/// <summary> updates entities to be updated directly into the persistent storage using a predicate which only accepts entities when they're referenced using the submitted originalDocumentInstance. 
		/// Both the values to use and the predicate are retrieved from the entity specified.</summary>
		/// <param name="entityWithNewValues">Entity instance which holds the values to use for the update query and which holds the filter to use for the update
		/// query. New values should be correctly set in the fields of the entity.</param>
		/// <param name="containingTransaction">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="originalDocumentInstance">Related entity instance with which the entity to update has to be in a relationship.</param>
		/// <returns>The amount of objects updated in the database.</returns>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance)
		{
			// Built only to provide the foreign key column for the filter; the values to write
			// come from entityWithNewValues.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
			// With a null originalDocumentInstance the filter is empty, so the update is not
			// limited to rows referencing any document.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filterUsingForeignKeys = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsToReturn);

			// Only the fields changed on entityWithNewValues are written, to every row that passes
			// the filter.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filterUsingForeignKeys);
		}
		
		/// <summary>Method which selects the connection to use. If the passed in transaction has a connection, we'll use
		/// that connection, otherwise the connection from the pool is used.</summary>
		/// <param name="transactionToUse">transaction to use during the data access.</param>
		/// <returns>The connection which should be used to do the desired data access.</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// Connection choice is delegated so a caller's transaction and this DAO share one
			// connection; without a transaction a new connection is used.
			return HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a new IDataAdapter object and returns it.</summary>
		/// <returns>A new instance of the IDataAdapter implementing class specific to the back-end currently targeted.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter type comes from the shared helper, so it matches the SQL Server engine
			// given in the constructor.
			return HelperClasses.DbUtils.CreateDataAdapter();
		}
		
		/// <summary>Creates the filter using foreign keys.</summary>
		/// <param name="originalDocumentInstance">Related entity instance with which the entities retrieved have to be in a relationship.</param>
		/// <param name="fieldsToReturn">IEntityFields object which contains the fields to return.</param>
		/// <returns>IPredicateExpression to use for a fetch which uses passed in related entity as a pivot</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// A new expression is created on each call so predicates AND-ed to it by callers do
			// not leak into later queries.
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// A null instance leaves the filter empty and adds no restriction.
			if(originalDocumentInstance != null)
			{ 
				// Field index 1 of the MetaDocument field set is compared to the ID of the given
				// instance; the cast throws if the instance is not a MetaDocumentEntity.
				filter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(fieldsToReturn[1], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal, ((EntityClasses.MetaDocumentEntity)originalDocumentInstance).ID));
			}
			// The filter is returned open so callers can append further predicates with AND.
			return filter;
		}
	}
}
