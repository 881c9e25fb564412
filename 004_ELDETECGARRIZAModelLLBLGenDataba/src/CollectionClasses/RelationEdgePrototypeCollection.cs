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
	/// Collection class for working with a set of <see cref="RelationEdgePrototypeEntity"/> objects.
	/// </summary>
	/// <remarks>
	/// Read the LLBLGen Pro user manual (General ORM Concepts - Entity Collections)
	/// to learn how to work with <see cref="RelationEdgePrototypeCollection"/> objects.
	/// </remarks>
	[Serializable]
	public class RelationEdgePrototypeCollection : EntityCollectionBase<RelationEdgePrototypeEntity>
	{
		/// <summary>
		/// CTor
		/// </summary>
		public RelationEdgePrototypeCollection() : base(new RelationEdgePrototypeEntityFactory())
		{
		}
		
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>The elements in the array specified as initial contents are not cloned, so most likely you should not reuse the source array</remarks>
		public RelationEdgePrototypeCollection(IList<RelationEdgePrototypeEntity> initialContents) : base(new RelationEdgePrototypeEntityFactory())
		{
			// The entities are added by reference, so later changes to them show through this
			// collection as well.
			this.AddRange(initialContents);
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="entityFactoryToUse">The entity factory to use for constructing new entity objects (deserialization).</param>
		public RelationEdgePrototypeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected RelationEdgePrototypeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		#region Class Property Declarations
		#endregion
		
		#region Custom Collection Methods
		
		/// <summary>
		/// Retrieves in this RelationEdgePrototypeCollection all RelationEdgePrototypeEntity objects which are related via a relation of type 'ManyToOne' with the passed in IEntity instance
		/// </summary>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, the entities matching the filter are fetched. Else the parameter has to be of type IEntity.</param>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity relationPrototypeInstance)
		{
			// Falls back to the collection's own limit and sort; 0 and 0 turn paging off.
			return GetMultiManyToOne(relationPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>
		/// Retrieves in this RelationEdgePrototypeCollection all RelationEdgePrototypeEntity objects which are related via a relation of type 'ManyToOne' with the passed in IEntity instance
		/// </summary>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, the entities matching the filter are fetched. Else the parameter has to be of type IEntity.</param>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity relationPrototypeInstance, IPredicateExpression filter)
		{
			// Same defaults as the single-argument overload, with the caller's filter added.
			return GetMultiManyToOne(relationPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>
		/// Retrieves in this RelationEdgePrototypeCollection all RelationEdgePrototypeEntity objects which are related via a relation of type 'ManyToOne' with the passed in IEntity instance
		/// </summary>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, the entities matching the filter are fetched. Else the parameter has to be of type IEntity.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order.</param>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity relationPrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Paging is turned off with 0 and 0, so the limit and sort apply to the whole result.
			return GetMultiManyToOne(relationPrototypeInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>
		/// Retrieves in this RelationEdgePrototypeCollection all RelationEdgePrototypeEntity objects which are related via a relation of type 'ManyToOne' with the passed in IEntity instance
		/// </summary>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, the entities matching the filter are fetched. Else the parameter has to be of type IEntity.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order.</param>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		/// <param name="pageNumber">Page number to retrieve.</param>
		/// <param name="pageSize">Page size of the result page.</param>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity relationPrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The flag only records whether the parent instance is null; it is not a result of any
			// query.
			bool successful = false;
			successful |= (relationPrototypeInstance == null);
			// With no parent instance this falls back to a plain filtered fetch, so a null parent
			// returns every entity that matches the filter, not an empty set.
			if(successful)
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			
			// Unless clearing is suppressed, entities already held are dropped first, so the
			// collection holds only this result afterwards.
			if(!base.SuppressClearInGetMulti)
			{
				base.Clear();
			}
			// A fresh DAO per call; the collection's Transaction is passed on so the fetch joins
			// any transaction in progress.
			RelationEdgePrototypeDAO dao = DAOFactory.CreateRelationEdgePrototypeDAO();
			// The DAO fills this collection directly; the return value only reports success.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, relationPrototypeInstance, pageNumber, pageSize);
		}

		

		/// <summary>
		/// Deletes in the database all RelationEdgePrototypeEntity objects which are related via a relation of type 'ManyToOne' with the passed in IEntity instance
		/// </summary>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, ALL row in the contained table will be deleted. Else the parameter has to be of type IEntity.</param>
		/// <returns>Amount of deleted records</returns>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public int DeleteMultiManyToOne(IEntity relationPrototypeInstance)
		{
			// A null parent is passed through unchanged and, per the documented contract, deletes
			// every row in the table.
			RelationEdgePrototypeDAO dao = DAOFactory.CreateRelationEdgePrototypeDAO();
			return dao.DeleteMulti(this.Transaction, relationPrototypeInstance);
		}

		/// <summary>
		/// Updates in the database all RelationEdgePrototypeEntity objects of type 'ManyToOne' which have to be related with the passed in IEntity instance. 
		/// Set fields are used as the new field values, so all entities in the database pointed to by this filter will have the same field values.
		/// </summary>
		/// <param name="entityWithNewValues">Entity with the new field values set, which are applied to the entities pointed to by the filter.</param>
		/// <param name="relationPrototypeInstance">Instance of entity of type IEntity. One of its relations of type 'ManyToOne' is used for retrieval of the related objects. The EntityType of this instance is assumed to be the only possible one for the relation to retrieve anyway. If the value is null, all entities in the database (as defined by the entity type of entityWithNewValues) will be affected with the new field values as defined. Else the parameter has to be of type IEntity.</param>
		/// <returns>Amount of updated records</returns>
		/// <exception cref="ORMQueryConstructionException">Thrown when a problem was encountered while constructing the query</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when a problem was encountered while executing the query</exception>
		public int UpdateMultiManyToOne( RelationEdgePrototypeEntity entityWithNewValues, IEntity relationPrototypeInstance)
		{
			// With a null parent every row gets the values set on entityWithNewValues.
			RelationEdgePrototypeDAO dao = DAOFactory.CreateRelationEdgePrototypeDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, relationPrototypeInstance);
		}



		/// <summary>
		/// Gets a datatable with all RelationEdgePrototypeEntity objects which match the filter specified.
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
		/// Gets a datatable with all RelationEdgePrototypeEntity objects which match the filter specified.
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
		/// Gets a datatable with all RelationEdgePrototypeEntity objects which match the filter specified.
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
			RelationEdgePrototypeDAO dao = DAOFactory.CreateRelationEdgePrototypeDAO();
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
		public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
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
		public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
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
		public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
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
		public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are passed as null ahead of the group-by, matching the parameter order of
			// the full overload.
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
		public virtual object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A one-field set is built because the scalar query selects exactly one value.
			IEntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already defined on the field is kept unless the caller supplies one,
			// so null never clears it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already on the field is kept when the caller passes None.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			RelationEdgePrototypeDAO dao = DAOFactory.CreateRelationEdgePrototypeDAO();
			// Runs in the collection's Transaction, so the value sees uncommitted changes made in
			// it.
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
			return DAOFactory.CreateRelationEdgePrototypeDAO();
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
