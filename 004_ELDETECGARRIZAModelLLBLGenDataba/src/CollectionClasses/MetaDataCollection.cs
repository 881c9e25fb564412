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
	/// <summary>Collection class for storing MetaDataEntity</summary>
	[Serializable]
	public class MetaDataCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity> 
	{
		/// <summary>CTor</summary>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public MetaDataCollection() : base((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataEntityFactory())
		{}

		/// <summary>CTor</summary>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public MetaDataCollection(System.Collections.Generic.IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity> initialContents) : base((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataEntityFactory())
		{
			this.AddRange((System.Collections.Generic.IEnumerable<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity>)initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use to create a new, empty entity inside the OnGetNewEntity() call</param>
		/// <remarks>Using this constructor will create an empty collection without any rows in it.</remarks>
		public MetaDataCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{}

		/// <summary> Gets a multi-filtered set of MetaDataEntity objects. The set targeted will equal all metaData objects related to the passed in metaDocument instance through the 1:N relation. (no filter)</summary>
		/// <param name="metaDocumentInstance">Related metaDocument instance for which the metaData objects have to be gotten</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance)
		{
			// This fetch is unpaged, using the collection's limit and sort.
			return this.GetMultiManyToManyUsingMetaDocuments(metaDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}


		/// <summary> Gets a multi-filtered set of MetaDataEntity objects. The set targeted will equal all metaData objects related to the passed in metaDocument instance through the 1:N relation. (no filter)</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="metaDocumentInstance">Related metaDocument instance for which the metaData objects have to be gotten</param>
		/// <param name="sortClauses">Specification of the sort order of the requested collection.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// The caller's limit and sort apply. Paging is disabled by passing 0, 0.
			return this.GetMultiManyToManyUsingMetaDocuments(metaDocumentInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}


		/// <summary> Gets a multi-filtered set of MetaDataEntity objects. The set targeted will equal all metaData objects related to the passed in metaDocument instance through the 1:N relation. (no filter)</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="metaDocumentInstance">Related metaDocument instance for which the metaData objects have to be gotten</param>
		/// <param name="sortClauses">IMPORTANT: this version of GetMulti is meant especially for paging. However, without a sort the paging will not work. Specification of the sort order of the requested collection. </param>
		/// <param name="pageNumber">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageNumber the filter will return only a portion of the resultset, namely the page with page number 'pageNumber'.</param>
		/// <param name="pageSize">IMPORTANT: this version of GetMulti is meant especially for paging. By specifing the pageSize the filter will return only a portion of the resultset, the size of the page which is pageSize.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public virtual bool GetMultiManyToManyUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// By default the collection is emptied first, so it holds only the MetaData of the
			// given document. Setting SuppressClearInGetMulti makes this fetch append instead.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			MetaDataDAO dao = DAOFactory.CreateMetaDataDAO();
			// There is no extra filter. Every MetaData row linked to metaDocumentInstance is
			// fetched, up to maxNumberOfItemsToReturn, in this collection's Transaction.
			return dao.GetMultiUsingMetaDocuments(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, metaDocumentInstance, pageNumber, pageSize);
		}
		

		/// <summary> Gets a multi-filtered set of MetaDataEntity objects. The set targeted will equal all metaData objects related to the passed in metaDocument instance through the 1:N relation. (no filter)</summary>
		/// <param name="metaDocumentInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="prefetchPathToUse">The PrefetchPath which contains the elements to prefetch and the paths to follow to satisfy multi-step prefetches.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// This uses the collection's defaults plus the prefetch path for related entities.
			return this.GetMultiManyToManyUsingMetaDocuments(metaDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}


		/// <summary> Gets a multi-filtered set of MetaDataEntity objects. The set targeted will equal all metaData objects related to the passed in metaDocument instance through the 1:N relation. (no filter)</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="metaDocumentInstance">Related entity instance to satisfy the filter requirement </param>
		/// <param name="sortClauses">Specification of the sort order of the requested collection.</param>
		/// <param name="prefetchPathToUse">The PrefetchPath which contains the elements to prefetch and the paths to follow to satisfy multi-step prefetches.</param>
		/// <returns>True if the load succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDocuments(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// This clears on the same rule as the paged overload.
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			MetaDataDAO dao = DAOFactory.CreateMetaDataDAO();
			// Prefetching and paging are exclusive here. This path takes no pageNumber or
			// pageSize.
			return dao.GetMultiUsingMetaDocuments(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, metaDocumentInstance, prefetchPathToUse);
		}
		#region GetMultiAsDataTable methods
		/// <summary>Retrieves in a single action all entity rows required to fill this (typed) collection, projected onto DataTable fields /tuples. This method allows for way smaller resultsets than a regular ResultsetFields projection.</summary>
		/// <param name="selectFilter">The select filter to use.</param>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param> 
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting.</param> 
		/// <remarks>Runs a query directly on a data source. Any previous content in the datatable is removed / cleared.</remarks>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// No relations and no paging are used, so selectFilter may use only MetaData fields.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in a single action all entity rows required to fill this (typed) collection, projected onto DataTable fields /tuples. This method allows for way smaller resultsets than a regular ResultsetFields projection.</summary>
		/// <param name="selectFilter">The select filter to use.</param>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param> 
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting.</param> 
		/// <param name="relations">The set of IRelation objects which represent all relations necessary to match the related entity/entities in the selectFilter.</param>
		/// <remarks>Runs a query directly on a data source. Any previous content in the datatable is removed / cleared.</remarks>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Relations are needed when selectFilter refers to fields of related entities.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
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
			// The result is a fresh DataTable that is independent of any collection instance and
			// its Transaction.
			MetaDataDAO dao = DAOFactory.CreateMetaDataDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		#endregion

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param> 
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(MetaDataFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply )
		{
			// Without any filter, this aggregates over all MetaData rows.
			return this.GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(MetaDataFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// The expression is evaluated per row before the aggregate is applied.
			return this.GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate function.</summary>
		/// <param name="aggregateToApply">The aggregate function to apply.</param>
		/// <param name="expressionToExecute">The expression to execute.</param>
		/// <param name="fieldIndex">The field on which the aggregate function has to be completed.</param>
		/// <param name="filter">A predicate expression which should be used as a filter (where clause).</param>
		/// <returns>The scalar aggregate value as object.</returns>
		/// <remarks>Runs a query directly on a data source.</remarks>
		public object GetScalar(MetaDataFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// A null filter means every row counts.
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
		public object GetScalar(MetaDataFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// This uses no relations, so the filter and grouping are limited to MetaData fields.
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
		public virtual object GetScalar(MetaDataFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// A single projected field yields the single scalar result.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// The caller's expression overrides a preset one only when it is non-null. Otherwise
			// the field's own expression stays.
			if (fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Passing AggregateFunction.None keeps any aggregate already set on the field. Any
			// other value replaces it.
			if(fields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			MetaDataDAO dao = DAOFactory.CreateMetaDataDAO();
			// The result may be DBNull for empty input with some aggregates, so callers should
			// convert with care.
			return dao.GetScalar(fields, Transaction, filter, relations, groupByClause);
		}


		/// <summary>Creates a DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class uses this DAO for its own persistence work, so the type must match
			// MetaDataEntity.
			return DAOFactory.CreateMetaDataDAO();
		}
		
		/// <summary>
		/// Creates the transaction on which this collection will operate.
		/// </summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name of the transaction.</param>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The transaction uses the project's Transaction type with the given isolation level
			// and name.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Public indexer property</summary>
		/// <param name="name">The name to find in the collection</param>
		/// <returns>the entity of type MetaDataEntity or null if not found in the collection</returns>
		/// <remarks>uses the property name to find the object</remarks>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity this[string name]
		{
			get
			{
				// The lookup searches only what is already loaded. It never queries the database
				// and takes linear time in the collection size.
				foreach(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity relatedEntity in this)
				{
					// Null slots in the collection are skipped instead of matched.
					if(relatedEntity != null)
					{
						// The comparison is ordinal and ignores case, so "Title" and "TITLE" find
						// the same entity. When several entities differ only by case, the first in
						// collection order wins.
						if(string.Compare(relatedEntity.Name, name, StringComparison.OrdinalIgnoreCase)==0)
						{
							return relatedEntity;
						}
					}
				}
				// A null return means no loaded entity has that name. A null name matches only
				// entities whose Name is also null.
				return null;
			}
		}

		/// <summary>Finds the MetaData with the given ID</summary>
		/// <param name="id">the desired ID of the MetaData</param>
		/// <returns>the entity of type MetaDataEntity or null if not found in the collection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity FindByID(long id)
		{
			// This scans only loaded entities, in collection order, and returns the first whose Id
			// equals id.
			foreach(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataEntity entity in this.Items)
			{
				if(entity.Id == id)
					return entity;
			}
			// A null return means the ID is not among the loaded entities. It does not mean the
			// row is absent from the database.
			return null;
		}

	}
}
