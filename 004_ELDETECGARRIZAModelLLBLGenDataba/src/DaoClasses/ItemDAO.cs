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
	/// <summary>DAO class for the ItemEntity table. Is able to construct Dynamic Queries for the ItemEntity class.</summary>
	public class ItemDAO : DaoBase
	{
		/// <summary> CTor</summary>
        public ItemDAO() : base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "ItemEntity", new ItemEntityFactory())
		{
		}

		/// <summary> CTor, which accepts a specification of which InheritanceInfoProvider to use.</summary>
		internal ItemDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) 
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="dictionaryInstance">DictionaryEntity Instance to be used as the target in the relation.</param>
		/// <param name="itemInstance">ItemEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity dictionaryInstance, IEntity itemInstance, int pageNumber, int pageSize)
		{
			// The factory is kept on the DAO after the call, so it also affects later fetches on
			// this instance.
			base.EntityFactoryToUse = entityFactoryToUse;
			// These fields supply the ItemFieldIndex positions for DictionaryId and FatherId used
			// in the filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
			// Each non-null parent adds one equality, and the equalities are combined with AND.
			// Given a dictionary with Id 4 and a father item with Id 9, only items with
			// DictionaryId = 4 and FatherId = 9 match. With both parents null, no condition is
			// added.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dictionaryInstance, itemInstance, fieldsToReturn);
			// The caller's filter is added with AND, so it can only narrow the parent-based
			// result.
			if(filter!=null)
				selectFilter.AddWithAnd(filter);

			// A single table is queried, with no relations or prefetch path. Paging is applied as
			// given.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary> Retrieves as a datatable all the entities projected over the fields specified in the fields object. If  fields isn't specified,
		/// all fields of the entity are projected (so a 'SELECT *').</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="selectFilter">Predicate to use for filtering  </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with all the rows in the table reflected by the ItemEntity Type, projected over the fields
		/// which were specified in fields or * if fields is empty.</returns>
		/// <remarks>
		/// 	<br/><br/>
		/// 	Example use: 
		///		<code>
		///			ItemDAO dao = new ItemDAO();
		///			
		///			SortExpression sorter = new SortExpression(ItemFields.FieldXYZ | SortOperator.Ascending);
		///
		///			DataTable toReturnData = dao.GetMultiAsDataTable(25,sorter,filter,relations,0,50);
		///		</code>
		/// </remarks>
		public virtual DataTable GetMultiAsDataTable(System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// The arguments go to the base action unchanged. Only ItemEntity columns are returned.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize); 
		}


		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="dictionaryInstance">DictionaryEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMultiUsingDictionaryCollectionViaItem(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity dictionaryInstance, int pageNumber, int pageSize)
		{
			// The fields are created but not passed on. The shape of the result comes from the
			// factory and the relations below.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
			// The item table appears twice, as the starting item and as the item linked through
			// FatherId. The alias "Item_" separates the two joins.
			RelationCollection relations = new RelationCollection();
			// The FatherId self-relation is added first, and its second side gets the alias
			// "Item_". The next join hangs off that alias, so this order must be kept.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.ItemEntityUsingFatherId, "Item_");
			// The dictionary join starts from the aliased "Item_" and ends on the unaliased
			// dictionary. Items are therefore selected through the dictionary of their related
			// item, not through their own DictionaryId.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.DictionaryEntityUsingDictionaryId, "Item_", string.Empty, JoinHint.None);

			IPredicateExpression filter = new PredicateExpression();
			// No value is given, so the current Id of dictionaryInstance is used; the instance
			// must carry its Id before the call. A null dictionaryInstance throws before any query
			// is sent.
			filter.Add(new FieldCompareValuePredicate(dictionaryInstance.Fields[(int)DictionaryFieldIndex.Id], ComparisonOperator.Equal));
			// Paging and the row limit are applied to the joined result. Items that match through
			// several related rows may appear more than once, depending on the base GetMulti.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, pageNumber, pageSize);
		}

		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param> 
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="dictionaryInstance">DictionaryEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="prefetchPathToUse">Describes which related entities should be fetched (prefetched), when fetching the entities.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMultiUsingDictionaryCollectionViaItem(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity dictionaryInstance, IPrefetchPath prefetchPathToUse)
		{
			// This prefetch overload must build the same joins as the paged one, or the two return
			// different sets.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
			RelationCollection relations = new RelationCollection();
			// The FatherId self-relation comes first, with "Item_" as its aliased side.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.ItemEntityUsingFatherId, "Item_");
			// The dictionary is joined from "Item_", so the filter applies to the dictionary of
			// the related item.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntityBase.Relations.DictionaryEntityUsingDictionaryId, "Item_", string.Empty, JoinHint.None);

			IPredicateExpression filter = new PredicateExpression();
			// This compares with the current Id of dictionaryInstance. A null instance throws.
			filter.Add(new FieldCompareValuePredicate(dictionaryInstance.Fields[(int)DictionaryFieldIndex.Id], ComparisonOperator.Equal));
			// The entities named in prefetchPathToUse are loaded after the main fetch. No paging
			// is applied.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, prefetchPathToUse);
		}



		/// <summary>Performs a delete of multiple entities of the type mapped on this DAO, which match the filter, supplied. </summary>
		/// <param name="containingTransaction">The transaction the actions of this DAO should participate in. Can be null, but then the action
		/// is performed without a transaction.</param>
		/// <param name="dictionaryInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <param name="itemInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <returns>the amount of rows affected</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity dictionaryInstance, IEntity itemInstance) 
		{
			// These fields index DictionaryId and FatherId for the filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
			// With both parents null, the filter is empty and the delete is not restricted. With
			// one parent given, only that equality applies; with both, the two are combined with
			// AND.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dictionaryInstance, itemInstance, fieldsToReturn);
			// The result is the number of rows the base delete reports. Deleting items that other
			// items point to through FatherId depends on the database constraints.
			return base.DeleteMulti(containingTransaction, selectFilter);
		}



		/// <summary>Updates entities in the persistent storage using the values in the entity passed and a filter for selecting which entities to update</summary>
		/// <param name="entityWithNewValues">The entity object holding the new values. It's uses its the context the fields which are marked as 'Changed' to build the query for
		/// updating the entities in the persistent storage</param>
		/// <param name="containingTransaction">The transaction to use with the persistent storage</param>
		/// <param name="dictionaryInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <param name="itemInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <returns>The amount of rows that were affected</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity dictionaryInstance, IEntity itemInstance) 
		{
			// These fields index the foreign-key columns used in the filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ItemEntity);
			// Null parents add no condition, so passing both as null lets the update reach every
			// item.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(dictionaryInstance, itemInstance, fieldsToReturn);
			// Only fields flagged as changed on entityWithNewValues are written, to all rows that
			// match.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}




		
		
		/// <summary>Determines the connection to use for a particular task.</summary>
		/// <param name="transactionToUse">The transaction to use. If not Null, this method will ignore the connection property value. </param>
		/// <returns>IDbConnection instance, ready to use.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection comes from DbUtils; the connection of a supplied transaction takes
			// precedence.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DbDataAdapter object and returns it</summary>
		/// <returns>A ready to use dbDataAdapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter is created by DbUtils, shared with the other DAOs.
			return DbUtils.CreateDataAdapter();
		}
	
		/// <summary>Creates a predicateexpression which should be used as the filter of the query, based on the fields of the entities referenced by this DAO</summary>
		/// <param name="dictionaryInstance">Instance of entity ot use in the filter</param>
		/// <param name="itemInstance">Instance of entity ot use in the filter</param>
		/// <param name="fieldsToReturn">the fieldsobject to base the field index values on, which will be used in the predicateexpression</param>
		/// <returns>a ready to use filter.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity dictionaryInstance, IEntity itemInstance, IEntityFields fieldsToReturn)
		{
			// create filter to use filter on FK fields.
			IPredicateExpression selectFilter = new PredicateExpression();
			// filter on FK(s) in table(s): DictionaryEntity
			if(dictionaryInstance != null)
			{
				// dictionaryInstance must be a DictionaryEntity, or the cast throws. Its Id is
				// read at this point, when the filter is built.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ItemFieldIndex.DictionaryId], ComparisonOperator.Equal, ((DictionaryEntity)dictionaryInstance).Id)); 
			}
			// filter on FK(s) in table(s): ItemEntity
			if(itemInstance != null)
			{
				// itemInstance must be an ItemEntity. Its Id is matched against FatherId, so the
				// result holds the direct children of that item, not the item itself.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ItemFieldIndex.FatherId], ComparisonOperator.Equal, ((ItemEntity)itemInstance).Id)); 
			}

			// The predicates above are joined with AND. With no parents given, the filter is empty
			// and excludes nothing.
			return selectFilter;
		}
	}
}
