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
	/// General DAO class for the MetaDataItemEntity. It will perform database oriented actions for a entity of type 'MetaDataItemEntity'.<br/><br/>
	/// </summary>
	public class MetaDataItemDAO : DaoBase
	{
		/// <summary>
		/// CTor. This will create this DAO object using the InheritanceInfoProviderSingleton instance as an inheritance info provider, will
		/// create a MsSqlDQE instance as DQE to use and will use the default entityFactory for this DAO.
		/// </summary>
		public MetaDataItemDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "MetaDataItemEntity", new MetaDataItemEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">The DQE to use.</param>
		/// <param name="typeOfInheritance">The type of the inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal MetaDataItemDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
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
		/// <param name="filter">PredicateExpression which should be used. Is AND'ed to a filter where the foreign keys passed are used in the MetaDataInstance parameter.</param>
		/// <param name="metaDataInstance">instance of an Entity object of type 'MetaData'. If not specified, pass null or empty instance otherwise the foreign keys defined by this entity are used as filter</param>
		/// <param name="pageNumber">The number of the 'page' which has to be returned with this fetch query.</param>
		/// <param name="pageSize">The pagesize used for the paging feature for this fetch query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity metaDataInstance, int pageNumber, int pageSize)
		{
			// The factory given here stays set on this DAO instance after the call returns.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataItemEntity);
			// The MetaData foreign-key predicate is built first. The caller's filter is added
			// after it with AND, so the caller cannot widen the result beyond the given MetaData.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(metaDataInstance, fieldsToReturn);
			// A null filter is ignored. With metaDataInstance also null, every item row is
			// returned, within the row limit and paging.
			if(filter!=null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// No relations or prefetch path are passed, so the query reads the item table alone.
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
			// The caller's filter and relations are used unchanged. No foreign-key predicate is
			// added here.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		/// <summary>Deletes entities from the persistent storage using a filter created with the foreign keys passed</summary>
		/// <param name="containingTransaction">The transaction the delete action has to take place in.</param>
		/// <returns>Amount of deleted rows</returns>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation</param>
		public int DeleteMulti(ITransaction containingTransaction, IEntity metaDataInstance)
		{
			// A null metaDataInstance yields an empty filter, and the delete then removes every
			// item row in the table.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataItemEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(metaDataInstance, fieldsToReturn);
			// Returns the number of rows deleted, which is 0 when the MetaData has no items.
			return base.DeleteMulti(containingTransaction, selectFilter);
		}
		
		/// <summary>Updates entities in a persistent storage directly using the values in the entity which holds the new values. The filter is build 
		/// out of the values passed. If no filter is specified all entities of this type are affected. </summary>
		/// <param name="entityWithNewValues">Entity with new values to update with</param>
		/// <param name="containingTransaction">Transaction object to use</param>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation</param>
		/// <returns>amount of rows affected by this query</returns>
	    public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity metaDataInstance)
		{
			// A null metaDataInstance makes this update apply to every item row.
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDataItemEntity);
			IPredicateExpression filter = CreateFilterUsingForeignKeys(metaDataInstance, fields);
			// Only the changed fields of entityWithNewValues are written, in one statement over
			// all matching rows.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}

		/// <summary>Determines which connection to use.</summary>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <returns>The connection to use</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection comes from the passed transaction when one is given.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates the DataAdapter instance.</summary>
		/// <returns>A DataAdapter.</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// Uses the same shared adapter factory as the other DAOs.
			return DbUtils.CreateDataAdapter();
		}
		#region Included Code

		/// <summary>
		/// Creates the filter using foreign keys.
		/// </summary>
		/// <param name="metaDataInstance">Instance of the EntityObject of type 'MetaData' to use in the filter creation.</param>
		/// <param name="fieldsToReturn">The fields to return.</param>
		/// <returns>a new predicate expression</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity metaDataInstance, IEntityFields fieldsToReturn)
		{
			// A new expression is built per call, so the caller's additions stay local to that
			// query.
			IPredicateExpression selectFilter = new PredicateExpression();
			// A null instance leaves the filter empty, meaning no restriction rather than a match
			// on a null key.
			if(metaDataInstance!=null)
			{
				// Here the foreign key is the field at index 1 of the item entity, unlike the link
				// table, where it is index 0. Any non-MetaDataEntity argument throws
				// InvalidCastException at the cast.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, ((MetaDataEntity)metaDataInstance).Id));
			}
			// An empty result is possible and is treated downstream as selecting all rows.
			return selectFilter;
		}
		#endregion	

	}
}
