using System;
using System.Data;
using System.Data.Common;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the DictionaryEntity table. Is able to construct Dynamic Queries for the DictionaryEntity class.</summary>
	public class DictionaryDAO : DaoBase
	{
		/// <summary> CTor</summary>
        public DictionaryDAO() : base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "DictionaryEntity", new DictionaryEntityFactory())
		{
		}

		/// <summary> CTor, which accepts a specification of which InheritanceInfoProvider to use.</summary>
		internal DictionaryDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) 
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary> Retrieves as a datatable all the entities projected over the fields specified in the fields object. If  fields isn't specified,
		/// all fields of the entity are projected (so a 'SELECT *').</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="selectFilter">Predicate to use for filtering  </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with all the rows in the table reflected by the DictionaryEntity Type, projected over the fields
		/// which were specified in fields or * if fields is empty.</returns>
		/// <remarks>
		/// 	<br/><br/>
		/// 	Example use: 
		///		<code>
		///			DictionaryDAO dao = new DictionaryDAO();
		///			
		///			SortExpression sorter = new SortExpression(DictionaryFields.FieldXYZ | SortOperator.Ascending);
		///
		///			DataTable toReturnData = dao.GetMultiAsDataTable(25,sorter,filter,relations,0,50);
		///		</code>
		/// </remarks>
		public virtual DataTable GetMultiAsDataTable(System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Paging and the row limit are handed to the base action unchanged. Null sort clauses,
			// filter or relations mean no ordering, no restriction and no joins. The table holds
			// only the columns of DictionaryEntity, because this DAO was built for that entity
			// name and factory.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize); 
		}


		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="itemInstance">ItemEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMultiUsingItemCollectionViaItem(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity itemInstance, int pageNumber, int pageSize)
		{
			// This fields object is built but never passed on. The query shape comes from the
			// entity factory and the relations below.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity);
			// The item table is joined twice: once as the items of the dictionary, once as the
			// other side of the FatherId self-relation. The alias "Item_" keeps the two joins
			// apart in the generated SQL.
			RelationCollection relations = new RelationCollection();
			// This join links each dictionary to its items through DictionaryId. The item side
			// gets the alias "Item_", so later references can name this join and not the second
			// one.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.DictionaryEntityBase.Relations.ItemEntityUsingDictionaryId, "Item_");
			// The second join starts from the aliased "Item_" side and ends on an unaliased item
			// via FatherId. Swapping the alias arguments, or dropping the start alias, would
			// attach the join to the wrong copy of the item table.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.ItemEntityUsingFatherId, "Item_", string.Empty, JoinHint.None);

			// The filter holds a single predicate, so the query is restricted to rows joined to
			// the given item.
			IPredicateExpression filter = new PredicateExpression();
			// No value is passed, so the predicate compares with the current value of the Id field
			// on itemInstance; the instance must carry its Id before the call. The field has no
			// alias, so it targets the unaliased item at the end of the FatherId join. A null
			// itemInstance throws here, before any query is sent.
			filter.Add(new FieldCompareValuePredicate(itemInstance.Fields[(int)ItemFieldIndex.Id], ComparisonOperator.Equal));
			// The same dictionary can be reached through several item pairs. Whether duplicates
			// are removed is left to the base GetMulti.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, pageNumber, pageSize);
		}

		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="itemInstance">ItemEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="prefetchPathToUse">Describes which related entities should be fetched (prefetched), when fetching the entities.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMultiUsingItemCollectionViaItem(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity itemInstance, IPrefetchPath prefetchPathToUse)
		{
			// This overload mirrors the paged one above, with prefetching instead of paging. The
			// join order and the aliases must stay identical in both overloads, or the two would
			// return different sets for the same item.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.DictionaryEntity);
			RelationCollection relations = new RelationCollection();
			// The items of each dictionary are joined through DictionaryId, under the alias
			// "Item_".
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.DictionaryEntityBase.Relations.ItemEntityUsingDictionaryId, "Item_");
			// The self-relation is chained from "Item_" to the unaliased item, exactly as in the
			// paged overload.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.ItemEntityUsingFatherId, "Item_", string.Empty, JoinHint.None);

			IPredicateExpression filter = new PredicateExpression();
			// This compares with the current Id of itemInstance, matched against the unaliased
			// item. A null instance throws before the query runs.
			filter.Add(new FieldCompareValuePredicate(itemInstance.Fields[(int)ItemFieldIndex.Id], ComparisonOperator.Equal));
			// Related entities named by prefetchPathToUse are loaded after the main fetch. No page
			// number or page size applies here.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, prefetchPathToUse);
		}





		/// <summary>Determines the connection to use for a particular task.</summary>
		/// <param name="transactionToUse">The transaction to use. If not Null, this method will ignore the connection property value. </param>
		/// <returns>IDbConnection instance, ready to use.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Connection choice is left to DbUtils. When a transaction is passed, its connection
			// is the one used, so that all work stays inside that transaction.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DbDataAdapter object and returns it</summary>
		/// <returns>A ready to use dbDataAdapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// Every adapter for this DAO comes from DbUtils, so all the DAOs shown share one
			// provider setup.
			return DbUtils.CreateDataAdapter();
		}
	}
}
