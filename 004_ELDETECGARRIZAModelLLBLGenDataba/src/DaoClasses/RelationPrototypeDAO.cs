using System;
using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// DAO class for the entity RelationPrototypeEntity. This class issues database specific queries and implements IDao interface to dictate the methods to implement. Use this class to execute queries based on LLBLGen Pro queries (code based), raw queries or based on predicate / sort expression objects. </summary>
	[Serializable]
	public class RelationPrototypeDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public RelationPrototypeDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "RelationPrototypeEntity", new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.RelationPrototypeEntityFactory())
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
		internal RelationPrototypeDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		
		/// <summary> Returns all RelationPrototypeEntityBase objects which have been fetched as a datatable</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, i.e. SORT ASC, DEPT DESC etc. Specify null to get an unsorted resultset. </param>
		/// <param name="selectFilter">Predicate to use as the filter. Specify null to get an unfiltered resultset.</param>
		/// <param name="relations">Related entities to get as well.</param>
		/// <param name="pageNumber">The page number to retrieve (1 based) when doing paging. Use pageSize parameter to specify the page size you want to use.</param>
		/// <param name="pageSize">The page size when doing paging. PageNumber parameter specifies the page number to retrieve.</param>
		/// <returns> the requested resultset as a datatable</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Passing 0 for both pageNumber and pageSize, or a pageSize of 0, fetches without
			// paging. A maxNumberOfItemsToReturn of 0 means no limit.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary> Determines the connection to use</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns></returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// When a transaction is passed, its connection is used so the query joins that
			// transaction. Otherwise a fresh connection is created by DbUtils.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary> Creates a new DbDataAdapter object and returns it.</summary>
		/// <returns>ready to use dbdataadapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// Every DAO takes its adapter from DbUtils, so they all talk to the same provider that
			// the SQL Server query engine in the constructor generates for.
			return DbUtils.CreateDataAdapter();
		}
		
	}
}
