using System;
using System.Data;
using System.Data.Common;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the FileEntity table. Is able to construct Dynamic Queries for the FileEntity class.</summary>
	public class FileDAO : DaoBase
	{
		/// <summary> CTor</summary>
        public FileDAO() : base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "FileEntity", new FileEntityFactory())
		{
		}

		/// <summary> CTor, which accepts a specification of which InheritanceInfoProvider to use.</summary>
		internal FileDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) 
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary> Retrieves as a datatable all the entities projected over the fields specified in the fields object. If  fields isn't specified,
		/// all fields of the entity are projected (so a 'SELECT *').</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="selectFilter">Predicate to use for filtering  </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with all the rows in the table reflected by the FileEntity Type, projected over the fields
		/// which were specified in fields or * if fields is empty.</returns>
		/// <remarks>
		/// 	<br/><br/>
		/// 	Example use: 
		///		<code>
		///			FileDAO dao = new FileDAO();
		///			
		///			SortExpression sorter = new SortExpression(FileFields.FieldXYZ | SortOperator.Ascending);
		///
		///			DataTable toReturnData = dao.GetMultiAsDataTable(25,sorter,filter,relations,0,50);
		///		</code>
		/// </remarks>
		public virtual DataTable GetMultiAsDataTable(System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// The arguments go to the base action unchanged. Nulls mean no sort, no filter and no
			// joins. Only FileEntity columns come back.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize); 
		}





		/// <summary>Determines the connection to use for a particular task.</summary>
		/// <param name="transactionToUse">The transaction to use. If not Null, this method will ignore the connection property value. </param>
		/// <returns>IDbConnection instance, ready to use.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// When a transaction is given, this returns that transaction's connection, so reads
			// join the caller's unit of work.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DbDataAdapter object and returns it</summary>
		/// <returns>A ready to use dbDataAdapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from DbUtils, as in the other DAOs, so the provider stays the same
			// across them.
			return DbUtils.CreateDataAdapter();
		}
	}
}
