using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class depending on the data-access strategy used. DAO class for entity TestTableEntity. All general CRUD methods
	/// are present in DaoBase.
	/// <br/><br/>
	/// Generated code, do not modify</summary>
	public class TestTableDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TestTableDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "TestTableEntity", new TestTableEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal TestTableDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		#region Methods

		/// <summary>This function executes a simple GetMulti query and returns the result set in a DataTable structure. Therefore no format or type is applied. Consumers
        /// should know what they have to expect in the DataTable object.</summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Sort clauses to sort the resultset. Can be null.</param>
        /// <param name="selectFilter">The predicate to filter the data to retrieve.</param>
		/// <param name="relations">A collection of relations which have to be followed to construct the relations between the various entity tables and to apply the filter on.</param>
        /// <param name="pageNumber">The Page Number to retrieve.</param>
        /// <param name="pageSize">The number of rows to retrieve per page.</param>
        /// <returns>filled datatable object.</returns>
        public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Passes straight through to the base fetch. The caller's filter, relations and paging
			// go unchanged, and the result is an untyped DataTable.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		#endregion

	#region Class Member Declarations

		/// <summary>Determines the connection to use at runtime, which is also passed to the 
		/// dynamic query engine. If not specified in the transactionToUse object, a new connection will be returned
		/// which has to be closed by the caller after a fetch/save action was performed.</summary>
		/// <param name="transactionToUse">The transaction object to use for this action.</param>
		/// <returns>A connection object if no transaction was specified, otherwise null</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Without a transaction a new connection is returned, and the caller must close it.
			// With a transaction the result is null and the transaction's connection is used.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a DbDataAdapter object which is used by the actual physical fetch routines.</summary>
		/// <returns>A Dataadapter object</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper, so fetches use the same adapter type as
			// the other DAOs.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}

		#endregion
	}
}
