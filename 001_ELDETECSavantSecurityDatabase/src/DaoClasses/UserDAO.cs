using System;
using System.Data;
using System.Data.Common;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Security.Database.DaoClasses
{
	/// <summary>DAO class for the entity UserEntity. Will contain all construction methods to construct entity objects from resultsets and perform CRUD operations on the persistent storage for the entity.</summary>
	public class UserDAO : DaoBase
	{
		#region Class Constructor

		/// <summary> CTor</summary>
		public UserDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "UserEntity", new ELDETEC.Savant.Security.Database.FactoryClasses.UserEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="inheritanceInfoProviderToUse"></param>
		/// <param name="dqeToUse"></param>
		/// <param name="typeOfInheritance"></param>
		/// <param name="entityName"></param>
		/// <param name="entityFactory"></param>
		internal UserDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : 
				base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		#endregion

		/// <summary> Returns a prefilled typed datatable with the projection specified by selectFilter without performing a standard fetch action.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="selectFilter">The filter containing the fields to retrieve and the filter to execute</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The pageNumber to fetch.</param>
		/// <param name="pageSize">The pageSize to fetch. If set to 0, page fetch will be disabled.</param>
		/// <returns>Filled typed datatable</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A pageSize of 0 turns paging off, and then pageNumber has no effect.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary> Retrieves all UserEntity objects which are related to the Role instance passed.</summary>
		/// <param name="containingTransaction">The transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="entityFactoryToUse">Factory to use when creating the entity objects</param>
		/// <param name="roleInstance">Role instance for which the related entities have to be fetched</param>
		/// <param name="pageNumber">The pageNumber to fetch.</param>
		/// <param name="pageSize">The pageSize to fetch. If set to 0, page fetch will be disabled.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity roleInstance, int pageNumber, int pageSize)
		{
			// Fields of the User entity are created here for the users being fetched.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UserEntity);
			RelationCollection relations = new RelationCollection();
			// The first join links each user to its UsersInRoles rows under the alias
			// "UsersInRoles_".
			relations.Add(UserEntityBase.Relations.UsersInRolesEntityUsingUserID, "UsersInRoles_");
			// The second join must start from the same "UsersInRoles_" alias, so that Role is
			// reached through the membership rows joined above and not through a second, unrelated
			// copy.
			relations.Add(UsersInRolesEntityBase.Relations.RoleEntityUsingRoleID, "UsersInRoles_", string.Empty, JoinHint.None);
			IPredicateExpression selectFilter = new PredicateExpression();
			// Filters on the role's first field with the value that roleInstance holds. A null
			// roleInstance throws here before any query runs, so callers must pass a role.
			selectFilter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			// A user who holds the same role through more than one membership row would appear
			// more than once in the join. The result is limited by maxNumberOfItemsToReturn and by
			// the paging values.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary> Retrieves all UserEntity objects which are related to the Role instance passed.</summary>
		/// <param name="containingTransaction">The transaction.</param>
		/// <param name="collectionToFill">Collection to fill with the entity objects retrieved</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="entityFactoryToUse">Factory to use when creating the entity objects</param>
		/// <param name="roleInstance">Role instance for which the related entities have to be fetched</param>
		/// <param name="prefetchPathToUse">The path to prefetch relations of UserEntity objects to fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiUsingRoles(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IEntity roleInstance, IPrefetchPath prefetchPathToUse)
		{
			// Fields of the User entity are created here for the users being fetched.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UserEntity);
			RelationCollection relations = new RelationCollection();
			// The first join links each user to its UsersInRoles rows under the alias
			// "UsersInRoles_".
			relations.Add(UserEntityBase.Relations.UsersInRolesEntityUsingUserID, "UsersInRoles_");
			// The second join must start from the same "UsersInRoles_" alias, so that Role is
			// reached through the membership rows joined above.
			relations.Add(UsersInRolesEntityBase.Relations.RoleEntityUsingRoleID, "UsersInRoles_", string.Empty, JoinHint.None);
			IPredicateExpression selectFilter = new PredicateExpression();
			// Filters on the role's first field with the value that roleInstance holds. A null
			// roleInstance throws here, before any query runs.
			selectFilter.Add(new FieldCompareValuePredicate(roleInstance.Fields[0], ComparisonOperator.Equal));
			// Same query as the paged overload, but with a prefetch path in place of paging, so
			// related entities are loaded for the users fetched.
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, prefetchPathToUse);
		}

		/// <summary>Converts a in nullable type supported by the database driver which represents a valid reference to Connection, when the input is Null.</summary>
		/// <param name="transactionToUse">The transaction which could be null. In case it's null a Null equivalent is returned in the System.Type System.Type of the database driver used, otherwise the Connection of the transaction.</param>
		/// <returns>The Connection object of the passed in transaction or a correct Type when the transaction is null.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The shared connection logic lives in DbUtils, so every DAO picks its connection the
			// same way.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a new, empty, database specific, DbDataAdapter object.</summary>
		/// <returns>Empty DbDataAdapter object</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// Each call returns a new, empty adapter for the DataTable projections.
			return DbUtils.CreateDataAdapter();
		}
}
}
