using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

using SD.LLBLGen.Pro.DQE.SqlServer;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>DAO class for the Entity DefinedFieldPrototypeEntity</summary>
	public class DefinedFieldPrototypeDAO : SD.LLBLGen.Pro.ORMSupportClasses.DaoBase
	{
		/// <summary>CTor</summary>
		public DefinedFieldPrototypeDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "DefinedFieldPrototypeEntity", new DefinedFieldPrototypeEntityFactory()) { }
	
		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">BD construct for detecting hierarchies of entities.</param>
		/// <param name ="dqeToUse">The DQE to use.</param>
		/// <param name ="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The EntityFactory to use.</param>	
		internal DefinedFieldPrototypeDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory) {	}

		/// <summary> Performs the real work for returning a typed List as a datatable.</summary>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize) 
		{
			// Paging values are used only when both page number and page size are set; zero keeps
			// the full capped set.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		 
		/// <summary>Determines which connection to use, the one supplied in the transaction or our own default</summary>
		/// <param name="transactionToUse">The transaction to use.</param> 
		/// <returns>IDbConnection to use.</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse) 
		{
			// Using the transaction's connection when one is given keeps reads inside that
			// transaction; otherwise a connection of its own is used.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}


		/// <summary>Creates a new DbDataAdapter object and gives it back to the caller</summary>
		/// <returns>new DbDataAdapter object of the proper type.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter must match the SQL Server query engine set in the constructor, so both
			// come from the same helper.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
