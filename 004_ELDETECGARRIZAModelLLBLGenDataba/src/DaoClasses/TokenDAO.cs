using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses
{
	/// <summary>
	/// General DAO class depending on the data-access strategy used. DAO class for entity TokenEntity. All general CRUD methods
	/// are present in DaoBase. All queries which are self-containing and which are working on a single
	/// entity are meant to be placed in this class.
	/// <br/><br/>
	/// Generated code, do not modify</summary>
	public class TokenDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TokenDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "TokenEntity", new TokenEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="inheritanceInfoProviderToUse">The inheritance info provider to use.</param>
		/// <param name="dqeToUse">The dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">The type of inheritance.</param>
		/// <param name="entityName">Name of the entity.</param>
		/// <param name="entityFactory">The entity factory.</param>
		internal TokenDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		#region Methods
		/// <summary>Performs a GetMulti query action based on the filter, relation objects and several other parameters. The memberjoins and SelectClause which are inside the
        /// queryparameters are not used. The relations can be used to add supplemental joins/fields/filters. The Outputcollectiontype therefore is
        /// only useful to specify a custom type if outputfields are available in the sqlclause and the outputcollection is typed in that case.
		/// No new transaction will be created.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="collectionToFill">Collection to fill with the requested TokenEntity objects</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">expression to specify the sort order of the fetched entities into collectionToFill. Specify null if no sorting is required. </param>
		/// <param name="entityFactoryToUse">The entity factory which should be used by the DQE to create new entity objects.</param>
        /// <param name="filter">Predicate to filter the resultset entities on.</param>
		/// <param name="userInstance">Instance to be used as a filter for the TokenEntity objects to return</param>
        /// <param name="pageNumber">If paging is required, the pagenumber which should be read. If no paging is required, specify 0.</param>
        /// <param name="pageSize">If paging is required, the pagesize which should be read. If no paging is required, specify 0.</param>
        /// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity userInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on this DAO instance and stays in effect for later calls on
			// it.
			base.EntityFactoryToUse = entityFactoryToUse;
			// A fresh fields object supplies the descriptor that the user-key predicate compares
			// against.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TokenEntity);
			// A null userInstance adds no condition, so without a caller filter the fetch returns
			// all tokens.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(userInstance, fieldsToReturn);
			if(filter != null)
			{
				// The caller's filter is ANDed onto the user filter, so it can only narrow the
				// rows.
				selectFilter.AddWithAnd(filter);
			}
			// No relations or prefetch path are passed. A page number and page size of 0 mean no
			// paging.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}
		
		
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
			// Passes straight through to the base fetch with the caller's arguments unchanged.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		
		/// <summary>Deletes one or more entities of type 'TokenEntity' using a bulk delete query.</summary>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
        /// <param name="userInstance">Instance to be used as a filter for the TokenEntity objects to delete</param>
		/// <returns>Amount deleted</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity userInstance)
		{
			// This fields object only supplies the descriptor for the user-key predicate.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TokenEntity);
			// A null userInstance leaves the filter empty, so the delete matches every token row.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(userInstance, fieldsToReturn);
			// Returns the number of rows the database reports as deleted.
			return base.DeleteMulti(containingTransaction, selectFilter);
		}


		/// <summary>Updates all entities of type 'TokenEntity' using a bulk update query.</summary>
        /// <param name="entityWithNewValues">An entity of the correct type with all the new values for the entities which have to be updates, though only those field(s) which are set (different from null) will be used in the bulk update query.</param>
        /// <param name="containingTransaction">Transaction to add the action for into. When not needed, specify null</param>
		/// <param name="userInstance">Instance to be used as a filter for the TokenEntity objects to update</param>
		/// <returns>Amount updated</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity userInstance)
		{
			// This fields object only supplies the descriptor for the user-key predicate.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TokenEntity);
			// A null userInstance leaves the filter empty, so the update touches every token row.
			// Only fields set on entityWithNewValues are written.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(userInstance, fieldsToReturn);
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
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
			// With a transaction the result is null.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}

		/// <summary>Creates a DbDataAdapter object which is used by the actual physical fetch routines.</summary>
		/// <returns>A Dataadapter object</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter comes from the shared helper used by every DAO here.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.CreateDataAdapter();
		}

		/// <summary>
		/// Builds the user-key filter shared by fetch, delete and update. A null user yields an
		/// empty expression.
		/// </summary>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity userInstance, IEntityFields fieldsToReturn)
		{
			IPredicateExpression selectFilter = new PredicateExpression();
			if(userInstance!=null)
			{
				// Field index 3 of the Token entity is compared to the user's Id. The index must
				// follow the entity's field order. An instance that is not a UserEntity throws
				// InvalidCastException.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[3], ComparisonOperator.Equal, ((UserEntity)userInstance).Id));
			}
			return selectFilter;
		}
		#endregion
	}
}
