using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Data.SqlTypes;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving <see cref="VersionEntity"/> objects.</summary>
	[Serializable]
	public class VersionCollection : EntityCollectionBase<VersionEntity>
	{
		/// <summary>Default CTor</summary>
		public VersionCollection() : base(new VersionEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public VersionCollection(IList<VersionEntity> initialContents) : base(new VersionEntityFactory())
		{
			// The entities are added to this collection as given; the initial list itself is not
			// kept.
			base.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse"> The factory to use, which will produce the specific type of entities this collection holds.</param>
		public VersionCollection(IEntityFactory entityFactoryToUse): base(entityFactoryToUse)
		{
		}

		/// <summary>Deserialization constructor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected VersionCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}



			

		/// <summary>Gets multiple entities, without specifying a predicate. 
		/// It will return the TOP x entities in the database, with a sort specification which is allowed to be empty (null), and doesn't specify a relation specification.
		/// </summary>
		/// <param name="selectFilter">The filter which will be used in the SELECT statement.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, specify null if no sorting is required.</param>
		/// <returns>a datatable filled with the requested entities</returns>
		/// <remarks>Will retrieve the full requested set!</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Null relations and zero paging fetch the full set, capped only by
			// maxNumberOfItemsToReturn.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary>Gets multiple entities, without specifying a predicate. 
		/// It will return the TOP x entities in the database, with a sort specification which is allowed to be empty (null).
		/// </summary>
		/// <param name="selectFilter">The filter which will be used in the SELECT statement.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, specify null if no sorting is required.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>a datatable filled with the requested entities</returns>
		/// <remarks>Will retrieve the full requested set!</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}




		/// <summary>Gets multiple entities, without specifying a predicate. 
		/// It will return the TOP x entities in the database, with a sort specification which is allowed to be empty (null).
		/// </summary>
		/// <param name="selectFilter">The filter which will be used in the SELECT statement.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, specify null if no sorting is required.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve (only used when using paged queries)</param>
		/// <param name="pageSize">The page size of the page to retrieve (only used with a paged query)</param>
		/// <returns>a datatable filled with the requested entities</returns>
		/// <remarks>Will retrieve the full requested set!</remarks>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Static, so no collection Transaction exists here and the DAO opens its own
			// connection.
			DaoClasses.VersionDAO dao = DAOFactory.CreateVersionDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public object GetScalar(VersionFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}
		
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public object GetScalar(VersionFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public object GetScalar(VersionFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
				
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <param name="groupByClause">the groupByClause to apply</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public object GetScalar(VersionFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <param name="relations">The relations.</param>
		/// <param name="groupByClause">the groupByClause to apply</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public virtual object GetScalar(VersionFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already on the field is kept unless a new one is passed, so null does
			// not clear it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already on the field is kept when None is passed; only a non-None value
			// overrides it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			DaoClasses.VersionDAO dao = DAOFactory.CreateVersionDAO();
			// Uses the collection's Transaction when set, so the value reflects uncommitted
			// changes in that transaction.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Returns a new DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			// The base class relies on this to obtain the Version DAO for its own database work.
			return DAOFactory.CreateVersionDAO();
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns> A new transaction object.</returns>
		protected  override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// DAO calls given this transaction share its connection until commit or rollback.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
