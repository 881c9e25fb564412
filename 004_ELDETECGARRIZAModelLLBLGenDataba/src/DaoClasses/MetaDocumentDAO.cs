using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>Data-access class for the persistence of MetaDocumentEntity instances.</summary>
	public class MetaDocumentDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public MetaDocumentDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "MetaDocumentEntity", new MetaDocumentEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">Dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">Type of inheritance this hierarchy uses.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">EntityFactory to use. This is one of the new*Factory() methods of the EntityFactory class.</param>
		internal MetaDocumentDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>Retrieves in the calling MetaDocumentCollection object which has to be filled with the entities of type MetaDocumentEntity, using a relation of type 'n' (MetaDocumentEntity.DocumentId - MetaDocumentEntity.Id)</summary>
		/// <param name="containingTransaction">The Transaction object, used for retrieving in the context of a transaction. Can be null (Nothing in VB.NET) if the call isn't using a transaction.</param>
		/// <param name="collectionToFill">MetaDocumentCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="entityFactoryToUse">The factory class which should be used to make a new element entity for the elements to insert into collectionToFill.</param>
		/// <param name="filter">Extra filter to limit the resultset. Can be null, in which case the filter is omitted.</param>
		/// <param name="originalDocumentInstance">MetaDocument object to use as a filter in the query</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity originalDocumentInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the instance before the query runs, so later calls on this
			// same DAO that do not set it keep using this factory.
			this.EntityFactoryToUse = entityFactoryToUse;
			// A fresh fields object is built per call so the foreign key predicate binds to
			// MetaDocumentEntity's own DocumentId field rather than a shared instance.
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
			// When originalDocumentInstance is null this yields an empty predicate expression, so
			// the query is then limited only by the extra filter, or by nothing at all.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsInResultset);
			// A null extra filter is skipped; the foreign key predicate stays the whole WHERE
			// clause.
			if(filter!=null)
			{
				// The caller's filter is ANDed after the key predicate, so it can only narrow the
				// rows already tied to originalDocumentInstance, never widen them.
				selectFilter.AddWithAnd(filter);
			}
			// No relations, prefetch path or other optional arguments are passed, so this query
			// never joins other tables; pageNumber and pageSize go to the base class unchanged.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary>Retrieves in the calling 'MetaDocumentCollection' object with matching filter (Predicate Expression) and Predicate Expressions which will be used for paging purposes primarily</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="selectFilter">The extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>List of requested data based on the parameters</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This goes straight to the base class; the rows come back as a DataTable instead of
			// as entities, and this DAO adds no filter of its own.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Retrieves in the calling MetaDocumentCollection object which has to be filled with the entities of type MetaDocumentEntity, using a relation of type 'm:n' (MetaDocumentEntity.Id - MetaDataInMetaDocumentEntity.DocumentId, MetaDataInMetaDocumentEntity.MetadataId - MetaDataEntity.Id)</summary>
		/// <param name="containingTransaction">The Transaction object, used for retrieving in the context of a transaction. Can be null (Nothing in VB.NET) if the call isn't using a transaction.</param>
		/// <param name="collectionToFill">MetaDocumentCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="entityFactoryToUse">The factory class which should be used to make a new element entity for the elements to insert into collectionToFill.</param>
		/// <param name="metaDataInstance">MetaData to use as a filter in the query</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiUsingMetaDatas(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity metaDataInstance, int pageNumber, int pageSize)
		{
			// This fields object is built but never used below; the filter is built from the
			// MetaData instance's own fields.
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
			RelationCollection relations = new RelationCollection();
			// The alias "MetaDataInMetaDocument_" given to the link entity here must match the
			// start alias of the next relation, or the second join cannot attach to the first.
			relations.Add(MetaDocumentEntityBase.Relations.MetaDataInMetaDocumentEntityUsingDocumentId, "MetaDataInMetaDocument_");
			// An empty end alias means MetaDataEntity is joined without an alias, so the filter
			// below on its field refers to the joined table by its plain name.
			relations.Add(MetaDataInMetaDocumentEntityBase.Relations.MetaDataEntityUsingMetadataId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);

			IPredicateExpression selectFilter = new PredicateExpression();
			// Fields[0] is taken as the MetaData key and compared against that field's current
			// value; metaDataInstance must not be null, because it is read here with no check.
			selectFilter.Add(new FieldCompareValuePredicate(metaDataInstance.Fields[0], ComparisonOperator.Equal));

			// This calls the base GetMulti with the join relations; the relation list is what
			// limits the result to documents linked to this MetaData row.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Retrieves in the calling MetaDocumentCollection object which has to be filled with the entities of type MetaDocumentEntity, using a relation of type 'm:n' (MetaDocumentEntity.Id - MetaDataInMetaDocumentEntity.DocumentId, MetaDataInMetaDocumentEntity.MetadataId - MetaDataEntity.Id)</summary>
		/// <param name="containingTransaction">The Transaction object, used for retrieving in the context of a transaction. Can be null (Nothing in VB.NET) if the call isn't using a transaction.</param>
		/// <param name="collectionToFill">MetaDocumentCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="entityFactoryToUse">The factory class which should be used to make a new element entity for the elements to insert into collectionToFill.</param>
		/// <param name="metaDataInstance">MetaData to use as a filter in the query</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this query</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMultiUsingMetaDatas(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity metaDataInstance, IPrefetchPath prefetchPathToUse)
		{
			// This is the same join and filter as the paged overload, but this one loads a
			// prefetch path instead of a page.
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
			RelationCollection relations = new RelationCollection();
			// As in the paged overload, the alias used here must match the start alias of the next
			// relation.
			relations.Add(MetaDocumentEntityBase.Relations.MetaDataInMetaDocumentEntityUsingDocumentId, "MetaDataInMetaDocument_");
			relations.Add(MetaDataInMetaDocumentEntityBase.Relations.MetaDataEntityUsingMetadataId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);

			IPredicateExpression selectFilter = new PredicateExpression();
			// metaDataInstance is read here with no null check, so a null argument throws instead
			// of loading every row.
			selectFilter.Add(new FieldCompareValuePredicate(metaDataInstance.Fields[0], ComparisonOperator.Equal));

			// The prefetch path is handed to the base class, which also loads the related entities
			// after the main query runs.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, prefetchPathToUse);
		}

		/// <summary>Deletes entities from the persistent storage using a predicate expression.</summary>
		/// <param name="containingTransaction">The transaction object to use for the action.</param>
		/// <param name="originalDocumentInstance">MetaDocument to use as a filter in the query</param>
		/// <returns>The number of deleted entities.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity originalDocumentInstance)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
			// With a null originalDocumentInstance the filter is empty, so the delete applies to
			// every MetaDocument row.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsInResultset);
			// The typed predicate is passed so that overload resolution picks the base DeleteMulti
			// taking a filter rather than this method again.
			return DeleteMulti(containingTransaction, selectFilter);
		}

		/// <summary>Updates the values of all entities matching the filter, in one action.</summary>
		/// <param name="entityWithNewValues">Entity with the new values</param>
		/// <param name="containingTransaction">The transaction object to use for the action.</param>
		/// <param name="originalDocumentInstance">MetaDocument to use as a filter in the query</param>
		/// <returns>Affected Rows</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity originalDocumentInstance)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
			// With a null originalDocumentInstance the filter is empty, so every MetaDocument row
			// gets the new values.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(originalDocumentInstance, fieldsInResultset);
			// Only the fields changed on entityWithNewValues are written, to every row matching
			// the key filter.
			return UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}

		/// <summary>Determines the connection to use from the transaction object. If the object is not null, it will yield the transaction.Connection, otherwise transaction.StorageProviderInstance.Connection</summary>
		/// <param name="transactionToUse">The transaction used</param>
		/// <returns>IDbConnection instance</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The choice of connection is left to DbUtils, so all DAOs share one way of picking a
			// connection from a transaction or from the default settings.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		/// <summary>Constructs a ADO.NET dbDataAdapter object, completely configured and ready to use.</summary>
		/// <returns>A ADO.NET dbDataAdapter object ready to use with the used datasource type.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			return DbUtils.CreateDataAdapter();
		}

		#region Included code

		#endregion
		/// <summary>Creates a filter using the foreign key values and the specified relation and field to return.</summary>
		/// <param name="originalDocumentInstance">Supplied related entity</param>
		/// <param name="fieldsToReturn">The fields of the entity to return</param>
		/// <returns>An empty PredicateExpression instance if originalDocumentInstance is null, otherwise a filled instance</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity originalDocumentInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression filter = new PredicateExpression();
			if(originalDocumentInstance!=null)
			{
				// The parent is cast to MetaDocumentEntity, so passing any other entity type
				// throws InvalidCastException. Rows match when their RootId equals the
				// parent's Id, which makes this a self-reference within the same table.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)MetaDocumentFieldIndex.RootId], ComparisonOperator.Equal, ((MetaDocumentEntity)originalDocumentInstance).Id));
			}

			// An empty expression here means no WHERE restriction, so callers must not treat null
			// as meaning "match nothing".
			return filter;
		}

	}
}
