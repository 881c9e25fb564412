using System;
using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// DAO class for the entity ResourcesInTasksEntity. This class issues database specific queries and implements IDao interface to dictate the methods to implement. Use this class to execute queries based on LLBLGen Pro queries (code based), raw queries or based on predicate / sort expression objects. </summary>
	[Serializable]
	public class ResourcesInTasksDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public ResourcesInTasksDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "ResourcesInTasksEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ResourcesInTasksEntityFactory())
		{
		}

		/// <summary>
		/// CTor. Used for unit testing mainly. Create this dao with given inheritance info provider, dynamic query engine to use, the type of inheritance this hierarchy has and entityname and entityfactory to use for this dao. In normal situations, you should specify the other CTor. 
		/// </summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The dqe to use.</param>
		/// <param name="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory to use.</param>
		internal ResourcesInTasksDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary> Retrieves all entities of type 'ResourcesInTasksEntity' using the passed filter and objects. If an object entityInstance is null, they are ignored.</summary>
		/// <param name="containingTransaction">Transaction to use for any database getting taking place.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="entityFactoryToUse">Factory to use when creating the entity object to fill.</param>
		/// <param name="filter">Predicate to use as the filter. Specify null to get an unfiltered resultset. The correct field objects will be extracted from the passed entities.</param>
		/// <param name="resourceInstance">resourceEntity to use to filter the resultset on with 1:n relation 'ResourcesInTasksEntityUsingResourceId'. Pass null to ignore this filter.</param>
		/// <param name="taskInstance">taskEntity to use to filter the resultset on with 1:n relation 'ResourcesInTasksEntityUsingTaskId'. Pass null to ignore this filter.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, 
			IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, 
			IEntityFactory entityFactoryToUse, IPredicateExpression filter, 
			IEntity resourceInstance, IEntity taskInstance, int pageNumber, int pageSize)
		{
			// The factory has to be set before the fetch, since the base class creates every
			// ResourcesInTasks entity with it.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInTasksEntity);
			// The foreign-key predicates come first, and the caller's filter is ANDed after them.
			// Both conditions must hold for a row to be returned.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, taskInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// No relations, prefetch path or context are used. The filter only touches
			// ResourcesInTasks columns, so no joins are needed.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}


		/// <summary> Returns all ResourcesInTasksEntityBase objects which have been fetched as a datatable</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="selectFilter">Predicate to use as the filter. Specify null to get an unfiltered resultset.</param>
		/// <param name="relations">Related entities to get as well.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns> the requested resultset as a datatable</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Returns untyped rows. Relations are needed only when selectFilter uses fields of
			// other entities.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary> Deletes from the persistent storage all ResourcesInTasksEntity objects using the filter specified. If an object entityInstance is null, it's ignored in the filter
		/// so all objects are deleted.</summary>
		/// <param name="containingTransaction">Transaction to use for any database action taking place.</param>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="taskInstance">taskEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingTaskId'. Pass null to not use it for this action.</param>
		/// <returns>Amount of deleted objects</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity resourceInstance, IEntity taskInstance)
		{
			// With both resourceInstance and taskInstance null, the filter is empty and all
			// ResourcesInTasks rows are deleted. Passing one limits the delete to that resource's
			// or that task's links.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInTasksEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, taskInstance, fieldsToReturn);
			return base.DeleteMulti(containingTransaction, selectFilter);
		}

		
		/// <summary> Updates all ResourcesInTasksEntity objects in the persistent storage which match with the predicate specified. objects in the to deleted
		/// set are limited by the new values in the passed entityWithNewValues entity. The new values are enlisted in the objects marked as 'dirty'. </summary>
		/// <param name="entityWithNewValues">Entity which holds the new values for the entities to update</param>
		/// <param name="containingTransaction">Transaction to use for any database actions taking place.</param>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="taskInstance">taskEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingTaskId'. Pass null to not use it for this action.</param>
		/// <returns>Amount of updated objects</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity resourceInstance, IEntity taskInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInTasksEntity);
			// Null inputs widen the update. With both null, it applies to every row in the table.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, taskInstance, fieldsToReturn);
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}


		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Determines the connection to use</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns></returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// A passed transaction supplies its own connection, so this DAO's work takes part in
			// that transaction.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary> Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>ready to use dbdataadapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			return DbUtils.CreateDataAdapter();
		}
		
		/// <summary> Creates a filter using the passed entities' primary or unqiue keys, if they're specified and the relation signifies the parent-child relationship.</summary>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="taskInstance">taskEntity instance to filter on with a 1:n relation of 'ResourcesInTasksEntityUsingTaskId'. Pass null to not use it for this action.</param>
		/// <param name="fieldsToReturn">IEntityFields instance used to construct the filter from. The right EntityType has to be chosen.</param>
		/// <returns>ready to use IPredicateExpression</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity resourceInstance, IEntity taskInstance, IEntityFields fieldsToReturn)
		{
			// Create a new predicate expression object.
			IPredicateExpression bucketToFill = new PredicateExpression();
			// check for what's been passed in. If the entity is null, it's not part of the query. 
			// Always add an AND operator to the filter, we're going to add more stuff to it.
			if(resourceInstance != null)
			{
			    // Predicates are joined with AND, so passing both entities targets one
			    // resource-task link. resourceInstance must be a ResourceEntity, or the cast
			    // throws.
			    bucketToFill.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ResourcesInTasksFieldIndex.ResourceId], ComparisonOperator.Equal, ((ResourceEntity)resourceInstance).Id));
			}
			if(taskInstance != null)
			{
			    // taskInstance must be a TaskEntity. Its Id is matched against the TaskId column.
			    bucketToFill.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ResourcesInTasksFieldIndex.TaskId], ComparisonOperator.Equal, ((TaskEntity)taskInstance).Id));
			}

			// Can be an empty expression when neither entity is given, which means no restriction
			// at all.
			return bucketToFill;
		}
	}
}
