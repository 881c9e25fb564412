using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for StrongPasswordsPolicyEntity</summary>
	[Serializable]
	public class StrongPasswordsPolicyCollection : EntityCollectionBase<StrongPasswordsPolicyEntity>
	{



		#region Class Constructors

		/// <summary>Default CTor</summary>
		public StrongPasswordsPolicyCollection() : base(new StrongPasswordsPolicyEntityFactory())
		{
		}
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected StrongPasswordsPolicyCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents for this entity collection. It can be an array of objects or an IList implementation instance.</param>
		public StrongPasswordsPolicyCollection(IList<StrongPasswordsPolicyEntity> initialContents) : base(new StrongPasswordsPolicyEntityFactory())
		{
			// AddRange takes entities as given; an empty list leaves the collection empty.
			AddRange(initialContents);
		}


		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory instance to use, which is then used to (re)create the element objects in this collection.</param>
		public StrongPasswordsPolicyCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}
		#endregion


		/// <summary>Retrieves in a new DataTable all StrongPasswordsPolicy entities which match with the specified filter.</summary>
		/// <param name="selectFilter">A predicate or predicate expression which should be used as filter for the entities to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Relations are null and page number and size are 0, which requests one unpaged result
			// capped only by maxNumberOfItemsToReturn.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in a new DataTable all StrongPasswordsPolicy entities which match with the specified filter, using the relations passed in.</summary>
		/// <param name="selectFilter">A predicate or predicate expression which should be used as filter for the entities to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Retrieves in a new DataTable all StrongPasswordsPolicy entities which match with the specified filter, using the relations passed in, one page at a time.</summary>
		/// <param name="selectFilter">A predicate or predicate expression which should be used as filter for the entities to retrieve.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>DataTable with the rows requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			StrongPasswordsPolicyDAO dao = DAOFactory.CreateStrongPasswordsPolicyDAO();
			// The DAO takes its arguments in a different order than this method, with the row
			// limit first and the filter third; keep that order when editing the call.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate. the field index specified is the field the aggregate are applied on.</summary>
		/// <param name="fieldIndex">Field index of field to which to apply the aggregate function and expression</param>
		/// <param name="aggregateToApply">Aggregate function to apply. </param>
		/// <returns>the scalar value requested</returns>
		public object GetScalar(StrongPasswordsPolicyFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate and expression specified. the field index specified is the field the expression and aggregate are applied on.</summary>
		/// <param name="fieldIndex">Field index of field to which to apply the aggregate function and expression</param>
		/// <param name="expressionToExecute">The expression to execute. Can be null</param>
		/// <param name="aggregateToApply">Aggregate function to apply. </param>
		/// <returns>the scalar value requested</returns>
		public object GetScalar(StrongPasswordsPolicyFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate and expression specified. the field index specified is the field the expression and aggregate are applied on.</summary>
		/// <param name="fieldIndex">Field index of field to which to apply the aggregate function and expression</param>
		/// <param name="expressionToExecute">The expression to execute. Can be null</param>
		/// <param name="aggregateToApply">Aggregate function to apply. </param>
		/// <param name="filter">The filter to apply to retrieve the scalar</param>
		/// <returns>the scalar value requested</returns>
		public object GetScalar(StrongPasswordsPolicyFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate and expression specified. the field index specified is the field the expression and aggregate are applied on.</summary>
		/// <param name="fieldIndex">Field index of field to which to apply the aggregate function and expression</param>
		/// <param name="expressionToExecute">The expression to execute. Can be null</param>
		/// <param name="aggregateToApply">Aggregate function to apply. </param>
		/// <param name="filter">The filter to apply to retrieve the scalar</param>
		/// <param name="groupByClause">The groupby clause to apply to retrieve the scalar</param>
		/// <returns>the scalar value requested</returns>
		public object GetScalar(StrongPasswordsPolicyFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate and expression specified. the field index specified is the field the expression and aggregate are applied on.</summary>
		/// <param name="fieldIndex">Field index of field to which to apply the aggregate function and expression</param>
		/// <param name="expressionToExecute">The expression to execute. Can be null</param>
		/// <param name="aggregateToApply">Aggregate function to apply. </param>
		/// <param name="filter">The filter to apply to retrieve the scalar</param>
		/// <param name="relations">The relations to walk</param>
		/// <param name="groupByClause">The groupby clause to apply to retrieve the scalar</param>
		/// <returns>the scalar value requested</returns>
		public virtual object GetScalar(StrongPasswordsPolicyFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// The scalar query selects exactly one field, so the DAO returns a single value, for
			// example the Max of ID when fieldIndex is ID and the aggregate is Max.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// A field that comes with its own expression keeps it unless a non-null expression is
			// passed; passing null never clears it.
			if((fields[0].ExpressionToApply == null) || (expressionToExecute != null))
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// A field's own aggregate is replaced only when a real aggregate is passed;
			// AggregateFunction.None leaves an existing aggregate in place.
			if((fields[0].AggregateFunctionToApply == AggregateFunction.None) || (aggregateToApply != AggregateFunction.None))
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			StrongPasswordsPolicyDAO dao = DAOFactory.CreateStrongPasswordsPolicyDAO();
			// The scalar query runs inside this collection's transaction, if one is set, so it
			// sees uncommitted rows written in that transaction.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateStrongPasswordsPolicyDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
	}
}
