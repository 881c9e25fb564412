using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing TasksInRolesEntity objects.</summary>
	[Serializable]
	public class TasksInRolesCollection : EntityCollectionBase<TasksInRolesEntity>
	{
		/// <summary>CTor</summary>
		/// <remarks>Creates a new, empty collection which will use a factory of type <see cref="TasksInRolesEntityFactory"/> to produce new TasksInRolesEntity objects.</remarks>
		public TasksInRolesCollection():base(new TasksInRolesEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">Initial set of elements of this collection</param>
		/// <remarks>Creates a new collection which will use a factory of type <see cref="TasksInRolesEntityFactory "/> to produce new TasksInRolesEntity objects </remarks>
		public TasksInRolesCollection(IList<TasksInRolesEntity> initialContents) : base(new TasksInRolesEntityFactory())
		{
			// The given link entities are added after the collection is created with the default
			// factory.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use when peforming collection operations.</param>
		/// <remarks>Creates a new, empty collection which will use the passed in factory to produce new TasksInRolesEntity objects.</remarks>
		public TasksInRolesCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TasksInRolesCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}



		/// <summary> Gets multi ManyToOne using the many to one role collection.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity taskInstance)
		{
			// Both paging values are zero and no extra filter is given. The collection's own limit
			// and sort are used.
			return GetMultiManyToOne(roleInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}
		
		/// <summary> Gets multi ManyToOne using the many to one role collection .<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity taskInstance, IPredicateExpression filter)
		{
			// The extra filter applies on top of the role and task conditions. Paging values are
			// zero.
			return GetMultiManyToOne(roleInstance, taskInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Gets multi ManyToOne using the many to one role collection.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Caller-supplied limit, sort and filter, with no page requested.
			return GetMultiManyToOne(roleInstance, taskInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary> Gets multi ManyToOne using the many to one role collection.<br/><br/> <i>Collection-based Relationship.</i></summary>
		/// <param name="roleInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to get entities for.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded</returns>
		public virtual bool GetMultiManyToOne(IEntity roleInstance, IEntity taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// This check is true when at least one related entity is given.
			bool toReturn = false;
			toReturn |= (roleInstance!=null);
			toReturn |= (taskInstance!=null);
			// When both related entities are null, the relation filter is skipped entirely. The
			// base GetMulti runs with only the extra filter, and the clear step below is not
			// reached from this branch.
			if(!toReturn)
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			
			// With SuppressClearInGetMulti set, results from repeated calls accumulate in this
			// collection.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			TasksInRolesDAO dao = DAOFactory.CreateTasksInRolesDAO();
			// A null related entity places no condition on its side of the link. A non-null one
			// restricts the rows to links pointing at it. The extra filter is combined with these
			// conditions.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, roleInstance, taskInstance, pageNumber, pageSize);
		}




		/// <summary> Deletes in a single action all entities in the database which are related through a M:N relation to the passed in entity instance.</summary>
		/// <param name="roleInstance">Related entity of M:1 relation, to use as filter.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to use as filter.</param>
		/// <returns>The amount of deleted relations</returns>
		public int DeleteMultiManyToOne(IEntity roleInstance, IEntity taskInstance)
		{
			// The delete runs in the database within this collection's Transaction. Entities
			// already loaded in this collection are not removed by this call.
			TasksInRolesDAO dao = DAOFactory.CreateTasksInRolesDAO();
			// The return value is the number of deleted rows. Null related entities are passed
			// through to the DAO as they are.
			return dao.DeleteMulti(this.Transaction, roleInstance, taskInstance);
		}

		/// <summary> Updates in a single action all entities in the database which are related through a M:N relation to the passed in entity instance. Uses a double filter, both filters are optional.</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values and the fields which have new values set.</param>
		/// <param name="roleInstance">Related entity of M:1 relation, to use as filter.</param>
		/// <param name="taskInstance">Related entity of M:1 relation, to use as filter.</param>
		/// <returns>The amount of updated relations</returns>
		public int UpdateMultiManyToOne(TasksInRolesEntity entityWithNewValues, IEntity roleInstance, IEntity taskInstance)
		{
			// Only the fields changed on entityWithNewValues are written to every matching row.
			// This collection's loaded entities are not refreshed.
			TasksInRolesDAO dao = DAOFactory.CreateTasksInRolesDAO();
			// The return value is the number of rows updated within this collection's Transaction.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, roleInstance, taskInstance);
		}
		


		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. </summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No relations are walked and paging values are zero.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. </summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		/// <param name="relations">Relations to walk</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Relations allow the filter to use fields of joined role or task entities. Paging
			// values are zero.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Gets a datatable with the values of specific fields only for the entities matching the filter passed in. Uses the exclude set of the passed in field set. <br/> 
		/// The resultset will be paged by using the pageNumber and pageSize parameters</summary>
		/// <param name="selectFilter">Filter for what to select</param>
		/// <param name="maxNumberOfItemsToReturn">Max amount of rows to return</param>
		/// <param name="sortClauses">Sort to apply to the resultset</param>
		/// <param name="relations">Relations to walk</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// As a static method this has no collection Transaction, so the query runs outside any
			// transaction held by an instance.
			TasksInRolesDAO dao = DAOFactory.CreateTasksInRolesDAO();
			// A new table is returned. Nothing is loaded into a collection.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="aggregateToApply"></param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TasksInRolesFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// This aggregate covers every link row, because no filter, relations or grouping are
			// passed.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TasksInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// No filter is given, so all link rows are aggregated.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Scalar value</returns>
		public object GetScalar(TasksInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Relations are null, so the filter may only use fields of the link entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}


		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">A Predicate Expression being used as filter</param>
		/// <param name="groupByClause">The group by clause</param>
		public object GetScalar(TasksInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are null, so the filter and the grouping stay on link fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary> Gets a scalar value, calculated with the aggregate used in the fieldIndex. </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="expressionToExecute"></param>
		/// <param name="aggregateToApply"></param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="relations">Set of relations to walk to construct to total query</param>
		/// <param name="groupByClause">The group by clause</param>
		public virtual object GetScalar(TasksInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// The field keeps its own expression only when expressionToExecute is null. Otherwise
			// the caller's expression wins.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise, a caller aggregate other than None replaces any aggregate the field
			// already carries. For example, a field set to Max with a caller passing Count ends up
			// as Count.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			TasksInRolesDAO dao = DAOFactory.CreateTasksInRolesDAO();
			// The query runs inside this collection's Transaction.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		
		/// <summary>Creates an instance of the DAO class responsible for the preferred database adapter/type</summary>
		/// <returns>A new instance of the DAO class matching the used database adapter/type</returns>
		protected override IDao CreateDAOInstance()
		{
			// Each call returns a new TasksInRoles DAO.
			return DAOFactory.CreateTasksInRolesDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The isolation level of the transaction.</param>
		/// <param name="name">The name for the transaction.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The transaction carries the given isolation level and name.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
