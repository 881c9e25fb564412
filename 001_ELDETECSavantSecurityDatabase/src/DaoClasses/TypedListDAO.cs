using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;

namespace ELDETEC.Savant.Security.Database.DaoClasses
{
	/// <summary>
	/// General DAO class for retrieval and saving of typed lists.
	/// This class is used to retrieve and save typed lists only.
	/// </summary>
	public class TypedListDAO : DaoBase
	{
	
		/// <summary>CTor</summary>
		public TypedListDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, string.Empty, null)
		{
		}


		/// <summary>
		/// Populates a DataTable with the set of entities which are found based on the filter and related entity parameters supplied. The entities are filtered and sorted using the passed in parameters. If necessary the method will create own internal DataAdapter and Connection object.
		/// </summary>
		/// <param name="fieldsToReturn">The set of fields which will be retrieved. Must contain at least 1 element.</param>
		/// <param name="tableToFill">The table to fill with the data retrieved.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A ISortExpression object which contains the sort clauses.</param>
		/// <param name="selectFilter">Predicate filter expressions which should be used in the selection of data.</param>
		/// <param name="relations">A RelationCollection object containing the set of relations which have to be used to join to additional entities.</param>
		/// <param name="allowDuplicates">Allow duplicate rows. If set to false, will issue a distinct select.</param>
		/// <param name="groupByClause">An IGroupByCollection instance which represents the group by part of the query. Will be ignored if NULL</param>
		/// <param name="transactionToUse">Optional transaction object to use. If null, a new connection will be created and maintained for the lifetime of this DAO Class (and related typedList objects)</param>
		/// <param name="pageNumber">The page number to retrieve. If 0, the SelectLimit resultset offset will be set to 0</param> 
		/// <param name="pageSize">The page size of the resultset to collect. If 0 the SelectLimit resultset limit will be set to 0.</param> 
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiAsDataTable(IEntityFields fieldsToReturn, DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause, ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			// All work is done by the base class. The DAO only supplies how a connection and a
			// data adapter are obtained, through the two overrides below.
			return PerformGetMultiAsDataTableAction(fieldsToReturn, tableToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}


		/// <summary>
		/// Determines the connection to use. If called with a non-null transaction object, the connection of that transaction object is used. 
		/// If containingTransaction is null, a new connection will be created and used.
		/// </summary>
		/// <param name="transactionToUse">The transaction which will contain the connection to use</param>
		/// <returns>ready to use connection object.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// A transaction's connection is reused so the query runs inside that transaction.
			// Without one, a fresh connection from DbUtils is returned, built from the configured
			// connection string.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>
		/// Create a data adapter object for this dao
		/// </summary>
		/// <returns>ready to use DbDataAdapter object</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the same provider factory the query engine uses, so it
			// matches the connection type returned above.
			return DbUtils.CreateDataAdapter();
		}
	}
}
