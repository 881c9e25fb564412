///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.5
// Code is generated on: 07/14/2015 17:20:58
// Code was generated for: SQL Server > Microsoft SQL Server 2008 R2 (10.50.x) Express X64 Edition (64-bit). (.NET 4.0)
// Templates vesion: 3.5.0.0./DAO (DQE/SD.LLBLGen.Pro.ORMSupportClasses.NET35/SelfServicing templates)
//
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the UserEntity. It will perform database oriented actions for UserEntity objects.</summary>
	public class UserDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> CTor</summary>
		/// <remarks>Uses InheritanceInfoProviderSingleton.GetInstance() as the singleton to use.</remarks>
		public UserDAO():base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "UserEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.UserEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider singleton to use during the lifetime of this DAO.</param>
		/// <param name="dqeToUse">DynamicQueryEngine to use for querying the database</param>
		/// <param name="typeOfInheritance">The type of inheritance for this hierarchy.</param>
		/// <param name="entityName">The name of the entity.</param>
		/// <param name="entityFactory">EntityFactory object to create entity objects.</param>
		/// <remarks>Should only be called from subclasses</remarks>
		internal UserDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : 
				base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory) { }
		
						

		/// <summary>Retrieves in a DataTable a selection of UserEntity objects, with only the selected fields supplied. Any field which is not specified in the ResultsetFields instance is set to its default value.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with selectFilter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied</param>
		/// <param name="selectFilter">Optional filter predicate. Can be null or empty predicate. Used to filter the resultset returned. </param>
		/// <param name="relations">Relations to walk in the query. </param>
		/// <param name="pageNumber">Page number to retrieve. If &lt;=0, the resultset won't be set to paged</param>
		/// <param name="pageSize">Page size of the total resultset page. Ignored if pageNumber &lt;=0</param>
		/// <returns>Filled DataTable</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Paging applies only when pageNumber is greater than zero, and
			// maxNumberOfItemsToReturn of 0 means no limit. For example, pageNumber 3 with
			// pageSize 20 asks for the third block of 20 rows, while pageNumber 0 ignores pageSize
			// and returns every row that passes selectFilter.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary> Gets a collection of UserEntity objects which are related to the RoleEntity specified. Uses a relation which passes through intermediate entities. </summary>
		/// <param name="containingTransaction">Transaction object to use in the action. If containingTransaction is specified, a Save() call has to be fired on the transaction explicitly to save changes.</param>
		/// <param name="collectionToFill">IEntityCollection to fill with the entities requested. If there exist elements in the collection, they will be cleared when fetching the data.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with selectFilter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied</param>
		/// <param name="entityFactoryToUse">The IEntityFactory which will be used to create new entity objects</param>
		/// <param name="roleInstance">RoleEntity object to fetch the related entities for</param>
		/// <param name="pageNumber">Page number to retrieve. If &lt;=0 the resultset won't be set to paged</param>
		/// <param name="pageSize">Page size of the total resultset page. Ignored if pageNumber &lt;=0</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingRoles(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, int pageNumber, int pageSize)
		{
			// This fields object is built here but is never passed to the query below. The rows
			// come back with the field set that base.GetMulti produces for the entity factory.
			IEntityFields fieldsToRetrieve = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity); 
			RelationCollection relations = new RelationCollection();
			// The join runs from User to the UsersInRoles link table, and the link table's side of
			// the join gets the alias "UsersInRoles_". The next relation must reuse exactly this
			// alias.
			relations.Add(UserEntityBase.Relations.UsersInRolesEntityUsingUserId, "UsersInRoles_");
			// The second join starts from the same "UsersInRoles_" alias, so both joins use one
			// instance of the link table. The empty end alias leaves Role unaliased, and
			// JoinHint.None keeps the library's default join type.
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UsersInRolesEntityBase.Relations.RoleEntityUsingRoleId, "UsersInRoles_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			IPredicateExpression filter = new PredicateExpression();
			// The filter is built from the first field of roleInstance, so roleInstance must not
			// be null or the call throws. It is compared by equality, so the result is only the
			// users linked to that one role through the link table.
			filter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			// This overload passes the paging arguments through, with the same rules as
			// GetMultiAsDataTable: pageNumber of zero or less means no paging, and a maximum of 0
			// means all rows.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, pageNumber, pageSize);
		}


		/// <summary>Gets a collection of UserEntity objects which are related to the RoleEntity object specified. Uses a relation which passes through intermediate entities.</summary>
		/// <param name="containingTransaction">Transaction object to use in the action. If containingTransaction is specified, a Save() call has to be fired on the transaction explicitly to save changes.</param>
		/// <param name="collectionToFill">EntityCollection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with selectFilter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied</param>
		/// <param name="entityFactoryToUse">The IEntityFactory which will be used to create new entity objects</param>
		/// <param name="roleInstance">RoleEntity object to fetch the related entities for</param>
		/// <param name="prefetchPathToUse">IPrefetchPath path specifying what will be fetched from other entities related to the entities in the selected entity set.</param>
		/// <returns>true if action succeeded, false otherwise. False is returned if an entity was refetched and the refetch resulted in an 'no longer exists' situation.</returns>
		public bool GetMultiUsingRoles(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			// As in the paged overload, this fields object is not used by the query.
			IEntityFields fieldsToRetrieve = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity); 
			RelationCollection relations = new RelationCollection();
			// The joins and the "UsersInRoles_" alias are the same as in the paged overload, so
			// both overloads return the same set of users for the same role.
			relations.Add(UserEntityBase.Relations.UsersInRolesEntityUsingUserId, "UsersInRoles_");
			relations.Add(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UsersInRolesEntityBase.Relations.RoleEntityUsingRoleId, "UsersInRoles_", string.Empty, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint.None);
			IPredicateExpression filter = new PredicateExpression();
			// roleInstance must not be null here either, because its first field is read directly.
			filter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			// This overload takes a prefetch path in place of paging, so related entities can be
			// loaded together with the users in one call.
			return base.GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, filter, relations, prefetchPathToUse);
		}


		/// <summary>Determines the LLBLGen Pro Connection to use during the current action. If there is a transaction active, that transaction object is returned, otherwise a new connection is created / reused.</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns>Connection for the current action to use.</returns>
		/// <remarks>Uses HelperClasses.DbUtils.DetermineConnectionToUse</remarks>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// All connection choice is handed to DbUtils. With a transaction, that transaction's
			// connection is used, so the query takes part in the transaction.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>Creates a new dataadapter object. </summary>
		/// <returns>The new dataadapter.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from DbUtils, so it matches the connections handed out in
			// DetermineConnectionToUse.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
