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
	/// <summary>Collection class for storing and retrieving <see cref="UsersInRolesEntity"/> objects.</summary>
	[Serializable]
	public class UsersInRolesCollection : EntityCollectionBase<UsersInRolesEntity>
	{
		/// <summary>Default CTor</summary>
		public UsersInRolesCollection() : base(new UsersInRolesEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public UsersInRolesCollection(IList<UsersInRolesEntity> initialContents) : base(new UsersInRolesEntityFactory())
		{
			// The entities are added to this collection as given; the initial list itself is not
			// kept.
			base.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse"> The factory to use, which will produce the specific type of entities this collection holds.</param>
		public UsersInRolesCollection(IEntityFactory entityFactoryToUse): base(entityFactoryToUse)
		{
		}

		/// <summary>Deserialization constructor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected UsersInRolesCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}



				
		/// <summary> Retrieves in this instance all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <returns>true if succeeded and at least 1 row was found, false otherwise</returns>
		/// <remarks>Contrary to GetMultiUsingPagingInfo, this method will fetch all qualifying entities.</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			// Paging values of zero mean no paging, so the whole qualifying set up to the current
			// MaxNumberOfItemsToReturn is fetched with the collection's current SortClauses.
			return this.GetMultiManyToOne(roleInstance, userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		
		/// <summary> Retrieves in this instance all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was found, false otherwise</returns>
		/// <remarks>Contrary to GetMultiUsingPagingInfo, this method will fetch all qualifying entities.</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, IPredicateExpression filter)
		{
			// Same as the two-instance overload, with the extra filter combined with the relation
			// filter.
			return this.GetMultiManyToOne(roleInstance, userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}


		/// <summary> Retrieves in this instance all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order. Pass Null if no sort order is required.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded and at least 1 row was found, false otherwise</returns>
		/// <remarks>Contrary to GetMultiUsingPagingInfo, this method will fetch all qualifying entities.</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Zero page number and size disable paging, so only maxNumberOfItemsToReturn limits
			// the result.
			return this.GetMultiManyToOne(roleInstance, userInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

/// <summary> Retrieves in this instance all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order. Pass Null if no sort order is required.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">Page number to retrieve</param>
		/// <param name="pageSize">Page size of the result page</param>
		/// <returns>true if succeeded and at least 1 row was found, false otherwise</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// allOk only tells whether any related instance was passed; it starts false so that
			// two nulls mean no relation filter at all.
			bool allOk = false;
			// The checks are OR-ed, so one non-null instance is enough to take the DAO path; the
			// other may stay null and then adds no condition.
			allOk |= roleInstance!=null;
			allOk |= userInstance!=null;
			
			// With both instances null the call falls back to the plain base fetch, so the result
			// is filtered only by the extra filter and not by role or user.
			if(!allOk)
			{
				// No relation collection is passed here, so the filter must reference only
				// UsersInRoles fields.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Unless SuppressClearInGetMulti is set, the collection is emptied first so the
				// result holds only this query's rows; with it set, fetched rows are appended to
				// what is already there.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				// A new DAO is created per call, so no query state carries over between calls on
				// this collection.
				DaoClasses.UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
				// The collection's own Transaction is passed so the read joins any active
				// transaction; when it is null the DAO picks its own connection.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, roleInstance, userInstance, pageNumber, pageSize);
			}

		}
					
		/// <summary> Deletes in the database all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <returns>the number of deleted entities</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			// Unlike the fetch, this method has no null fallback here; which rows are hit when
			// both instances are null depends on the filter the DAO builds from them.
			DaoClasses.UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// Runs in the collection's Transaction when one is set, so the delete commits or rolls
			// back with it.
			return dao.DeleteMulti(this.Transaction, roleInstance, userInstance);
		}
		
		/// <summary> Updates in the database all UsersInRolesEntity objects which have a relation of the specified type with the passed in instances</summary>
		/// <param name="roleInstance">Parameter to filter on</param>
		/// <param name="userInstance">Parameter to filter on</param>
		/// <returns>the number of updated entities</returns>
		public int UpdateMultiManyToOne(UsersInRolesEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity roleInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			// Only the fields marked as changed in entityWithNewValues are written, to every row
			// matching the role and user filter.
			DaoClasses.UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, roleInstance, userInstance);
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
			// Passing null relations and zero paging returns the full set capped only by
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
			// Static, so no collection Transaction is available and the DAO uses its own
			// connection.
			DaoClasses.UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		/// <summary>
		/// Applies the aggregate to the specified field index
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the result of applying the aggregate function to the specified field</returns>
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, AggregateFunction aggregateToApply)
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
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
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
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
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
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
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
		public virtual object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// One field is enough because a scalar query returns a single value, from column zero.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// A field may already carry an expression; it is kept unless the caller supplies a new
			// one, so passing null never wipes an existing expression.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise an aggregate already on the field survives a None argument; only a non-None
			// aggregate replaces it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			DaoClasses.UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// Runs in the collection's Transaction when set, so the aggregate sees uncommitted
			// changes made in that transaction.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Returns a new DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			// The base class uses this to get a DAO matching the entity type, so it must return
			// the UsersInRoles DAO.
			return DAOFactory.CreateUsersInRolesDAO();
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns> A new transaction object.</returns>
		protected  override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The transaction owns its connection, and every DAO call given this transaction runs
			// on that connection until it is committed or rolled back.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
