/////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class for the MetaDataEntity. It will perform database oriented actions for a entity of type 'MetaDataEntity'.<br/><br/>
	/// </summary>
	public class MetaDataDAO : DaoBase
	{
		/// <summary>
		/// CTor. This will create this DAO object using the InheritanceInfoProviderSingleton instance as an inheritance info provider, will
		/// create a MsSqlDQE instance as DQE to use and will use the default entityFactory for this DAO.
		/// </summary>
		public MetaDataDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "MetaDataEntity", new MetaDataEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">The DQE to use.</param>
		/// <param name="typeOfInheritance">The type of the inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal MetaDataDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>
		/// Retrieves in a DataTable all entity elements which are targeted by the passed relations.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Order by clauses which indicate how the return set of this query should be sorted.</param>
		/// <param name="selectFilter">Predicate expression which should be used as a filter for the entities to return.</param>
		/// <param name="relations">RelationCollection instance which should be used to determine the targets of the projection. Only elements are retrieved which are related with the given element. For produced joins to retrieve related fields, use GetScalarList</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>a DataTable with the queried data</returns>
		public virtual DataTable GetMultiAsDataTable(Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Runs the query with the caller's filter and relations as given, adding no
			// foreign-key filter of its own. The result is a plain DataTable rather than entity
			// objects, so it carries no change tracking.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>
		/// Will retrieve all rows of this type of entity where the entities are related into the passed EntityCollection using the MetaDataInMetaDocumentEntity.MetadataId relation. 
		/// Limitations can be specified to limit the resultset. Also sortExpressions can be specified to achieve a sorted resultset.
		/// If an empty collection is passed in, it will contain all rows, otherwise the rows which are already in the collection will be overwritten.
		/// </summary>
		/// <param name="containingTransaction">The transaction the retrieval has to take place in.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return given the filter/limitations specified. This can be used to retrieve the max number of items to return with a fetch e.g. TOP x in MsSql. 0 is no limitation.</param>
		/// <param name="sortClauses">Expression which is used to sort the returned elements.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use while building an entity from the persistent storage.</param>
		/// <param name="metaDocumentInstance">Related MetaDocumentEntity instance</param>
		/// <param name="pageNumber">The number of the 'page' which has to be returned with this fetch query.</param>
		/// <param name="pageSize">The pagesize used for the paging feature for this fetch query.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiUsingMetaDocuments(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity metaDocumentInstance, int pageNumber, int pageSize)
		{
			// Every fetch of MetaData through documents joins across the MetaDataInMetaDocument
			// link table. metaDocumentInstance must not be null, because its Fields are read below
			// without a check.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataEntity);
			RelationCollection relationsToExecute = new RelationCollection();
			// The alias "MetaDataInMetaDocument_" names the link table in the join. The second
			// relation must use the same alias as its start side so that both joins refer to one
			// instance of the link table.
			relationsToExecute.Add(MetaDataEntity.Relations.MetaDataInMetaDocumentEntityUsingMetadataId, "MetaDataInMetaDocument_");
			// This relation continues from the aliased link table to MetaDocument. The empty
			// string gives the MetaDocument side no alias, so predicates on MetaDocument fields
			// resolve against the unaliased table.
			relationsToExecute.Add(MetaDataInMetaDocumentEntity.Relations.MetaDocumentEntityUsingDocumentId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression();
			// The filter is built on the field at index 0 of the passed document entity. Its
			// meaning therefore depends on the field order of MetaDocumentEntity, and reordering
			// those fields changes which column is compared.
			filter.Add(new FieldCompareValuePredicate(metaDocumentInstance.Fields[0], ComparisonOperator.Equal));
			
			// The relations restrict the result to MetaData rows linked to the document, and
			// pageNumber and pageSize page over that joined set. Rows already in collectionToFill
			// are overwritten, as the summary states.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relationsToExecute, pageNumber, pageSize);
		}
		/// <summary>
		/// Will retrieve all rows of this type of entity where the entities are related into the passed EntityCollection using the MetaDataInMetaDocumentEntity.MetadataId relation.
		/// The passed prefetchPath is used to fetch related entities as well.
		/// If an empty collection is passed in, it will contain all rows, otherwise the rows which are already in the collection will be overwritten.
		/// </summary>
		/// <param name="containingTransaction">The transaction the retrieval has to take place in.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return given the filter/limitations specified. This can be used to retrieve the max number of items to return with a fetch e.g. TOP x in MsSql. 0 is no limitation.</param>
		/// <param name="sortClauses">Expression which is used to sort the returned elements.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use while building an entity from the persistent storage.</param>
		/// <param name="metaDocumentInstance">Related MetaDocumentEntity instance</param>
		/// <param name="prefetchPathToUse">Prefetch path to use with this fetch action.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiUsingMetaDocuments(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity metaDocumentInstance, IPrefetchPath prefetchPathToUse)
		{
			// This overload builds the same joins and filter as the paged overload above. The two
			// must be kept in step; only the final call differs, taking a prefetch path instead of
			// paging values.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataEntity);
			RelationCollection relationsToExecute = new RelationCollection();
			// The alias must match the one used on the MetaDocument relation on the next line, for
			// the same reason as in the paged overload.
			relationsToExecute.Add(MetaDataEntity.Relations.MetaDataInMetaDocumentEntityUsingMetadataId, "MetaDataInMetaDocument_");
			relationsToExecute.Add(MetaDataInMetaDocumentEntity.Relations.MetaDocumentEntityUsingDocumentId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression();
			// As in the paged overload, the compared field is the one at index 0 of the document
			// entity. A null metaDocumentInstance throws here before any query is sent.
			filter.Add(new FieldCompareValuePredicate(metaDocumentInstance.Fields[0], ComparisonOperator.Equal));
			
			// The prefetch path loads related entities after the main fetch. No paging applies in
			// this overload, so only maxNumberOfItemsToReturn limits the rows.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relationsToExecute, prefetchPathToUse);
		}

		/// <summary>Determines which connection to use.</summary>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <returns>The connection to use</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Connection choice is delegated so that the connection comes from the passed
			// transaction where one is given. Every DAO here resolves connections the same way.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates the DataAdapter instance.</summary>
		/// <returns>A DataAdapter.</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter is created centrally so that all DataTable fetches share one adapter
			// type.
			return DbUtils.CreateDataAdapter();
		}
	}
}
