///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.5
// Code is generated on: 07/14/2015 17:20:58
// Code was generated for: SQL Server > Microsoft SQL Server 2008 R2 (10.50.x) Express X64 Edition (64-bit). (.NET 4.0)
// Templates vesion: 3.5.0.0./DAO (DQE/SD.LLBLGen.Pro.ORMSupportClasses.NET35/SelfServicing templates)
//
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the TablesEntity. It will perform database oriented actions for TablesEntity objects.</summary>
	public class TablesDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary> CTor</summary>
		/// <remarks>Uses InheritanceInfoProviderSingleton.GetInstance() as the singleton to use.</remarks>
		public TablesDAO():base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "TablesEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.TablesEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider singleton to use during the lifetime of this DAO.</param>
		/// <param name="dqeToUse">DynamicQueryEngine to use for querying the database</param>
		/// <param name="typeOfInheritance">The type of inheritance for this hierarchy.</param>
		/// <param name="entityName">The name of the entity.</param>
		/// <param name="entityFactory">EntityFactory object to create entity objects.</param>
		/// <remarks>Should only be called from subclasses</remarks>
		internal TablesDAO(SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance, string entityName, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactory) : 
				base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory) { }
		
						

		/// <summary>Retrieves in a DataTable a selection of TablesEntity objects, with only the selected fields supplied. Any field which is not specified in the ResultsetFields instance is set to its default value.</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items the retrieval query should return. The actual number returned depends on the filter set with selectFilter and the amount of items in the database. Set to 0 for all.</param>
		/// <param name="sortClauses">ISortExpression object which contains the sort clauses for this query, which are used to sort the resultset returned. If not specified, no sorting is applied</param>
		/// <param name="selectFilter">Optional filter predicate. Can be null or empty predicate. Used to filter the resultset returned. </param>
		/// <param name="relations">Relations to walk in the query. </param>
		/// <param name="pageNumber">Page number to retrieve. If &lt;=0, the resultset won't be set to paged</param>
		/// <param name="pageSize">Page size of the total resultset page. Ignored if pageNumber &lt;=0</param>
		/// <returns>Filled DataTable</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A maximum of 0 returns every row. Paging applies only when pageNumber is above zero;
			// for example, page 2 with a page size of 50 covers the 51st to 100th rows.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		

	
		
		/// <summary>Determines the LLBLGen Pro Connection to use during the current action. If there is a transaction active, that transaction object is returned, otherwise a new connection is created / reused.</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns>Connection for the current action to use.</returns>
		/// <remarks>Uses HelperClasses.DbUtils.DetermineConnectionToUse</remarks>
		protected override System.Data.IDbConnection DetermineConnectionToUse(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
		{
			// When a transaction is given, its connection is used, so this read sees uncommitted
			// changes made in that transaction.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>Creates a new dataadapter object. </summary>
		/// <returns>The new dataadapter.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the same DbUtils helper as the connection, so the adapter and
			// the connection are built consistently.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
