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
	/// DAO class for the entity ResourceEntity. This class issues database specific queries and implements IDao interface to dictate the methods to implement. Use this class to execute queries based on LLBLGen Pro queries (code based), raw queries or based on predicate / sort expression objects. </summary>
	[Serializable]
	public class ResourceDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public ResourceDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "ResourceEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.ResourceEntityFactory())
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
		internal ResourceDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary> Returns all ResourceEntityBase objects which have been fetched as a datatable</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="selectFilter">Predicate to use as the filter. Specify null to get an unfiltered resultset.</param>
		/// <param name="relations">Related entities to get as well.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns> the requested resultset as a datatable</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Same contract as the other DAOs: rows come back as an untyped DataTable, not entity
			// objects. The relations argument only adds joins for filtering; it does not add the
			// joined columns to the result.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods

		public bool GetMultiUsingRoleCollectionViaResourcesInRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse,
			IEntity roleInstance, int pageNumber, int pageSize) 
		{
			// Builds the join Resource -> ResourcesInRoles -> Role. The intermediate entity gets
			// the alias "ResourcesInRoles_" on both relations so that the second join starts from
			// the same aliased instance the first one produced. If the two strings differ, the
			// query gets an unbound alias.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject (EntityType.ResourceEntity);
			RelationCollection relations = new RelationCollection ();
			relations.Add (ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceId, 
				"ResourcesInRoles_");
			// The Role end uses an empty alias, so the Role table stays unaliased. That lets a
			// field taken from roleInstance.Fields, which has no object alias, bind to it in the
			// filter.
			relations.Add (ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleId, 
				"ResourcesInRoles_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression ();
			filter.Add (new FieldCompareValuePredicate (roleInstance.Fields [(int) RoleFieldIndex.Id], 
				ComparisonOperator.Equal));
			// This overload pages the result through pageNumber and pageSize. The overload below
			// takes a prefetch path instead. Paging and prefetching are chosen by overload, never
			// combined in one call.
			return this.GetMulti (containingTransaction, collectionToFill, maxNumberOfItemsToReturn, 
				sortClauses, entityFactoryToUse, filter, relations, pageNumber, pageSize);
		}


		/// <summary>
		/// Same join and filter as the paging overload above. Related entities are fetched through
		/// prefetchPathToUse rather than being limited to one page.
		/// </summary>
		public bool GetMultiUsingRoleCollectionViaResourcesInRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse,
			IEntity roleInstance, IPrefetchPath prefetchPathToUse) 
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject (EntityType.ResourceEntity);
			RelationCollection relations = new RelationCollection ();
			relations.Add (ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceId, 
				"ResourcesInRoles_");
			relations.Add (ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleId, 
				"ResourcesInRoles_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression ();
			filter.Add (new FieldCompareValuePredicate (roleInstance.Fields [(int) RoleFieldIndex.Id], 
				ComparisonOperator.Equal));
			return this.GetMulti (containingTransaction, collectionToFill, maxNumberOfItemsToReturn, 
				sortClauses, entityFactoryToUse, filter, relations, prefetchPathToUse);
		}


		/// <summary>
		/// Builds the join Resource -&gt; ResourcesInTasks -&gt; Task, with "ResourcesInTasks_" as
		/// the shared alias of the intermediate entity. Both relation adds must use the identical
		/// string so the two joins link through one instance.
		/// </summary>
		public bool GetMultiUsingTaskCollectionViaResourcesInTasks(ITransaction containingTransaction, IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse,
			IEntity taskInstance, int pageNumber, int pageSize) 
		{
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject (EntityType.ResourceEntity);
			RelationCollection relations = new RelationCollection ();
			relations.Add (ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceId, 
				"ResourcesInTasks_");
			// The Task end keeps an empty alias, so the unaliased field from taskInstance.Fields
			// refers to this joined Task table.
			relations.Add (ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskId, 
				"ResourcesInTasks_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression ();
			filter.Add (new FieldCompareValuePredicate (taskInstance.Fields [(int) TaskFieldIndex.Id], 
				ComparisonOperator.Equal));
			// Paging variant. The prefetch variant follows and must be kept in step with the join
			// setup here.
			return this.GetMulti (containingTransaction, collectionToFill, maxNumberOfItemsToReturn, 
				sortClauses, entityFactoryToUse, filter, relations, pageNumber, pageSize);
		}


		/// <summary>
		/// Prefetch variant of the task lookup. Keep its relations and filter identical to the
		/// paging overload above so that both return the same set of resources.
		/// </summary>
		public bool GetMultiUsingTaskCollectionViaResourcesInTasks(ITransaction containingTransaction, IEntityCollection collectionToFill, 
			long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse,
			IEntity taskInstance, IPrefetchPath prefetchPathToUse) 
		{
			// Same aliasing rule as above: the intermediate entity alias must match on both
			// relation adds.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject (EntityType.ResourceEntity);
			RelationCollection relations = new RelationCollection ();
			relations.Add (ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceId, 
				"ResourcesInTasks_");
			relations.Add (ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskId, 
				"ResourcesInTasks_", string.Empty, JoinHint.None);
			IPredicateExpression filter = new PredicateExpression ();
			filter.Add (new FieldCompareValuePredicate (taskInstance.Fields [(int) TaskFieldIndex.Id], 
				ComparisonOperator.Equal));
			return this.GetMulti (containingTransaction, collectionToFill, maxNumberOfItemsToReturn, 
				sortClauses, entityFactoryToUse, filter, relations, prefetchPathToUse);
		}
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary> Determines the connection to use</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns></returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary> Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>ready to use dbdataadapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			return DbUtils.CreateDataAdapter();
		}
		
	}
}
