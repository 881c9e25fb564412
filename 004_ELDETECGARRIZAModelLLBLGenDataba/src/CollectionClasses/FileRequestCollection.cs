using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing <see cref="FileRequestEntity"/> objects.<br/><br/>As a collection it inherits from EntityCollectionBase, which means the entities can be accessed by index.</summary>
	/// <remarks>The collection class is used to store <see cref="ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileRequestEntity"/> instances.</remarks>
	[Serializable]
	public class FileRequestCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileRequestEntity>	{
		/// <summary> CTor</summary>
		public FileRequestCollection():base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.FileRequestEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public FileRequestCollection(IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileRequestEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.FileRequestEntityFactory())
		{
			this.AddRange(initialContents);
		}
		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use as the factory in this entity collection.</param>
		public FileRequestCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileRequestCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	
		/// <summary>Gets multi-many-to-one related entities by properties of the related entities identified by the passed type.</summary>
		/// <param name="fileInstance">The target type's instance to search the file property on.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity fileInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, with no extra
			// filter and no paging, because zero page number and page size turn paging off.
			return GetMultiManyToOne(fileInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Gets multi-many-to-one related entities by properties of the related entities identified by the passed type.</summary>
		/// <param name="fileInstance">The target type's instance to search the file property on.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity fileInstance, IPredicateExpression filter)
		{
			// The same as above, but the extra filter is combined with the file condition and
			// further limits the requests that are loaded.
			return GetMultiManyToOne(fileInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
		/// <summary>Gets multi-many-to-one related entities by properties of the related entities identified by the passed type.</summary>
		/// <param name="fileInstance">The target type's instance to search the file property on.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity fileInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			return GetMultiManyToOne(fileInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		/// <summary>Gets multi-many-to-one related entities by properties of the related entities identified by the passed type.</summary>
		/// <param name="fileInstance">The target type's instance to search the file property on.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size of the page to retrieve</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity fileInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			bool success = false;
			// A null fileInstance means there is no related file to filter on. The call then falls
			// back to a plain filtered fetch, with filter alone deciding which requests are
			// loaded.
			success |= null != fileInstance;
			if(!success)
			{
				// The base fetch clears the collection itself according to its own settings, so no
				// explicit Clear is needed on this path.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Clear before fetching so the results replace the current contents. When
				// SuppressClearInGetMulti is set, the fetched requests are appended instead, and
				// an entity loaded twice can appear twice.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				FileRequestDAO dao = DAOFactory.CreateFileRequestDAO();
				// The DAO adds a condition on the request's file relation using fileInstance,
				// combined with the extra filter, and fills this collection using the collection's
				// transaction and entity factory.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, fileInstance, pageNumber, pageSize);
			}
		}

		/// <summary>Deletes multi-many-to-one related entities</summary>
		/// <param name="fileInstance">The target type's instance to search the <seealso cref="FileEntity"/> property on.</param>
		/// <returns>The number of objects deleted</returns>
		public int DeleteMultiManyToOne(IEntity fileInstance)
		{
			// Deletes directly in the database the requests whose file matches fileInstance.
			// Entities already loaded in this collection are not removed from it, so the
			// collection can go stale.
			FileRequestDAO dao = DAOFactory.CreateFileRequestDAO();
			return dao.DeleteMulti(this.Transaction, fileInstance);
		}

		/// <summary>Updates multi-many-to-one related entities, set to new values or to null.</summary>
		/// <param name="entityWithNewValues">The target type's instance which contains the new values for the updates to set.</param>
		/// <param name="fileInstance">The target type's instance to search the <seealso cref="FileEntity"/> property on.</param>
		/// <returns>The number of updated entitied.</returns>
		public int UpdateMultiManyToOne(FileRequestEntity entityWithNewValues, IEntity fileInstance)
		{
			// Every matching request row receives the changed field values of entityWithNewValues
			// in one statement. The return value is the row count, which can be zero when the file
			// has no requests.
			FileRequestDAO dao = DAOFactory.CreateFileRequestDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, fileInstance);
		}
		/// <summary>Performs a projection of collection data into a new DataTable. This method applies paging and filtering and is affected by the sorting options provided.</summary>
		/// <param name= "selectFilter">The predicate expression which should be used when selecting the entities to return.</param>
		/// <param name= "maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name= "sortClauses">The sort clauses.</param>
		/// <returns>All entities of the amount specified which conform to the filter and paging criteria specified through the filter, contained in a DataTable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// With no relations and zero paging, every matching request up to the maximum is
			// returned as a table.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Performs a projection of collection data into a new DataTable. This method applies paging and filtering and is affected by the sorting options provided.</summary>
		/// <param name= "selectFilter">The predicate expression which should be used when selecting the entities to return.</param>
		/// <param name= "maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name= "sortClauses">The sort clauses.</param>
		/// <param name= "relations">The set of relations to walk to create the query.</param>
		/// <returns>All entities of the amount specified which conform to the filter and paging criteria specified through the filter, contained in a DataTable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Performs a projection of collection data into a new DataTable. This method applies paging and filtering and is affected by the sorting options provided.</summary>
		/// <param name= "selectFilter">The predicate expression which should be used when selecting the entities to return.</param>
		/// <param name= "maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name= "sortClauses">The sort clauses.</param>
		/// <param name= "relations">The set of relations to walk to create the query.</param>
		/// <param name= "pageNumber">The page number to retrieve.</param>
		/// <param name= "pageSize">The page size of the page to retrieve.</param>
		/// <returns>All entities of the amount specified which conform to the filter and paging criteria specified through the filter, contained in a DataTable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Static call with a fresh DAO and no transaction, so uncommitted changes made in
			// another transaction are not visible here.
			FileRequestDAO dao = DAOFactory.CreateFileRequestDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

	#region Custom Methods
		public object GetScalar(FileRequestFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// The defaults mean no filter, no relations and no grouping, so the aggregate covers
			// the whole request table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		public object GetScalar(FileRequestFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		public object GetScalar(FileRequestFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		public object GetScalar(FileRequestFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		/// <summary>
		/// Projects one request field, optionally aggregated. With a group-by clause the query can
		/// yield several rows, yet only a single value comes back.
		/// </summary>
		public virtual object GetScalar(FileRequestFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToReturn[0] = EntityFieldFactory.Create(fieldIndex);
			// A factory-set expression is kept unless a replacement is passed in.
			if(fieldsToReturn[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToReturn[0].ExpressionToApply = expressionToExecute;
			}
			// AggregateFunction.None cannot remove an aggregate that the field already carries.
			if(fieldsToReturn[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToReturn[0].AggregateFunctionToApply = aggregateToApply;
			}
			FileRequestDAO dao = DAOFactory.CreateFileRequestDAO();
			return dao.GetScalar(fieldsToReturn, this.Transaction, filter, relations, groupByClause);
		}
		#endregion


		/// <summary>Creates a DAO instance to use for this typed collection</summary>
		protected override IDao CreateDAOInstance()
		{
			// Must stay the FileRequest DAO, because the base class uses it for every fetch, save
			// and delete of this collection.
			return DAOFactory.CreateFileRequestDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <returns>the transaction to pass to the DAO</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
	}
}
