/*
 * Wraps an in-memory list of AssignedDefinedFieldPrototypeEntity objects and sends every database
 * read, write and aggregate through an AssignedDefinedFieldPrototypeDAO from DAOFactory. Instance
 * methods pass the collection's Transaction to the DAO, so their work runs inside whatever
 * transaction the collection currently holds. The static DataTable methods have no instance and so
 * no transaction. GetMultiManyToOne fills this collection with rows linked to one related entity,
 * while the delete and update variants act on the database only and leave the in-memory items
 * alone. Shorter overloads forward to the fullest one, filling gaps from collection properties,
 * null or zero.
 */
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
	[Serializable]
	public class AssignedDefinedFieldPrototypeCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity>	{
		/// <summary>
		/// Builds fetched rows with the entity's own factory, so every item is an
		/// AssignedDefinedFieldPrototypeEntity.
		/// </summary>
		public AssignedDefinedFieldPrototypeCollection():base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.AssignedDefinedFieldPrototypeEntityFactory())
		{
		}

		public AssignedDefinedFieldPrototypeCollection(IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.AssignedDefinedFieldPrototypeEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.AssignedDefinedFieldPrototypeEntityFactory())
		{
			// The items are added after the base constructor has set the factory, so the
			// collection already has its element factory when they arrive.
			this.AddRange(initialContents);
		}
		/// <summary>
		/// Lets the caller pick the factory that builds fetched entities instead of the default
		/// one.
		/// </summary>
		public AssignedDefinedFieldPrototypeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>
		/// Used when a [Serializable] collection is deserialized; this class declares no fields of
		/// its own, so the base constructor restores everything.
		/// </summary>
		protected AssignedDefinedFieldPrototypeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	
		public bool GetMultiManyToOne(IEntity definedFieldPrototypeInstance)
		{
			// Takes the limit and ordering from the collection's current MaxNumberOfItemsToReturn
			// and SortClauses, with page number and page size 0.
			return GetMultiManyToOne(definedFieldPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		public bool GetMultiManyToOne(IEntity definedFieldPrototypeInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(definedFieldPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
		public bool GetMultiManyToOne(IEntity definedFieldPrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			return GetMultiManyToOne(definedFieldPrototypeInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		/// <summary>
		/// Returns the DAO's or base fetch's success flag; the collection itself is the target the
		/// rows are loaded into.
		/// </summary>
		public virtual bool GetMultiManyToOne(IEntity definedFieldPrototypeInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			bool success = false;
			// success starts false and only ORs in the null test, so it ends up true exactly when
			// a related instance was passed.
			success |= null != definedFieldPrototypeInstance;
			if(!success)
			{
				// With no related instance there is nothing to join on, so this becomes a plain
				// filtered fetch through the base GetMulti, with no relations.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Setting SuppressClearInGetMulti keeps the current items in place; otherwise they
				// are removed before the DAO loads into this same collection.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				AssignedDefinedFieldPrototypeDAO dao = DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
				// The DAO receives this collection as the destination and EntityFactoryToUse to
				// build each row, so a factory given to the constructor also applies here.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, definedFieldPrototypeInstance, pageNumber, pageSize);
			}
		}

		/// <summary>
		/// Unlike GetMultiManyToOne there is no null branch; the instance goes straight to the DAO,
		/// and the DAO's count is returned.
		/// </summary>
		public int DeleteMultiManyToOne(IEntity definedFieldPrototypeInstance)
		{
			AssignedDefinedFieldPrototypeDAO dao = DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
			return dao.DeleteMulti(this.Transaction, definedFieldPrototypeInstance);
		}

		/// <summary>
		/// Only the changed fields of entityWithNewValues are written to every row linked to the
		/// given instance; the returned number comes from the DAO.
		/// </summary>
		public int UpdateMultiManyToOne(AssignedDefinedFieldPrototypeEntity entityWithNewValues, IEntity definedFieldPrototypeInstance)
		{
			AssignedDefinedFieldPrototypeDAO dao = DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, definedFieldPrototypeInstance);
		}
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Passes null relations and page number and page size 0.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			AssignedDefinedFieldPrototypeDAO dao = DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
			// The DAO takes its arguments in a different order, with selectFilter moved to third,
			// so a change here must keep that mapping.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

	#region Custom Methods
		public object GetScalar(AssignedDefinedFieldPrototypeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		public object GetScalar(AssignedDefinedFieldPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		public object GetScalar(AssignedDefinedFieldPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		public object GetScalar(AssignedDefinedFieldPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		/// <summary>
		/// Runs one aggregate or expression query on a single field. For example, field index X
		/// with Count and a filter yields one value for the filtered rows.
		/// </summary>
		public virtual object GetScalar(AssignedDefinedFieldPrototypeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fieldsToReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToReturn[0] = EntityFieldFactory.Create(fieldIndex);
			// A caller's non-null expression always wins; a null one only replaces a field that
			// had no expression, so an expression already on the field is kept.
			if(fieldsToReturn[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToReturn[0].ExpressionToApply = expressionToExecute;
			}
			// Same rule for the aggregate: Sum passed in overrides anything, but None leaves an
			// aggregate the field already carries, such as Max, untouched.
			if(fieldsToReturn[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToReturn[0].AggregateFunctionToApply = aggregateToApply;
			}
			AssignedDefinedFieldPrototypeDAO dao = DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
			return dao.GetScalar(fieldsToReturn, this.Transaction, filter, relations, groupByClause);
		}
		#endregion


		/// <summary>
		/// Supplies the DAO the base class uses for its own fetch and save calls, keeping them on
		/// the same table as the methods above.
		/// </summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
		}

		/// <summary>
		/// Gives the base class a Transaction with the requested isolation level and name when it
		/// has to start one.
		/// </summary>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
	}
}
