using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>
	/// Collection class for working with a set of <see cref="RelationPrototypeEntity"/> objects.
	/// </summary>
	/// <remarks>
	/// Read the LLBLGen Pro user manual (General ORM Concepts - Entity Collections)
	/// to learn how to work with <see cref="RelationPrototypeCollection"/> objects.
	/// </remarks>
	[Serializable]
	public class RelationPrototypeCollection : EntityCollectionBase<RelationPrototypeEntity>
	{
		/// <summary>
		/// CTor
		/// </summary>
		public RelationPrototypeCollection() : base(new RelationPrototypeEntityFactory())
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>The elements in the array specified as initial contents are not cloned, so most likely you should not reuse the source array</remarks>
		public RelationPrototypeCollection(IList<RelationPrototypeEntity> initialContents) : base(new RelationPrototypeEntityFactory())
		{
			// The entities are added by reference, so later changes to them show through this
			// collection as well.
			this.AddRange(initialContents);
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="entityFactoryToUse">The entity factory to use for constructing new entity objects (deserialization).</param>
		public RelationPrototypeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected RelationPrototypeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		

		#region Custom Collection Methods


		/// <summary>
		/// Gets a datatable with all RelationPrototypeEntity objects which match the filter specified.
		/// </summary>
		/// <param name="selectFilter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No relations and no paging; the table holds at most maxNumberOfItemsToReturn rows.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}
		
		/// <summary>
		/// Gets a datatable with all RelationPrototypeEntity objects which match the filter specified.
		/// </summary>
		/// <param name="selectFilter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Walks the given relations, so the filter may refer to fields of related entities.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>
		/// Gets a datatable with all RelationPrototypeEntity objects which match the filter specified.
		/// </summary>
		/// <param name="selectFilter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">Page number to retrieve.</param>
		/// <param name="pageSize">Page size of the result page.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Static, so no collection transaction is involved and the result is a detached
			// DataTable.
			RelationPrototypeDAO dao = DAOFactory.CreateRelationPrototypeDAO();
			// The DAO takes its arguments in a different order from this method; keep the order
			// straight when editing the call.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>
		/// Retrieves an aggregate value using the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate.</param>
		/// <param name="aggregateToApply">Aggregate function to use on field.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When fieldIndex has a value outside the range of valid values</exception>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or group-by; only the aggregate is applied.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>
		/// Retrieves an aggregate value using the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate.</param>
		/// <param name="expressionToExecute">Optional expression to execute. If <i>not</i> null, the field index is ignored.</param>
		/// <param name="aggregateToApply">Aggregate function to use on field.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When fieldIndex has a value outside the range of valid values</exception>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// A non-null expression takes the place of the field in the query.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>
		/// Retrieves an aggregate value using the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate.</param>
		/// <param name="expressionToExecute">Optional expression to execute. If <i>not</i> null, the field index is ignored.</param>
		/// <param name="aggregateToApply">Aggregate function to use on field.</param>
		/// <param name="filter">Extra filter to limit resultset.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When fieldIndex has a value outside the range of valid values</exception>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// The filter limits the rows that are aggregated.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>
		/// Retrieves an aggregate value using the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate.</param>
		/// <param name="expressionToExecute">Optional expression to execute. If <i>not</i> null, the field index is ignored.</param>
		/// <param name="aggregateToApply">Aggregate function to use on field.</param>
		/// <param name="filter">Extra filter to limit resultset.</param>
		/// <param name="groupByClause">Optional 'group by' clause. Leave to null if not applicable.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When fieldIndex has a value outside the range of valid values</exception>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are passed as null ahead of the group-by.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>
		/// Retrieves an aggregate value using the aggregate function specified.
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate.</param>
		/// <param name="expressionToExecute">Optional expression to execute. If <i>not</i> null, the field index is ignored.</param>
		/// <param name="aggregateToApply">Aggregate function to use on field.</param>
		/// <param name="filter">Extra filter to limit resultset.</param>
		/// <param name="groupByClause">Optional 'group by' clause. Leave to null if not applicable.</param>
		/// <param name="relations">Optional related entities which have to be used in the query.</param>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">When fieldIndex has a value outside the range of valid values</exception>
		public virtual object GetScalar(RelationPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A one-field set is built because the scalar query selects exactly one value.
			IEntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already defined on the field survives a null argument; only a non-null
			// one replaces it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already on the field survives None; passing None for a plain field
			// gives the raw value with no aggregation.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			RelationPrototypeDAO dao = DAOFactory.CreateRelationPrototypeDAO();
			// Runs in the collection's Transaction, so uncommitted changes made in it are visible.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}

	

		#endregion
		
		#region Custom Collection Event Handlers
		#endregion
	#region Custom Code
		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns>the DAO instance for this type</returns>
		protected override IDao CreateDAOInstance()
		{
			// The base class uses this DAO for the fetches it carries out itself.
			return DAOFactory.CreateRelationPrototypeDAO();
		}
		
		/// <summary>Creates a new Transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>the new transaction</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// A new transaction object on each call; the caller owns and finishes it.
			return new Transaction(levelOfIsolation, name);
		}
	#endregion
}
}
