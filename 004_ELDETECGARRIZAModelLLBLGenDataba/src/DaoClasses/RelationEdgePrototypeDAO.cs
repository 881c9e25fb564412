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
	/// <summary>Data-access class for the persistence of RelationEdgePrototypeEntity instances.</summary>
	public class RelationEdgePrototypeDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public RelationEdgePrototypeDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "RelationEdgePrototypeEntity", new RelationEdgePrototypeEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">Dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">Type of inheritance this hierarchy uses.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">EntityFactory to use. This is one of the new*Factory() methods of the EntityFactory class.</param>
		internal RelationEdgePrototypeDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>Retrieves in the calling RelationEdgePrototypeCollection object which has to be filled with the entities of type RelationEdgePrototypeEntity, using a relation of type 'n' (RelationEdgePrototypeEntity.RelationPrototypeId - RelationPrototypeEntity.Id)</summary>
		/// <param name="containingTransaction">The Transaction object, used for retrieving in the context of a transaction. Can be null (Nothing in VB.NET) if the call isn't using a transaction.</param>
		/// <param name="collectionToFill">RelationEdgePrototypeCollection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="entityFactoryToUse">The factory class which should be used to make a new element entity for the elements to insert into collectionToFill.</param>
		/// <param name="filter">Extra filter to limit the resultset. Can be null, in which case the filter is omitted.</param>
		/// <param name="relationPrototypeInstance">RelationPrototype object to use as a filter in the query</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity relationPrototypeInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the instance, so it also applies to later calls on this DAO
			// that do not set one.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RelationEdgePrototypeEntity);
			// When relationPrototypeInstance is null the predicate is empty, so all prototypes are
			// candidates.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(relationPrototypeInstance, fieldsInResultset);
			if(filter!=null)
			{
				// The caller's filter is ANDed, so it can only narrow the prototypes that belong
				// to the given RelationPrototype.
				selectFilter.AddWithAnd(filter);
			}
			// Only the RelationEdgePrototype table is queried; there are no joins or prefetch
			// path, and paging is left to the base class.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary>Retrieves in the calling 'RelationEdgePrototypeCollection' object with matching filter (Predicate Expression) and Predicate Expressions which will be used for paging purposes primarily</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="selectFilter">The extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>List of requested data based on the parameters</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This passes straight to the base class and adds no RelationPrototype filter.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Deletes entities from the persistent storage using a predicate expression.</summary>
		/// <param name="containingTransaction">The transaction object to use for the action.</param>
		/// <param name="relationPrototypeInstance">RelationPrototype to use as a filter in the query</param>
		/// <returns>The number of deleted entities.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity relationPrototypeInstance)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RelationEdgePrototypeEntity);
			// With a null relationPrototypeInstance the filter is empty, so the delete applies to
			// every RelationEdgePrototype row.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(relationPrototypeInstance, fieldsInResultset);
			// The count returned by the base DeleteMulti is passed on unchanged.
			return DeleteMulti(containingTransaction, selectFilter);
		}

		/// <summary>Updates the values of all entities matching the filter, in one action.</summary>
		/// <param name="entityWithNewValues">Entity with the new values</param>
		/// <param name="containingTransaction">The transaction object to use for the action.</param>
		/// <param name="relationPrototypeInstance">RelationPrototype to use as a filter in the query</param>
		/// <returns>Affected Rows</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity relationPrototypeInstance)
		{
			IEntityFields fieldsInResultset = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RelationEdgePrototypeEntity);
			// With a null relationPrototypeInstance the filter is empty, so every
			// RelationEdgePrototype row gets the new values.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(relationPrototypeInstance, fieldsInResultset);
			// Only the changed fields of entityWithNewValues are written, to every row whose
			// RelationPrototypeId matches.
			return UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}

		/// <summary>Determines the connection to use from the transaction object. If the object is not null, it will yield the transaction.Connection, otherwise transaction.StorageProviderInstance.Connection</summary>
		/// <param name="transactionToUse">The transaction used</param>
		/// <returns>IDbConnection instance</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection choice is delegated to DbUtils, the same as in the other DAOs.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		/// <summary>Constructs a ADO.NET dbDataAdapter object, completely configured and ready to use.</summary>
		/// <returns>A ADO.NET dbDataAdapter object ready to use with the used datasource type.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from DbUtils, so it matches the SQL Server provider used by the
			// dynamic query engine.
			return DbUtils.CreateDataAdapter();
		}

		#region Included code

		#endregion
		/// <summary>Creates a filter using the foreign key values and the specified relation and field to return.</summary>
		/// <param name="relationPrototypeInstance">Supplied related entity</param>
		/// <param name="fieldsToReturn">The fields of the entity to return</param>
		/// <returns>An empty PredicateExpression instance if relationPrototypeInstance is null, otherwise a filled instance</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity relationPrototypeInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression filter = new PredicateExpression();
			if(relationPrototypeInstance!=null)
			{
				// The parent is cast to RelationPrototypeEntity, so any other entity type throws;
				// its Id is compared with RelationPrototypeId.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)RelationEdgePrototypeFieldIndex.RelationPrototypeId], ComparisonOperator.Equal, ((RelationPrototypeEntity)relationPrototypeInstance).Id));
			}

			// Callers rely on an empty expression meaning "no restriction", not "no rows".
			return filter;
		}

	}
}
