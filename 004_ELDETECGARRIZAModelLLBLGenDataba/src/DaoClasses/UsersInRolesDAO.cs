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
	/// <summary>DAO class for the UsersInRolesEntity. It will perform database oriented actions for UsersInRolesEntity objects.</summary>
	public class UsersInRolesDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> CTor</summary>
		/// <remarks>Uses InheritanceInfoProviderSingleton.GetInstance() as the singleton to use.</remarks>
		public UsersInRolesDAO():base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "UsersInRolesEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.UsersInRolesEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider singleton to use during the lifetime of this DAO.</param>
		/// <param name="dqeToUse">DynamicQueryEngine to use for querying the database</param>
		/// <param name="typeOfInheritance">The type of inheritance for this hierarchy.</param>
		/// <param name="entityName">The name of the entity.</param>
		/// <param name="entityFactory">EntityFactory object to create entity objects.</param>
		/// <remarks>Should only be called from subclasses</remarks>
		internal UsersInRolesDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : 
				base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory) { }
		
						

		/// <summary>Retrieves the specified filter UsersInRolesEntity objects in the supplied collection. Objects which are already present in the collection are refreshed, otherwise they are added to the collection. Any new object is added to the collection. Optionally, the entity collection is emptied first. </summary>
		/// <param name="containingTransaction">Transaction object to use in the action. If containingTransaction is specified, a Save() call has to be fired on the transaction explicitly to save changes.</param>
		/// <param name="collectionToFill">EntityCollection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with filter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied. (is also passed on to lower level hierarchy fetches so they will also be sorted)</param>
		/// <param name="entityFactoryToUse">The IEntityFactory which will be used to create new entity objects</param>
		/// <param name="filter">Filter condition.</param>
		/// <param name="roleInstance">RoleEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="userInstance">UserEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="pageNumber">Page number to retrieve. If &lt;=0, no paging in resultset.</param>
		/// <param name="pageSize">Page size of the total resultset page. Ignored if pageNumber &lt;=0</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, int pageNumber, int pageSize)
		{
			// The factory is set on the DAO before the fetch, so the entities created by
			// PerformGetMultiAction are of the caller's type. This setting remains on the DAO
			// after the call returns.
			base.EntityFactoryToUse = entityFactoryToUse;
			// Only this fields object's RoleId and UserId fields are used, as the left side of the
			// foreign-key predicates.
			IEntityFields fieldsToReturn = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity);
			// The foreign-key predicates come first in the expression. If both instances are null,
			// the expression is empty and, unless filter adds conditions, every UsersInRoles row
			// is selected.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(roleInstance, userInstance, fieldsToReturn);
			if(filter!=null)
			{
				// The caller's filter is joined with AND, so it can only narrow the foreign-key
				// selection and never widen it.
				selectFilter.AddWithAnd(filter);
			}

			// No relations, prefetch path or context are passed, so the query reads only the link
			// table.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves in a DataTable a selection of UsersInRolesEntity objects, with only the selected fields supplied. Any field which is not specified in the ResultsetFields instance is set to its default value.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with selectFilter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied</param>
		/// <param name="selectFilter">Optional filter predicate. Can be null or empty predicate. Used to filter the resultset returned. </param>
		/// <param name="relations">Relations to walk in the query. </param>
		/// <param name="pageNumber">Page number to retrieve. If &lt;=0, the resultset won't be set to paged</param>
		/// <param name="pageSize">Page size of the total resultset page. Ignored if pageNumber &lt;=0</param>
		/// <returns>Filled DataTable</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Behaves like the User and Version versions of this method: a maximum of 0 means all
			// rows, and paging is off when pageNumber is zero or less.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		

		/// <summary>Deletes entities from the persistent storage using a foreign key filter.</summary>
		/// <param name="containingTransaction">Transaction object to use in the action. If containingTransaction is specified, a Save() call has to be fired on the transaction explicitly to save changes.</param>
		/// <param name="roleInstance">RoleEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="userInstance">UserEntity object to fetch UsersInRolesEntity object for.</param>
		/// <returns>The amount of deleted rows.</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			IEntityFields fieldsToReturn = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity);
			// With both instances null the filter is empty. An empty filter in a delete can match
			// every row in the link table.
			IPredicateExpression filter = CreateFilterUsingForeignKeys(roleInstance, userInstance, fieldsToReturn);
			// The rows are deleted by one filtered statement and are not loaded first. The
			// returned count can be 0 when nothing matches.
			return base.DeleteMulti(containingTransaction, filter);
		}


		/// <summary>Updates entities in the persistent storage using a predicate expression, with the values specified of the entity passed. If possible, the persistence storage uses the update query to update all rows at once, otherwise the update is done per row. If no entities match the expression, the update still succeeds without problems.</summary>
		/// <param name="entityWithNewValues">The entity data to fill the query updates with. what is defined in the fields data. To update field values, set the field of which you want to set the value(s)'s 'IsChanged' property to true and fill in the new value. Make sure the Fields collection only contains the field(s) of which you want to update the values.</param>
		/// <param name="containingTransaction">Transaction object to use in the action. If containingTransaction is specified, a Save() call has to be fired on the transaction explicitly to save changes.</param>
		/// <param name="roleInstance">RoleEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="userInstance">UserEntity object to fetch UsersInRolesEntity object for.</param>
		/// <returns>The number of rows updated.</returns>
		/// <remarks>Use it with care, as it will bypass all entity logic!</remarks>
		public int UpdateMulti(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction containingTransaction, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			IEntityFields fields = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity);
			// The same empty-filter case applies: if both roleInstance and userInstance are null,
			// the update can reach every UsersInRoles row.
			IPredicateExpression filter = CreateFilterUsingForeignKeys(roleInstance, userInstance, fields);
			// Only fields marked as changed on entityWithNewValues are written, and the same
			// values are applied to every matching row.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}	

		/// <summary>Determines the LLBLGen Pro Connection to use during the current action. If there is a transaction active, that transaction object is returned, otherwise a new connection is created / reused.</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns>Connection for the current action to use.</returns>
		/// <remarks>Uses HelperClasses.DbUtils.DetermineConnectionToUse</remarks>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// Connection choice is delegated to DbUtils, the same way as in the other DAO classes.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>Creates a new dataadapter object. </summary>
		/// <returns>The new dataadapter.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter creation is delegated to DbUtils, the same way as in the other DAO
			// classes.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}

		/// <summary>Creates a filter using the fields in the entity referenced passed in for the foreign keys.</summary>
		/// <param name="roleInstance">RoleEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="userInstance">UserEntity object to fetch UsersInRolesEntity object for.</param>
		/// <param name="fieldsToReturn">IEntityFields instance used to get the right field in the foreign keys in the right entity.</param>
		/// <returns>ready to use IPredicateExpression using the filter
		/// settings.</returns>
		private SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression CreateFilterUsingForeignKeys(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn)
		{
			// The predicates are added with AND semantics. With one instance given, the match is
			// on that key alone; with both, the match is on the exact pair.
			IPredicateExpression toReturn = new PredicateExpression();
			if (roleInstance!=null)
			{
				// The cast throws InvalidCastException if roleInstance is not a RoleEntity. Only
				// the Id is read, so the instance need not be fetched, but its Id must be set.
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ELDETEC.GARRIZA.Model.LLBLGen.Database.UsersInRolesFieldIndex.RoleId], ComparisonOperator.Equal, ((RoleEntity)roleInstance).Id));
			}
			if (userInstance!=null)
			{
				// The cast throws InvalidCastException if userInstance is not a UserEntity. Its Id
				// becomes the value compared against UserId.
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)ELDETEC.GARRIZA.Model.LLBLGen.Database.UsersInRolesFieldIndex.UserId], ComparisonOperator.Equal, ((UserEntity)userInstance).Id));
			}

			// The result can be empty. Callers then add to it or use it as a filter that applies
			// no restriction.
			return toReturn;
		}
	}
}
