using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class depending on the data-access strategy used. DAO class for working with typed lists. 
	/// All general CRUD methods are present in DaoBase. Typed lists can't be saved, therefore most methods are not present.
	/// <br/><br/>
	/// Generated code, do not modify</summary>
	public class TypedListDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TypedListDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, string.Empty, null)
		{
		}

		#region Methods

		#region Utility methods

		/// <summary>This function executes a GetMulti query on an arbitrary entity specified through fieldsToReturn and streams 
        /// the results into the tableToFill. If the tableToFill is empty, it can just be a new instance of the right type,
        /// otherwise it's undefined behavior.</summary>
        /// <param name="fieldsToReturn">The IEntityFields object which contains the descriptors for the fields which are to be returned.</param>
        /// <param name="tableToFill">The already filled datatable which schema will be used to stream the results into.</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">The sort clauses to sort the resultset. Can be null.</param>
        /// <param name="selectFilter">The predicate to filter the data to retrieve.</param>
		/// <param name="relations">A collection of relations which have to be followed to construct the relations between the various entity tables and to apply the filter on.</param>
		/// <param name="allowDuplicates">Flag whether to discard duplicates. If false, duplicate rows are discarded. If true, all rows are appended.</param>
		/// <param name="groupByClause">An optional group by clause, to create aggregated result sets. If not specified (null) no group by is applied. If specified, the resultset
        /// will be grouped by as specified.</param>
        /// <param name="transactionToUse">If specified (not null), the transaction object to use for all database actions</param>
        /// <param name="pageNumber">The Page Number to retrieve.</param>
        /// <param name="pageSize">The number of rows to retrieve per page.</param>
        /// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiAsDataTable(IEntityFields fieldsToReturn, DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause, ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			// The shape of the query comes entirely from fieldsToReturn, because this DAO was
			// built with an empty entity name and no factory. With allowDuplicates set to false,
			// duplicate rows are dropped. A group-by clause aggregates the result.
			return PerformGetMultiAsDataTableAction(fieldsToReturn, tableToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		#endregion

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
			// With a transaction the result is null.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a DbDataAdapter object which is used by the actual physical fetch routines.</summary>
		/// <returns>A Dataadapter object</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper, so typed-list fetches use the same adapter
			// type as the entity DAOs.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
		#endregion
	}
}
