using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

using SD.LLBLGen.Pro.DQE.SqlServer;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the Entity AssignedDefinedFieldPrototypeEntity</summary>
	public class AssignedDefinedFieldPrototypeDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public AssignedDefinedFieldPrototypeDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "AssignedDefinedFieldPrototypeEntity", new AssignedDefinedFieldPrototypeEntityFactory()) { }
	
		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">BD construct for detecting hierarchies of entities.</param>
		/// <param name ="dqeToUse">The DQE to use.</param>
		/// <param name ="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The EntityFactory to use.</param>	
		internal AssignedDefinedFieldPrototypeDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory) {	}


		/// <summary>Retrieves in the calling AssignedDefinedFieldPrototypeCollection all EntityCollectionBase entities, which have  a relation of type 1:n, in a parameterized way.</summary> 
		/// <remarks>This method is provided for code generation</remarks>
		/// <param name="containingTransaction">A transaction which is currently active and in which the actions have to be executed.</param> 
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort specifications, which determine the sort order of the elements in the recordset retrieved. Pass null if no sort order is required.</param>
		/// <param name="entityFactoryToUse">The factory to use to create new entity instances which are used to populate the collection.</param>
		/// <param name="filter">The expression to filter the entities to retrieve. The expression is used in the WHERE ( ... ) part of the query.</param>
		/// <param name="pageNumber">Page number of the dataset to load (only used in paged queries)</param> 
		/// <param name="pageSize">Page size of the dataset to load (only used in paged queries)</param> 
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity definedFieldPrototypeInstance, int pageNumber, int pageSize)
		{
			// The factory is set on the DAO before the fetch so rows become the entity type the
			// caller's collection expects.
			base.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AssignedDefinedFieldPrototypeEntity);
			// With a null instance the filter stays empty and the fetch covers every row, limited
			// only by the extra filter.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			if(filter != null)
			{
				// The extra filter is AND-ed, so it can only narrow the foreign key match, never
				// widen it.
				selectFilter.AddWithAnd(filter);
			}
			return base.PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary> Performs the real work for returning a typed List as a datatable.</summary>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize) 
		{
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		 
		
		/// <summary>Deletes a set of entities from the persistent storage. How the entities to delete are selected is defined by the other params. The entities which are deleted are passed in to the method using a typed list. All entities are deleted in one round trip to the persistent storage. This method will delete all entities in the passed in container which satisfy the filter given. No additional logic to test constraints is done, so typically you should always construct a filterObject which contains a filter to the entities of which the PK values are held in the container.</summary>
		/// <param name="containingTransaction">A transaction which is currently active and in which the actions have to be executed.</param> 
		/// <remarks>The delete action is performed on all entity objects in the persistent storage for which the filter holds. So if the typed list passed in holds 4 entity objects, this doesn't mean 4 entity objects will be deleted, but the entity objects which are in the set defined by the filter supplied. If the filter is false, no entities are deleted, if the filter is left empty, all entities are deleted.</remarks>
		/// <returns>the amount of deleted entities</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity definedFieldPrototypeInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AssignedDefinedFieldPrototypeEntity);
			// A null instance yields an empty filter, and an empty filter deletes every row of the
			// table.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			return base.DeleteMulti(containingTransaction, selectFilter);
		}


		/// <summary>Updates in the persistent storage a set of entities. How the entities to update are selected is defined by the other params. The new field values of the entities to update are contained in the entity passed in, with fields marked as changed. Only fields which are marked as changed get actually updated. The entity which is passed in is an example entity.All entities are updated in one round trip to the persistent storage. This method will update all entities in the passed in container which satisfy the filter given. No additional logic to test constraints is done, so typically you should always construct a filterObject which contains a filter to the entities of which the PK values are held in the container.</summary>
		/// <param name="entityWithNewValues">Entity with new field values (example entity) to update to, in all entities.</param>
		/// <param name="containingTransaction">A transaction which is currently active and in which the actions have to be executed.</param> 
		/// <remarks>The update is performed on all entity objects in the persistent storage for which the filter holds. So if the typed list passed in holds 4 entity objects, this doesn't mean 4 entity objects in the persistent storage will be updated, but the entity objects which are in the set defined by the filter supplied. If the filter is false, no entities are updated, if the filter is left empty, all entities are updated.</remarks>
		/// <returns>the amount of updated entities</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity definedFieldPrototypeInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AssignedDefinedFieldPrototypeEntity);
			// A null instance yields an empty filter, so every row gets the changed fields of
			// entityWithNewValues.
			IPredicateExpression selectFilter = this.CreateFilterUsingForeignKeys(definedFieldPrototypeInstance, fieldsToReturn);
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}


		/// <summary>Determines which connection to use, the one supplied in the transaction or our own default</summary>
		/// <param name="transactionToUse">The transaction to use.</param> 
		/// <returns>IDbConnection to use.</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse) 
		{
			// Uses the transaction's connection when one is given so the query joins it; otherwise
			// a new connection is used.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>Creates a new DbDataAdapter object and gives it back to the caller</summary>
		/// <returns>new DbDataAdapter object of the proper type.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
		

		/// <summary>Creates the filter for passed in property values. The resulting predicate expression can be used with a collection class, if it represents the completely filled 1:N relation.</summary>
		/// <param name="fieldsToReturn">fields to return for the query, used to determine the correct alias to reference in the filter.</param>
		/// <returns>filled PredicateExpression</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity definedFieldPrototypeInstance, IEntityFields fieldsToReturn)
		{
			// An empty predicate expression adds no WHERE condition, which is why a null instance
			// matches all rows.
			IPredicateExpression toReturn = new PredicateExpression();
			if(definedFieldPrototypeInstance != null)
			{
				// The instance is cast to DefinedFieldPrototypeEntity, so passing any other entity
				// type throws an InvalidCastException.
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId], ComparisonOperator.Equal, ((DefinedFieldPrototypeEntity)definedFieldPrototypeInstance).Id));
			}
			return toReturn;
		}

	}
}
