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
	/// <summary>Collection class for storing <see cref="FileEntity"/> objects.<br/><br/>As a collection it inherits from EntityCollectionBase, which means the entities can be accessed by index.</summary>
	/// <remarks>The collection class is used to store <see cref="ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileEntity"/> instances.</remarks>
	[Serializable]
	public class FileCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileEntity>	{
		/// <summary> CTor</summary>
		public FileCollection():base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.FileEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public FileCollection(IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.FileEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.FileEntityFactory())
		{
			// Existing entities are added as they are; nothing is fetched from the database.
			this.AddRange(initialContents);
		}
		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use as the factory in this entity collection.</param>
		public FileCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>Performs a projection of collection data into a new DataTable. This method applies paging and filtering and is affected by the sorting options provided.</summary>
		/// <param name= "selectFilter">The predicate expression which should be used when selecting the entities to return.</param>
		/// <param name= "maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name= "sortClauses">The sort clauses.</param>
		/// <returns>All entities of the amount specified which conform to the filter and paging criteria specified through the filter, contained in a DataTable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Zero for both page number and page size means no paging, so all matching rows up to
			// maxNumberOfItemsToReturn are returned.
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
			// Static method, so it has no transaction and no collection state. A new DAO is
			// created per call and the result is a detached DataTable.
			FileDAO dao = DAOFactory.CreateFileDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

	#region Custom Methods
		public object GetScalar(FileFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Passing null for expression, filter, relations and group-by means the field's own
			// expression is kept, no filter is applied and the aggregate runs over every row of
			// the table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		public object GetScalar(FileFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		public object GetScalar(FileFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		public object GetScalar(FileFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		/// <summary>
		/// Builds a single-field projection so the DAO returns one value, for example Count over
		/// the whole table or Max of one column under a filter. The result is an object and may be
		/// null or DBNull when no rows match.
		/// </summary>
		public virtual object GetScalar(FileFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToReturn[0] = EntityFieldFactory.Create(fieldIndex);
			// A field created by the factory can already carry an expression. That expression is
			// replaced only when a new one is passed, or when the field had none, in which case
			// null is assigned and nothing changes.
			if(fieldsToReturn[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToReturn[0].ExpressionToApply = expressionToExecute;
			}
			// The same rule holds for the aggregate. AggregateFunction.None never clears an
			// aggregate already on the field; any other value always replaces it.
			if(fieldsToReturn[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToReturn[0].AggregateFunctionToApply = aggregateToApply;
			}
			FileDAO dao = DAOFactory.CreateFileDAO();
			// Runs inside the collection's current transaction, if one is set, so the value
			// reflects uncommitted work in that transaction.
			return dao.GetScalar(fieldsToReturn, this.Transaction, filter, relations, groupByClause);
		}
		#endregion


		/// <summary>Creates a DAO instance to use for this typed collection</summary>
		protected override IDao CreateDAOInstance()
		{
			// Every retrieval through the base class uses this DAO, so it must always be the File
			// DAO to match the entity factory passed in the constructors.
			return DAOFactory.CreateFileDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <returns>the transaction to pass to the DAO</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
	}
}
