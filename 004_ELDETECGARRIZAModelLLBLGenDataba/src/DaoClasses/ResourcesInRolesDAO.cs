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
	/// DAO class for the entity ResourcesInRolesEntity. This class issues database specific queries and implements IDao interface to dictate the methods to implement. Use this class to execute queries based on LLBLGen Pro queries (code based), raw queries or based on predicate / sort expression objects. </summary>
	[Serializable]
	public class ResourcesInRolesDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public ResourcesInRolesDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "ResourcesInRolesEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ResourcesInRolesEntityFactory())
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
		internal ResourcesInRolesDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary> Retrieves all entities of type 'ResourcesInRolesEntity' using the passed filter and objects. If an object entityInstance is null, they are ignored.</summary>
		/// <param name="containingTransaction">Transaction to use for any database getting taking place.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="entityFactoryToUse">Factory to use when creating the entity object to fill.</param>
		/// <param name="filter">Predicate to use as the filter. Specify null to get an unfiltered resultset. The correct field objects will be extracted from the passed entities.</param>
		/// <param name="resourceInstance">resourceEntity to use to filter the resultset on with 1:n relation 'ResourcesInRolesEntityUsingResourceId'. Pass null to ignore this filter.</param>
		/// <param name="roleInstance">roleEntity to use to filter the resultset on with 1:n relation 'ResourcesInRolesEntityUsingRoleId'. Pass null to ignore this filter.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, 
			IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, 
			IEntityFactory entityFactoryToUse, IPredicateExpression filter, 
			IEntity resourceInstance, IEntity roleInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the DAO before fetching, because the base fetch uses it to
			// create each entity placed in collectionToFill.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			// The foreign-key filter is built first, and the caller's filter is then appended with
			// AND. A row must match both the passed parent entities and the extra predicate.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			if(filter != null)
			{
				selectFilter.AddWithAnd(filter);
			}
			// The three nulls mean no relations, no prefetch path and no context for this fetch.
			// Filtering is done only on the link table's own key columns.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}


		/// <summary> Returns all ResourcesInRolesEntityBase objects which have been fetched as a datatable</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="selectFilter">Predicate to use as the filter. Specify null to get an unfiltered resultset.</param>
		/// <param name="relations">Related entities to get as well.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns> the requested resultset as a datatable</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Returns untyped rows. Pass relations only when selectFilter refers to fields of
			// joined entities.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary> Deletes from the persistent storage all ResourcesInRolesEntity objects using the filter specified. If an object entityInstance is null, it's ignored in the filter
		/// so all objects are deleted.</summary>
		/// <param name="containingTransaction">Transaction to use for any database action taking place.</param>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="roleInstance">roleEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingRoleId'. Pass null to not use it for this action.</param>
		/// <returns>Amount of deleted objects</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity resourceInstance, IEntity roleInstance)
		{
			// If both resourceInstance and roleInstance are null, the filter is empty and every
			// ResourcesInRoles row is deleted. Passing just one of them removes all links of that
			// resource or of that role.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			return base.DeleteMulti(containingTransaction, selectFilter);
		}

		
		/// <summary> Updates all ResourcesInRolesEntity objects in the persistent storage which match with the predicate specified. objects in the to deleted
		/// set are limited by the new values in the passed entityWithNewValues entity. The new values are enlisted in the objects marked as 'dirty'. </summary>
		/// <param name="entityWithNewValues">Entity which holds the new values for the entities to update</param>
		/// <param name="containingTransaction">Transaction to use for any database actions taking place.</param>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="roleInstance">roleEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingRoleId'. Pass null to not use it for this action.</param>
		/// <returns>Amount of updated objects</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity resourceInstance, IEntity roleInstance)
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.ResourcesInRolesEntity);
			// Each passed entity narrows the update. With both null, every row receives the
			// changed fields of entityWithNewValues.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(resourceInstance, roleInstance, fieldsToReturn);
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}


		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Determines the connection to use</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns></returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Using the transaction's connection keeps deletes and updates inside the caller's
			// transaction, so they commit or roll back together.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary> Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>ready to use dbdataadapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			return DbUtils.CreateDataAdapter();
		}
		
		/// <summary> Creates a filter using the passed entities' primary or unqiue keys, if they're specified and the relation signifies the parent-child relationship.</summary>
		/// <param name="resourceInstance">resourceEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingResourceId'. Pass null to not use it for this action.</param>
		/// <param name="roleInstance">roleEntity instance to filter on with a 1:n relation of 'ResourcesInRolesEntityUsingRoleId'. Pass null to not use it for this action.</param>
		/// <param name="fieldsToReturn">IEntityFields instance used to construct the filter from. The right EntityType has to be chosen.</param>
		/// <returns>ready to use IPredicateExpression</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity resourceInstance, IEntity roleInstance, IEntityFields fieldsToReturn)
		{
			// Create a new predicate expression object.
			IPredicateExpression bucketToFill = new PredicateExpression();
			// check for what's been passed in. If the entity is null, it's not part of the query. 
			// Always add an AND operator to the filter, we're going to add more stuff to it.
			if(resourceInstance != null)
			{
			    // Add on a PredicateExpression combines with AND, so passing both entities matches
			    // exactly one resource-role pair. The cast means resourceInstance must be a
			    // ResourceEntity, or an InvalidCastException is thrown.
			    bucketToFill.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ResourcesInRolesFieldIndex.ResourceId], ComparisonOperator.Equal, ((ResourceEntity)resourceInstance).Id));
			}
			if(roleInstance != null)
			{
			    // roleInstance must be a RoleEntity for this cast. Its Id is compared against the
			    // RoleId column of the link table.
			    bucketToFill.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ResourcesInRolesFieldIndex.RoleId], ComparisonOperator.Equal, ((RoleEntity)roleInstance).Id));
			}

			// May be empty when both inputs are null. Callers that then AND in another filter
			// still get a valid expression.
			return bucketToFill;
		}
	}
}
