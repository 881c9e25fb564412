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
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class for the MetaDataInMetaDocumentEntity. It will perform database oriented actions for a entity of type 'MetaDataInMetaDocumentEntity'.<br/><br/>
	/// </summary>
	public class MetaDataInMetaDocumentDAO : DaoBase
	{
		/// <summary>
		/// CTor. This will create this DAO object using the InheritanceInfoProviderSingleton instance as an inheritance info provider, will
		/// create a MsSqlDQE instance as DQE to use and will use the default entityFactory for this DAO.
		/// </summary>
		public MetaDataInMetaDocumentDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "MetaDataInMetaDocumentEntity", new MetaDataInMetaDocumentEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">The DQE to use.</param>
		/// <param name="typeOfInheritance">The type of the inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal MetaDataInMetaDocumentDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>
		/// Will retrieve all rows in this entity table, using the specified factory. Only the filter information (if not empty), relations, paging and max nr of items is used. 
		/// To retrieve all rows in the table without any limitation, pass in 0 for maxNumberOfItemsToReturn and an empty PredicateExpression for filter
		/// </summary>
		/// <param name="containingTransaction">The transaction the retrieval has to take place in.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return given the filter/limitations specified. 
		/// This can be used to retrieve the max number of items to return with a fetch e.g. TOP x in MsSql. 0 is no limitation.</param>
		/// <param name="sortClauses">Expression which is used to sort the returned elements.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use while building an entity from the persistent storage.</param>
		/// <param name="filter">PredicateExpression which should be used. Is AND'ed to a filter where the foreign keys passed are used in the MetaDataInstance and MetaDocumentInstance parameters.</param>
		/// <param name="metaDataInstance">instance of an Entity object of type 'MetaData'. If not specified, pass null or empty instance otherwise the foreign keys defined by this entity are used as filter</param>
		/// <param name="metaDocumentInstance">instance of an Entity object of type 'MetaDocument'. If not specified, pass null or empty instance otherwise the foreign keys defined by this entity are used as filter</param>
		/// <param name="pageNumber">The number of the 'page' which has to be returned with this fetch query.</param>
		/// <param name="pageSize">The pagesize used for the paging feature for this fetch query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity metaDataInstance, IEntity metaDocumentInstance, int pageNumber, int pageSize)
		{
			// The factory is set on the DAO before the fetch, so entities built by this call come
			// from the given factory. The setting stays on the instance and also applies to later
			// calls on the same DAO.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataInMetaDocumentEntity);
			// The foreign-key filter is always built first, and the caller's filter is added after
			// it with AND. Passing null for both instances and for filter leaves the predicate
			// empty and returns every row, within maxNumberOfItemsToReturn and paging.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fieldsToReturn);
			// A null filter is skipped rather than added, so callers may pass null when they need
			// only the foreign-key restriction.
			if(filter!=null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// The three nulls pass no relations, prefetch path or exclusions. The filter therefore
			// runs against the link table alone with no joins.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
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
			// The caller's filter is used as given, without any foreign-key predicate added.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		/// <summary>Deletes entities from the persistent storage using a filter created with the foreign keys passed</summary>
		/// <param name="containingTransaction">The transaction the delete action has to take place in.</param>
		/// <returns>Amount of deleted rows</returns>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation</param>
		/// <param name="metaDocumentInstance">Instance of the EntityObject of type 'MetaDocument' to use in the filter creation</param>
		public int DeleteMulti(ITransaction containingTransaction, IEntity metaDataInstance, IEntity metaDocumentInstance)
		{
			// With both instances null the filter is empty and the delete covers every row of the
			// link table. A caller wanting a scoped delete must pass at least one instance.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataInMetaDocumentEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fieldsToReturn);
			// The return value is the number of rows the database reports deleted. It is 0 when no
			// link matches.
			return base.DeleteMulti(containingTransaction, selectFilter);
		}
		
		/// <summary>Updates entities in a persistent storage directly using the values in the entity which holds the new values. The filter is build 
		/// out of the values passed. If no filter is specified all entities of this type are affected. </summary>
		/// <param name="entityWithNewValues">Entity with new values to update with</param>
		/// <param name="containingTransaction">Transaction object to use</param>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation</param>
		/// <param name="metaDocumentInstance">Instance of the EntityObject of type 'MetaDocument' to use in the filter creation</param>
		/// <returns>amount of rows affected by this query</returns>
	    public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity metaDataInstance, IEntity metaDocumentInstance)
		{
			// As with DeleteMulti, two null instances give an empty filter, so every row of the
			// link table is updated with the changed values of entityWithNewValues.
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataInMetaDocumentEntity);
			IPredicateExpression filter = CreateFilterUsingForeignKeys(metaDataInstance, metaDocumentInstance, fields);
			// Only fields changed on entityWithNewValues are written, applied to all rows matching
			// the filter in a single statement.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}

		/// <summary>Determines which connection to use.</summary>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <returns>The connection to use</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection is taken from the transaction when one is passed, so the work takes
			// part in that transaction.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates the DataAdapter instance.</summary>
		/// <returns>A DataAdapter.</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper used by every DAO in this layer.
			return DbUtils.CreateDataAdapter();
		}
		#region Included Code

		/// <summary>
		/// Creates the filter using foreign keys.
		/// </summary>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation.</param>
		/// <param name="metaDocumentInstance">Instance of the EntityObject of type 'MetaDocument' to use in the filter creation.</param>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <returns>a new predicate expression</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity metaDataInstance, IEntity metaDocumentInstance, IEntityFields fieldsToReturn)
		{
			// A fresh expression is returned on each call, so callers may add to it with AND
			// without affecting other queries.
			IPredicateExpression selectFilter = new PredicateExpression();
			// A null instance adds no predicate, which drops that side from the filter. It does
			// not mean a match on a null key.
			if(metaDataInstance!=null)
			{
				// Field index 0 of the link entity is compared with the MetaData Id. Index 0 must
				// stay the MetaData foreign key; reordering the fields would point this filter at
				// another column. Passing any entity that is not a MetaDataEntity throws
				// InvalidCastException.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[0], ComparisonOperator.Equal, ((MetaDataEntity)metaDataInstance).Id));
			}
			if(metaDocumentInstance!=null)
			{
				// Field index 1 is compared with the MetaDocument Id. Both present predicates are
				// joined by AND, so passing both instances selects the single pair's link rows. A
				// non-MetaDocumentEntity argument throws InvalidCastException.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, ((MetaDocumentEntity)metaDocumentInstance).Id));
			}
			// The result may be empty when both instances are null. Callers treat an empty
			// predicate as no restriction at all.
			return selectFilter;
		}
		#endregion	

	}
}
