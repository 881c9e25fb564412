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
	/// <summary>DAO class for the FileRequestEntity table. Is able to construct Dynamic Queries for the FileRequestEntity class.</summary>
	public class FileRequestDAO : DaoBase
	{
		/// <summary> CTor</summary>
        public FileRequestDAO() : base(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), InheritanceHierarchyType.None, "FileRequestEntity", new FileRequestEntityFactory())
		{
		}

		/// <summary> CTor, which accepts a specification of which InheritanceInfoProvider to use.</summary>
		internal FileRequestDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) 
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary> Retrieves in the supplied collection all entities which are related via the passed relation with the passed entity.</summary>
		/// <param name="collectionToFill">Collection to fill with the entities</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="entityFactoryToUse">The entityfactory to use to create new entities, based on the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="fileInstance">FileEntity Instance to be used as the target in the relation.</param>
		/// <param name="containingTransaction">The transaction in which the action should run, or null if none is available</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded.</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity fileInstance, int pageNumber, int pageSize)
		{
			// The factory is stored on the DAO itself before the fetch, not only passed for this
			// call. Later calls on the same instance will also build entities with it.
			base.EntityFactoryToUse = entityFactoryToUse;
			// These fields give the column indexes for the FileId predicate below. They must
			// describe FileRequestEntity, because FileRequestFieldIndex values are looked up in
			// them.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity);
			// With fileInstance null, the filter starts empty and restricts nothing.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(fileInstance, fieldsToReturn);
			// An extra filter is joined with AND, so it can only narrow the result set: either the
			// requests of the given file, or all requests when no file is given.
			if(filter!=null)
				selectFilter.AddWithAnd(filter);

			// No relations, no prefetch path and no extra fields are passed, so a single table is
			// queried. Paging uses pageNumber and pageSize as given.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary> Retrieves as a datatable all the entities projected over the fields specified in the fields object. If  fields isn't specified,
		/// all fields of the entity are projected (so a 'SELECT *').</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, if any. Pass Null if no sorting is required.</param>
		/// <param name="selectFilter">Predicate to use for filtering  </param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with all the rows in the table reflected by the FileRequestEntity Type, projected over the fields
		/// which were specified in fields or * if fields is empty.</returns>
		/// <remarks>
		/// 	<br/><br/>
		/// 	Example use: 
		///		<code>
		///			FileRequestDAO dao = new FileRequestDAO();
		///			
		///			SortExpression sorter = new SortExpression(FileRequestFields.FieldXYZ | SortOperator.Ascending);
		///
		///			DataTable toReturnData = dao.GetMultiAsDataTable(25,sorter,filter,relations,0,50);
		///		</code>
		/// </remarks>
		public virtual DataTable GetMultiAsDataTable(System.Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// The arguments go to the base action unchanged. Only FileRequestEntity columns are
			// returned.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize); 
		}



		/// <summary>Performs a delete of multiple entities of the type mapped on this DAO, which match the filter, supplied. </summary>
		/// <param name="containingTransaction">The transaction the actions of this DAO should participate in. Can be null, but then the action
		/// is performed without a transaction.</param>
		/// <param name="fileInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <returns>the amount of rows affected</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity fileInstance) 
		{
			// These fields index the FileId column that the filter is built on.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity);
			// If fileInstance is null, the filter has no conditions, so no row is excluded and the
			// delete is not limited to one file.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(fileInstance, fieldsToReturn);
			// The return value is the number of rows the base delete reports as affected; it is
			// zero when nothing matched.
			return base.DeleteMulti(containingTransaction, selectFilter);
		}



		/// <summary>Updates entities in the persistent storage using the values in the entity passed and a filter for selecting which entities to update</summary>
		/// <param name="entityWithNewValues">The entity object holding the new values. It's uses its the context the fields which are marked as 'Changed' to build the query for
		/// updating the entities in the persistent storage</param>
		/// <param name="containingTransaction">The transaction to use with the persistent storage</param>
		/// <param name="fileInstance">Related entity parameter which will be used to filter on. May be null</param>
		/// <returns>The amount of rows that were affected</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity fileInstance) 
		{
			// These fields index the FileId column for the filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity);
			// A null fileInstance gives an empty filter, so the update is not restricted to one
			// file's requests.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(fileInstance, fieldsToReturn);
			// Only fields marked as changed on entityWithNewValues are written, to every row the
			// filter matches.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, selectFilter);
		}




		
		
		/// <summary>Determines the connection to use for a particular task.</summary>
		/// <param name="transactionToUse">The transaction to use. If not Null, this method will ignore the connection property value. </param>
		/// <returns>IDbConnection instance, ready to use.</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// The connection comes from DbUtils; the connection of a supplied transaction takes
			// precedence.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DbDataAdapter object and returns it</summary>
		/// <returns>A ready to use dbDataAdapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The adapter is created by DbUtils, so all DAOs use the same provider.
			return DbUtils.CreateDataAdapter();
		}
	
		/// <summary>Creates a predicateexpression which should be used as the filter of the query, based on the fields of the entities referenced by this DAO</summary>
		/// <param name="fileInstance">Instance of entity ot use in the filter</param>
		/// <param name="fieldsToReturn">the fieldsobject to base the field index values on, which will be used in the predicateexpression</param>
		/// <returns>a ready to use filter.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity fileInstance, IEntityFields fieldsToReturn)
		{
			// create filter to use filter on FK fields.
			IPredicateExpression selectFilter = new PredicateExpression();
			// filter on FK(s) in table(s): FileEntity
			if(fileInstance != null)
			{
				// fileInstance must be a FileEntity, or the cast throws InvalidCastException. Its
				// Id is captured as a value at this point, so later changes to the instance do not
				// affect the filter.
				selectFilter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)FileRequestFieldIndex.FileId], ComparisonOperator.Equal, ((FileEntity)fileInstance).Id)); 
			}

			// The result is empty when no file is given. Callers add further conditions with AND.
			return selectFilter;
		}
	}
}
