///////////////////////////////////////////////////////////////////////////////
// This is generated code. This code is generated using 
// Solutions Design LLBLGen Pro Code Generator, by Solutions Design.
// For more information see http://www.llblgen.com.
//
///////////////////////////////////////////////////////////////////////////////

namespace ELDETEC.Savant.MetaFramework.DaoClasses
{
	/// <summary>
	/// DAO class for the TypedList class. It will perform database oriented actions for fetching TypedList data.
	/// </summary>
	public class  TypedListDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public TypedListDAO() : base(HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), 
			new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, string.Empty, null)
		{
		}


		/// <summary>Retrieves in the given _dao, a TypedList with entity objects which will have their fields set as specified
		/// in the parameter fieldsToReturn and which will be filtered on using the submitted filter in parameter selectFilter</summary>
		/// <param name="fieldsToReturn">An EntityFields object which contains a description of all the fields to return for the entity type produced.</param>
		/// <param name="tableToFill">DataTable instance to fill</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses which indicate the sort order of the elements (Deprecated, use the sortClauses parameter on the collectionToFill object).</param>
		/// <param name="selectFilter">Predicate/filter for the query.</param>
		/// <param name="relations">Joins to execute in the query (Deprecated, use the relations passed into the constructor of the typed list object)</param>
		/// <param name="allowDuplicates">Sets the bit allowing to return duplicate values within the resultset, i.e. the DISTINCT keyword</param>
		/// <param name="groupByClause">Optional GROUP BY clause. If not specified, no GROUP BY will appear in the query</param>
		/// <param name="transactionToUse">If the caller anticipates the database work being done is part of a transaction, it should pass in a valid Transaction object, otherwise a null value should be passed in.</param>
		/// <param name="pageNumber">The page number to retrieve. Specify 0 to get all pages.</param>
		/// <param name="pageSize">The page size to apply.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <b>Remarks:</b><br/>
		/// If you use SQL Server, and you request SQL Server to perform the paging (this is the default for SqlServer), you will need to provide
		/// a value for the sortClauses parameter, which is supported in the .NET 1.x version. If you're using .NET 2.0, it is advised to specify
		/// sorting clauses in the sortClauses parameter of the collection the results have to be put in. Specifying sortclauses will not result
		/// in failures due to the SQL Server paging. This result in failures like
		/// 'Invalid column name 'xxx' ' on SQL Server.
		public bool GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn, System.Data.DataTable tableToFill, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, bool allowDuplicates, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause, SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			// Everything passes straight to the base class. Page number 0 returns all rows. With
			// SQL Server paging, sortClauses should be given so the paged query has a defined
			// order. allowDuplicates controls whether DISTINCT is emitted.
			return base.PerformGetMultiAsDataTableAction(fieldsToReturn, tableToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		/// <summary>Method which selects the connection to use. If the passed in transaction has a connection, we'll use
		/// that connection, otherwise the connection from the pool is used.</summary>
		/// <param name="transactionToUse">transaction to use during the data access.</param>
		/// <returns>The connection which should be used to do the desired data access.</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// A connection is taken from transactionToUse when present, so typed list reads see
			// that transaction's uncommitted changes; otherwise a new connection is used.
			return HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a new IDataAdapter object and returns it.</summary>
		/// <returns>A new instance of the IDataAdapter implementing class specific to the back-end currently targeted.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The shared helper creates the adapter that fills tableToFill, keeping it in line
			// with the SQL Server query engine passed to the constructor.
			return HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
