namespace ELDETEC.Savant.MetaFramework.DaoClasses
{
	/// <summary>DAO class for the MetaDataEntity. It will perform database specific operations for MetaDataEntity objects.</summary>
	/// <remarks>
	/// This class is used by the entity's Save() and Delete() methods to save itself to a persistent storage. It also contains methods to retrieve
	/// one or more entities from persistent storage.
	/// The class it self inherits from a DaoBase instantiation for the entity object it self. The DaoBase class contains the actual implementation
	/// of the methods defined in the IDao interface.
	/// </remarks>
	public class MetaDataDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public MetaDataDAO() : base(ELDETEC.Savant.MetaFramework.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "MetaDataEntity", new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDataEntityFactory())
		{
		}

		/// <summary>Special CTor, for the creation of a typed DAO on top of an existing inheritance hierarchy.</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use</param>
		/// <param name="dqeToUse">Dynamic query engine to use</param>
		/// <param name="typeOfInheritance">Type of inheritance used in this type hierarchy</param>
		/// <param name="entityName">Name of the entity this DAO instance is for</param>
		/// <param name="entityFactory">EntityFactory to use</param>
		internal MetaDataDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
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
			// This passes straight to the base DataTable fetch. No document join or filter is
			// added, so callers must supply any relations they need.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		#endregion

		#region Custom DAO code

		/// <summary>
		/// Retrieves meta data for a particular meta document
		/// </summary>
		/// <param name="containingTransaction">the tx to use for the action</param>
		/// <param name="collectionToFill">the result set</param>
		/// <param name="maxNumberOfItemsToReturn">the max return size of the query</param>
		/// <param name="sortClauses">the sort fields to use</param>
		/// <param name="entityFactoryToUse">the entity factory to use in the action</param>
		/// <param name="metaDocumentInstance">the meta document to retrieve meta data for</param>
		/// <param name="pageNumber">the page number to retrieve</param>
		/// <param name="pageSize">the page size for the returned result set</param>
		/// <returns>boolean indicating if the action was a success</returns>
		public bool GetMultiUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, int pageNumber, int pageSize)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity);
			// The relations route MetaData to MetaDocument through the link table, which allows
			// rows to be filtered on a document field while only MetaData rows are returned.
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToOtherEntities = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// The first join runs from MetaData to the link table on the metadata key, with the
			// link table aliased "MetaDataInMetaDocument_".
			relationsToOtherEntities.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataEntityBase.Relations.MetaDataInMetaDocumentEntityUsingMetadataID, "MetaDataInMetaDocument_");
			// The start alias must be the same "MetaDataInMetaDocument_" alias as above so that
			// this join continues from the link table already joined. The MetaDocument side gets
			// no alias, and JoinHint.None keeps the default join type.
			relationsToOtherEntities.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataInMetaDocumentEntityBase.Relations.MetaDocumentEntityUsingDocumentID, "MetaDataInMetaDocument_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// The condition is built on field 0 of the passed meta document. A null
			// metaDocumentInstance throws NullReferenceException here before any query runs.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(metaDocumentInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// This calls the base GetMulti with the joins, so a metadata item linked to the
			// document is fetched through the link table. Paging applies through pageNumber and
			// pageSize.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToOtherEntities, pageNumber, pageSize);
		}

		/// <summary>
		/// Retrieves meta data for a particular meta document
		/// </summary>
		/// <param name="containingTransaction">the tx to use for the action</param>
		/// <param name="collectionToFill">the result set</param>
		/// <param name="maxNumberOfItemsToReturn">the max return size of the query</param>
		/// <param name="sortClauses">the sort fields to use</param>
		/// <param name="entityFactoryToUse">the entity factory to use in the action</param>
		/// <param name="metaDocumentInstance">the meta document to retrieve meta data for</param>
		/// <param name="prefetchPathToUse">PrefetchPath to use</param>
		/// <returns>boolean indicating if the action was a success</returns>
		public bool GetMultiUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity);
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection relationsToOtherEntities = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// These are the same two joins and the same alias as in the paged overload. The alias
			// has to match between the two Add calls for the link table to be shared.
			relationsToOtherEntities.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataEntityBase.Relations.MetaDataInMetaDocumentEntityUsingMetadataID, "MetaDataInMetaDocument_");
			relationsToOtherEntities.Add(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDataInMetaDocumentEntityBase.Relations.MetaDocumentEntityUsingDocumentID, "MetaDataInMetaDocument_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression selectFilter = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
			// As in the paged overload, a null metaDocumentInstance fails here with
			// NullReferenceException.
			selectFilter.Add(new SD.LLBLGen.Pro.ORMSupportClasses.FieldCompareValuePredicate(metaDocumentInstance.Fields[0], SD.LLBLGen.Pro.ORMSupportClasses.ComparisonOperator.Equal));
			// This overload passes a prefetch path in place of paging, so related entities named
			// in prefetchPathToUse are loaded together with the result set.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relationsToOtherEntities, prefetchPathToUse);
		}

		/// <summary>Determines whether the connection used by the action has to be provided by a passed in transaction or should be
		/// acquired. If a transaction is passed in, the connection passed by the transaction object is used. If not, a new connection
		/// is active and the action will be performed using this connection.</summary>
		/// <param name="transactionToUse">The transaction to use. Can be null </param>
		/// <returns>The connection to use for the action</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// The shared helper decides whether the transaction's connection is reused or a new
			// one is created, keeping this DAO consistent with the rest of the layer.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new dbDataAdapter object and returns it.</summary>
		/// <returns>A new IDbDataAdapter object.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter is taken from the shared helper so that it matches the connection it
			// supplies.
			return ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.CreateDataAdapter();
		}
		#endregion
	}
}
