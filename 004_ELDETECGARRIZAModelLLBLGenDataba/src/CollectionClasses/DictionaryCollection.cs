/*
 * Keeps a list of DictionaryEntity objects and hands all database work to a DictionaryDAO from
 * DAOFactory. The static GetMultiAsDataTable overloads return a DataTable projection outside any
 * collection transaction. The GetScalar overloads, all forwarding to the six-argument version,
 * compute one aggregate or expression value inside the collection's Transaction.
 */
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
	[Serializable]
	public class DictionaryCollection : EntityCollectionBase<DictionaryEntity>
	{
		/// <summary>
		/// Default factory builds every fetched row as a DictionaryEntity.
		/// </summary>
		public DictionaryCollection() : base(new DictionaryEntityFactory())
		{
		}
		
		public DictionaryCollection(IList<DictionaryEntity> initialContents) : base(new DictionaryEntityFactory())
		{
			// Seeds the collection with the given entities after base setup.
			base.AddRange(initialContents);
		}

		/// <summary>
		/// Allows another factory to build fetched entities.
		/// </summary>
		public DictionaryCollection(IEntityFactory entityFactoryToUse): base(entityFactoryToUse)
		{
		}

		/// <summary>
		/// Serialization constructor; the state all lives in the base class.
		/// </summary>
		protected DictionaryCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}



			

		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Overload with null relations and page number and page size 0.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}




		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A new DAO is created per call, and no Transaction is passed since the method is
			// static.
			DaoClasses.DictionaryDAO dao = DAOFactory.CreateDictionaryDAO();
			// selectFilter moves to third place in the DAO call; the other arguments keep their
			// relative order.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		
		public object GetScalar(DictionaryFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}
		
		public object GetScalar(DictionaryFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		public object GetScalar(DictionaryFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
				
		public object GetScalar(DictionaryFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		
		/// <summary>
		/// Turns fieldIndex into a single-field EntityFields and returns whatever scalar the DAO
		/// produces for it with the given filter, relations and group-by.
		/// </summary>
		public virtual object GetScalar(DictionaryFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// The field keeps its own expression only when the caller passes null; any non-null
			// expressionToExecute replaces it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise, passing None preserves an aggregate the field carries, while Avg, for
			// example, overrides it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			DaoClasses.DictionaryDAO dao = DAOFactory.CreateDictionaryDAO();
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		
		/// <summary>
		/// Base-class hook supplying the DictionaryDAO for inherited fetch and save operations.
		/// </summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateDictionaryDAO();
		}
		
		/// <summary>
		/// Base-class hook creating a Transaction with the given isolation level and name.
		/// </summary>
		protected  override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
	}
}
