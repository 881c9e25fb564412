using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>Data-access class for the persistence of PublicationPlaceSequentialsEntity instances.</summary>
	public class PublicationPlaceSequentialsDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public PublicationPlaceSequentialsDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "PublicationPlaceSequentialsEntity", new PublicationPlaceSequentialsEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">Dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">Type of inheritance this hierarchy uses.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">EntityFactory to use. This is one of the new*Factory() methods of the EntityFactory class.</param>
		internal PublicationPlaceSequentialsDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}


		/// <summary>Retrieves in the calling 'PublicationPlaceSequentialsCollection' object with matching filter (Predicate Expression) and Predicate Expressions which will be used for paging purposes primarily</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">A sort clause for the query which is being created.</param>
		/// <param name="selectFilter">The extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>List of requested data based on the parameters</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This passes straight through to the base class; the sequence counter rows get no
			// parent filter here, so any restriction comes from the caller's arguments.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Determines the connection to use from the transaction object. If the object is not null, it will yield the transaction.Connection, otherwise transaction.StorageProviderInstance.Connection</summary>
		/// <param name="transactionToUse">The transaction used</param>
		/// <returns>IDbConnection instance</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection choice is delegated to DbUtils, so work done inside a transaction
			// stays on that transaction's connection.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		/// <summary>Constructs a ADO.NET dbDataAdapter object, completely configured and ready to use.</summary>
		/// <returns>A ADO.NET dbDataAdapter object ready to use with the used datasource type.</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from DbUtils, so it matches the SQL Server provider used by the
			// dynamic query engine.
			return DbUtils.CreateDataAdapter();
		}

		#region Included code

		#endregion
	}
}
