///////////////////////////////////////////////////////////////
// This is generated code. 
///////////////////////////////////////////////////////////////
// Code and text that is not located within a designated editor region will be removed / overwritten.
///////////////////////////////////////////////////////////////

using System;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses.INTERNAL;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing ItemEntity</summary>
	[Serializable]
	public class ItemCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntity> 
	{
		/// <summary>CTor</summary>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public ItemCollection() : base((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ItemEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public ItemCollection(System.Collections.Generic.IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntity> initialContents) : base((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ItemEntityFactory())
		{
			// The list is added as given. No check is made for duplicates or null entries.
			this.AddRange((System.Collections.Generic.IEnumerable<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntity>)initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use to create a new, empty entity inside the OnGetNewEntity() call</param>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public ItemCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ItemCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		
		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all item objects related to the passed in dictionary instance via the relation 'Dictionary_[M:1]_Item_[M:N]'.</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">The master side entity instance to which matching child entities should be related. If not specified, referential integrity is not enabled for the entities fetched inside this method.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance)
		{
			// Passing pageNumber 0 and pageSize 0 asks for no paging, so every matching row up to
			// MaxNumberOfItemsToReturn is loaded, in the order of the collection's current
			// SortClauses.
			return this.GetMultiManyToOne(dictionaryInstance, itemInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}
		
		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all item objects related to the passed in dictionary instance via the relation 'Dictionary_[M:1]_Item_[M:N]'.</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">The master side entity instance to which matching child entities should be related. If not specified, referential integrity is not enabled for the entities fetched inside this method.</param>
		/// <param name="filter">Extra filter to limit the resultset. Concatenated using AND. Can be null.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The same unpaged fetch as the two-instance overload, narrowed further by the filter,
			// which is ANDed with the relation filter.
			return this.GetMultiManyToOne(dictionaryInstance, itemInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}


		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all item objects related to the passed in dictionary instance via the relation 'Dictionary_[M:1]_Item_[M:N]'.</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">The master side entity instance to which matching child entities should be related. If not specified, referential integrity is not enabled for the entities fetched inside this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the requested collection.</param> 
		/// <param name="filter">Extra filter to limit the resultset. Concatenated using AND. Can be null.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The caller's limit and sort replace the collection's defaults. Paging stays off.
			return this.GetMultiManyToOne(dictionaryInstance, itemInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}


		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all item objects related to the passed in dictionary instance via the relation 'Dictionary_[M:1]_Item_[M:N]'. Using a persistent paged fetch approach, using a pageSize and pageNumber parameter. This can be useful for data-binding purposes.</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">The master side entity instance to which matching child entities should be related. If not specified, referential integrity is not enabled for the entities fetched inside this method.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IMPORTANT: this version of GetMulti is meant especially for paging. However, without a sort the paging will not work. Specification of the sort order of the requested collection. </param>
		/// <param name="filter">Extra filter to limit the resultset. Concatenated using AND. Can be null.</param>
		/// <param name="pageNumber">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageNumber the filter will return only a portion of the resultset, namely the page with page number 'pageNumber'.</param>
		/// <param name="pageSize">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageSize the filter will return only a portion of the resultset, the size of the page which is pageSize.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// A filter on the relation is built only when at least one of the two related
			// instances is given. With both null, the call becomes a plain fetch that uses only
			// the extra filter.
			bool useSelectFilter = false;
			useSelectFilter |= (dictionaryInstance != null);
			useSelectFilter |= (itemInstance != null);
			if (!useSelectFilter)
			{
				// Without a related instance there is no relation to join on, so the relations
				// argument is null and only the caller's filter, limit, sort and paging apply.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Setting SuppressClearInGetMulti lets this fetch append to entities already in
				// the collection instead of replacing them.
				if (!SuppressClearInGetMulti)
				{
					this.Clear();
				}

				// The DAO builds the relation filter from whichever of dictionaryInstance and
				// itemInstance is non-null and ANDs in the caller's filter. Results are added to
				// this collection through EntityFactoryToUse inside the collection's current
				// Transaction.
				ItemDAO dao = DAOFactory.CreateItemDAO();
				return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, dictionaryInstance, itemInstance, pageNumber, pageSize);}
		}
		
	
		/// <summary>Deletes all entity objects from the database which are associated with the passed in Dictionary instance through the pre-defined relation 'Dictionary_[M:1]_Item_[M:N]'</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">An instance of Item which posseses the pre-defined relation.</param>
		/// <returns>The number of Item objects deleted.</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance)
		{	
			// This deletes the matching rows directly in the database within the collection's
			// Transaction. Entities already loaded in memory are neither removed nor marked
			// deleted.
			ItemDAO dao = DAOFactory.CreateItemDAO();
			// The count returned is the number of rows the database reports as deleted. It is 0
			// when nothing matches.
			return	dao.DeleteMulti(Transaction, dictionaryInstance, itemInstance);
		}
		
		/// <summary>Updates all entity objects from the database which are associated with the passed in entity object, based on the specified filter. Useful for example in situations where entities have to be moved to another parent when the FK in the database allows the parent to change after the child is saved.</summary>
		/// <param name="entityWithNewValues">The entity to update the entities with. This entity must be dirty so it will actually be updated.</param>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="itemInstance">An instance of Item which is bound with pre-defined relation.</param>
		/// <returns>the number of Item objects updated</returns>
		public int UpdateMultiManyToOne(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.ItemEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity itemInstance)
		{	
			// Only fields changed on entityWithNewValues are written. If that entity has no
			// changed fields, there is nothing to set.
			ItemDAO dao = DAOFactory.CreateItemDAO();
			// Each row related to the given instances gets the same new values, so this suits bulk
			// changes such as re-pointing a foreign key. It does not suit per-row values.
			return dao.UpdateMulti(entityWithNewValues, Transaction, dictionaryInstance, itemInstance);
		}

		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all Item objects related to the passed in Dictionary instance through the relation Dictionary_[1:1] -> ContainsDictionaries [M:1] -> Item [1:N] (no resultset filter applied).</summary>
		/// <param name="dictionaryInstance">Related Dictionary instance for which the related Items have to be retrieved</param>
		public bool GetMultiManyToManyUsingDictionaryCollectionViaItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance)
		{
			// This uses the collection's own limit and sort, with no paging.
			return this.GetMultiManyToManyUsingDictionaryCollectionViaItem(dictionaryInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}


		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all Item objects related to the passed in Dictionary instance through the relation Dictionary_[1:1] -> ContainsDictionaries [M:1] -> Item [1:N] (no resultset filter applied).</summary>
		/// <param name="dictionaryInstance">Related Dictionary instance for which the related Items have to be retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the requested collection.</param> 
		public bool GetMultiManyToManyUsingDictionaryCollectionViaItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Paging is off because pageNumber and pageSize are both 0.
			return this.GetMultiManyToManyUsingDictionaryCollectionViaItem(dictionaryInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}


		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all Item objects related to the passed in Dictionary instance through the relation Dictionary_[1:1] -> ContainsDictionaries [M:1] -> Item [1:N] (no resultset filter applied).</summary>
		/// <param name="dictionaryInstance">Related Dictionary instance for which the related Items have to be retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">IMPORTANT: this version of GetMulti is meant especially for paging. However, without a sort the paging will not work. Specification of the sort order of the requested collection. </param>
		/// <param name="pageNumber">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageNumber the filter will return only a portion of the resultset, namely the page with page number 'pageNumber'.</param>
		/// <param name="pageSize">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageSize the filter will return only a portion of the resultset, the size of the page which is pageSize.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public virtual bool GetMultiManyToManyUsingDictionaryCollectionViaItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// By default the previous contents are dropped, so the collection holds only the Items
			// reached through the given Dictionary.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			ItemDAO dao = DAOFactory.CreateItemDAO();
			// The DAO walks Dictionary to ContainsDictionaries to Item. No extra filter can be
			// given here, so every Item reached that way is fetched, up to the limit.
			return dao.GetMultiUsingDictionaryCollectionViaItem(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, dictionaryInstance, pageNumber, pageSize);
		}

		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all Item objects related to the passed in Dictionary instance through the relation Dictionary_[1:1] -> ContainsDictionaries [M:1] -> Item [1:N] (no resultset filter applied).</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="prefetchPathToUse">The PrefetchPath which contains the elements to prefetch and the paths to follow to satisfy multi-step prefetches.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingDictionaryCollectionViaItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// This keeps the collection's limit and sort and adds the prefetch path, so related
			// entities are loaded in the same call.
			return this.GetMultiManyToManyUsingDictionaryCollectionViaItem(dictionaryInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}


		/// <summary>Gets a multi-filtered set of ItemEntity objects. The set targeted will equal all Item objects related to the passed in Dictionary instance through the relation Dictionary_[1:1] -> ContainsDictionaries [M:1] -> Item [1:N] (no resultset filter applied).</summary>
		/// <param name="dictionaryInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the requested collection.</param> 
		/// <param name="prefetchPathToUse">The PrefetchPath which contains the elements to prefetch and the paths to follow to satisfy multi-step prefetches.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingDictionaryCollectionViaItem(SD.LLBLGen.Pro.ORMSupportClasses.IEntity dictionaryInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// The clear rule is the same as in the paged overload. Set SuppressClearInGetMulti to
			// merge the results into what is already loaded.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			ItemDAO dao = DAOFactory.CreateItemDAO();
			// This overload takes a prefetch path in place of paging, so no page can be chosen
			// while prefetching.
			return dao.GetMultiUsingDictionaryCollectionViaItem(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, dictionaryInstance, prefetchPathToUse);
		}

		#region GetMultiAsDataTable methods
		/// <summary>Retrieves in a single action all entity rows required to fill this (typed) collection, projected onto DataTable fields /tuples. This method allows for way smaller resultsets than a regular ResultsetFields projection.</summary>
		/// <param name="selectFilter">The select filter to use.</param>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param> 
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting.</param> 
		/// <remarks>Runs a query directly on a data source. Any previous content in the datatable is removed / cleared.</remarks>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// No relations and no paging are used here, so selectFilter may refer only to Item's
			// own fields.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in a single action all entity rows required to fill this (typed) collection, projected onto DataTable fields /tuples. This method allows for way smaller resultsets than a regular ResultsetFields projection.</summary>
		/// <param name="selectFilter">The select filter to use.</param>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param> 
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting.</param> 
		/// <param name="relations">The set of IRelation objects which represent all relations necessary to match the related entity/entities in the selectFilter.</param>
		/// <remarks>Runs a query directly on a data source. Any previous content in the datatable is removed / cleared.</remarks>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Pass relations whenever selectFilter uses fields of another entity. Without the
			// joins, the query cannot resolve those fields.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ItemCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary>Retrieves in a single action all entity rows required to fill this (typed) collection, projected onto DataTable fields /tuples. This method allows for way smaller resultsets than a regular ResultsetFields projection.</summary>
		/// <param name="selectFilter">The select filter to use.</param>
		/// <param name="maxNumberOfItemsToReturn">IMPORTANT: this version of GetMultiAsDataTable is meant especially for paging. The maximum number of items to return with this retrieval query.</param> 
		/// <param name="sortClauses">IMPORTANT: this version of GetMultiAsDataTable is meant especially for paging. The order by specifications for the sorting, pass null for no sorting. Always specify a sort when using paging</param> 
		/// <param name="relations">The set of IRelation objects which represent all relations necessary to match the related entity/entities in the selectFilter. </param>
		/// <param name="pageNumber">IMPORTANT: this version of GetMultiAsDataTable is meant especially for paging. By specifing the pageNumber the GetMultiAsDataTable will return only a portion of the resultset, namely the page with page number 'pageNumber'.</param>
		/// <param name="pageSize">IMPORTANT: this version of GetMultiAsDataTable is meant especially for paging. By specifing the pageSize the GetMultiAsDataTable will return only a portion of the resultset, the size of the page which is pageSize.</param>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This static method never touches a collection instance. It returns a new DataTable
			// and runs outside any collection Transaction.
			ItemDAO dao = DAOFactory.CreateItemDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		#endregion

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param> 
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(ItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply )
		{
			// Without an expression, a filter, relations or grouping, this aggregates over every
			// Item row.
			return this.GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(ItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// The expression, when given, is evaluated before the aggregate. For example, a Sum
			// over a computed value.
			return this.GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <param name="filter">A predicate expression which should be used as a filter (where clause).</param>
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(ItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// The filter limits which rows take part in the aggregate. Pass null for all rows.
			return this.GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <param name="filter">A predicate expression which should be used as a filter (where clause).</param> 
		/// <param name="groupByClause">Group By clause.</param> 
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(ItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// This passes null relations, so the filter and group-by may use only Item's own
			// fields.
			return this.GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);

		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <param name="filter">A predicate expression which should be used as a filter (where clause).</param> 
		/// <param name="groupByClause">Group By clause.</param> 
		/// <param name="relations">The set of IRelation objects which represent all relations necessary to match the elements satisfying the filter.</param>
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public virtual object GetScalar(ItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// The query projects exactly one field, so the result is a single scalar value. With a
			// group-by, only one value comes back as the object.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already on the field is replaced only when the caller supplies one.
			// With a null expressionToExecute, the field's own expression is kept.
			if (fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise, a preset aggregate on the field survives when AggregateFunction.None is
			// passed. For example, a field preset to Max stays Max, while passing Count turns it
			// into Count.
			if(fields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			ItemDAO dao = DAOFactory.CreateItemDAO();
			// The result comes back as object. It may be DBNull when no rows match, depending on
			// the aggregate, so callers need to convert it with that in mind.
			return dao.GetScalar(fields, Transaction, filter, relations, groupByClause);
		}


		/// <summary>Creates a DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class relies on this override for its own fetches and saves, so it must
			// return the DAO for this entity type.
			return DAOFactory.CreateItemDAO();
		}
		
		/// <summary>
		/// Creates the transaction on which this collection will operate.
		/// </summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name of the transaction.</param>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions created through the collection use this project's Transaction type with
			// the requested isolation level and name.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
	}
}
