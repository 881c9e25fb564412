namespace ELDETEC.SOLLALOR.Service.Database.DaoClasses
{
	/// <summary>
	/// DAO class for the entity FileEntity. </summary>
	public class FileDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public FileDAO() : base(ELDETEC.SOLLALOR.Service.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "FileEntity", new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.FileEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The DQE to use.</param>
		/// <param name="typeOfInheritance">Type of the inheritance.</param>
		/// <param name="entityName">Entity Name.</param>
		/// <param name="entityFactory">The entity factory to use.</param>
		internal FileDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, 
			string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>Gets a datatable with all rows of type FileEntity. This method performs a select using the filter, sort clauses, limit and relations specified. The query will be produced by the DQE specified in the constructor of this DAO instance.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. The query will return this amount of items if satisfied. When set to 0, all items satisfying the criteria specified in 'filter' are returned</param>
		/// <param name="sortClauses">A mapped array of sortclauses which define the sorting of the result in the query result. If not specified, no sorting is applied.</param>
		/// <param name="selectFilter">Predicate to filter the result set of entities to load into the DataTable</param>
		/// <param name="relations">Relation collection with the relations necessary to apply the supplied sort clauses</param>
		/// <param name="pageNumber">Page number to load.</param>
		/// <param name="pageSize">Page size of the result page.</param>
		/// <returns>DataTable with the rows requested.</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure, an ORMQueryExecutionException is thrown. For more details see the inner exception.</exception>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A limit of 0 returns every matching row, and a page size of 0 turns paging off.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Determines the IDbConnection to use based on the transaction passed and returns it.</summary>
		/// <param name="transactionToUse">Transaction to use, if null, a new connection is produced and returned.</param>
		/// <returns>the IDbConnection to use</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// The transaction's connection is used when there is one; otherwise DbUtils produces a
			// new connection.
			return ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>A new IDbDataAdapter object.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter is created by DbUtils, keeping the provider the same across all DAOs.
			return ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}

	}
}
