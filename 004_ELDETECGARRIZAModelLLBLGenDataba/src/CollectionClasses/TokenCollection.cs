using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data;
		
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>CollectionClass for 1:n related instances of 'TokenEntity'.<br/><br/></summary>
	[Serializable]
	public class TokenCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<TokenEntity>
	{
		/// <summary> Initializes a new instance of the <see cref="TokenCollection"/> class.</summary>
		public TokenCollection() : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.TokenEntityFactory())
		{			
		}

		/// <summary> Initializes a new instance of the <see cref="TokenCollection"/> class.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public TokenCollection(IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TokenEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.TokenEntityFactory())
		{
			// Entities are added through the factory-backed base collection, so the contents must
			// already be TokenEntity instances.
			this.AddRange(initialContents);
		}

		/// <summary> Initializes a new instance of the <see cref="TokenCollection"/> class.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public TokenCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary> CTor for serialization</summary>
		protected TokenCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}		


		/// <summary> Retrieves in this TokenCollection all TokenEntity objects which are related via a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			// Takes the collection's own MaxNumberOfItemsToReturn and SortClauses, with no extra
			// filter, and passes 0 for page number and size so paging stays off.
			return GetMultiManyToOne(userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary> Retrieves in this TokenCollection all TokenEntity objects which are related via a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, IPredicateExpression filter)
		{
			// Same defaults as the overload above, with the caller's filter added on top of the
			// user match.
			return GetMultiManyToOne(userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Retrieves in this TokenCollection all TokenEntity objects which are related via a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Passes page number and size as 0, so every match up to maxNumberOfItemsToReturn is
			// fetched at once.
			return GetMultiManyToOne(userInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary> Retrieves in this TokenCollection all TokenEntity objects which are related via a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// With only one related instance, this flag is simply whether userInstance is
			// non-null.
			bool allFieldsUsed = false;
			allFieldsUsed |= (userInstance!=null);

			// With a null user there is nothing to relate to, so this becomes a plain filtered
			// fetch over all Token rows.
			if (!allFieldsUsed)
			{
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Clear it out first
				if(!base.SuppressClearInGetMulti) 
				{
					// Without this clear, tokens from an earlier fetch would stay and mix with the
					// new result; setting SuppressClearInGetMulti lets a caller add to the
					// existing contents instead.
					this.Clear();
				}
				
				var dao = DAOFactory.CreateTokenDAO();
				// The fetch runs inside this collection's Transaction, so it sees uncommitted
				// changes made in that same transaction.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, userInstance, pageNumber, pageSize);
			}
		}			

		/// <summary> Deletes in the database all entities of type 'TokenEntity' which are related via a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)
		{
			// The delete acts on the database directly and leaves the entities already held in
			// this collection untouched.
			var dao = DAOFactory.CreateTokenDAO();
			// Runs inside this collection's Transaction and returns the number of token rows
			// removed.
			return dao.DeleteMulti(this.Transaction, userInstance);
		}			
    
		/// <summary> Updates in the database all entities of type 'TokenEntity' using the passed in entity with new values, using a relation of type 'ManyToOne' with the passed in UserEntity</summary>
		/// <param name="entityWithNewValues">Entity having new field values set. Only fields which have changed will be updated. The rest will be ignored.</param>
		/// <param name="userInstance">The userInstance on the one side of the relations</param>
		/// <returns>The amount of updated elements</returns>
		public int UpdateMultiManyToOne(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.TokenEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity userInstance)		
		{
			// Only fields marked as changed on entityWithNewValues are written to each matched
			// token row.
			var dao = DAOFactory.CreateTokenDAO();
			// Runs inside this collection's Transaction and returns the number of rows updated,
			// which is 0 when no token matched.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, userInstance);
		}			
    



		/// <summary> Returns a prefilled typed datatable with the projection specified by selectFilter without performing a standard fetch action.</summary>
		/// <param name="selectFilter">The filter containing the fields to retrieve and the filter to execute</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No relations are walked and paging stays off, so the query covers only the Token
			// table.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary> Returns a prefilled typed datatable with the projection specified by selectFilter without performing a standard fetch action.</summary>
		/// <param name="selectFilter">The filter containing the fields to retrieve and the filter to execute</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Page number and size of 0 keep paging off while still allowing joins through the
			// given relations.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary> Returns a prefilled typed datatable with the projection specified by selectFilter without performing a standard fetch action.</summary>
		/// <param name="selectFilter">The filter containing the fields to retrieve and the filter to execute</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset to return.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A static method has no collection Transaction, so this query runs outside any
			// transaction this class manages.
			var dao = DAOFactory.CreateTokenDAO();
			// The DAO takes its arguments in a different order than this method; selectFilter
			// comes third there.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>
		/// Determines the value in the database for the fieldIndex as a scalar value
		/// </summary>
		/// <param name="fieldIndex">Index of the field to execute the scalar query on</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the scalar value</returns>
		public object GetScalar(TokenFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Null expression, filter, relations and group-by mean a single aggregate over the
			// whole Token table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>
		/// Determines the value in the database for the fieldIndex. If field is .Expression type u can pass the expressionToExecute parameter to specify an expression to execute
		/// </summary>
		/// <param name="fieldIndex">Index of the field to execute the scalar query on</param>
		/// <param name="expressionToExecute">the expression to execute for expression fields.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns></returns>
		public object GetScalar(TokenFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// No filter, relations or grouping, so the aggregate covers every Token row.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>
		/// Determines the value in the database for the fieldIndex. If field is .Expression type u can pass the expressionToExecute parameter to specify an expression to execute
		/// </summary>
		/// <param name="fieldIndex">Index of the field to execute the scalar query on</param>
		/// <param name="expressionToExecute">the expression to execute for expression fields.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns></returns>
		public object GetScalar(TokenFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Relations and group-by stay null, so the filter can only refer to Token fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>
		/// Determines the value in the database for the fieldIndex. If field is .Expression type u can pass the expressionToExecute parameter to specify an expression to execute
		/// </summary>
		/// <param name="fieldIndex">Index of the field to execute the scalar query on</param>
		/// <param name="expressionToExecute">the expression to execute for expression fields.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="groupByClause">GroupBy definition for clause used in aggregate queries.</param>
		/// <returns></returns>
		public object GetScalar(TokenFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations are null here, so the filter and grouping are limited to Token fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>
		/// Determines the value in the database for the fieldIndex. If field is .Expression type u can pass the expressionToExecute parameter to specify an expression to execute
		/// </summary>
		/// <param name="fieldIndex">Index of the field to execute the scalar query on</param>
		/// <param name="expressionToExecute">the expression to execute for expression fields.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="groupByClause">GroupBy definition for clause used in aggregate queries.</param>
		/// <returns></returns>
		public virtual object GetScalar(TokenFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A one-field set, because a scalar query returns exactly one column.
			EntityFields fields = new EntityFields(1);
			fields[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// The field keeps its own expression unless the caller supplies one, so passing null
			// never clears an expression the field already defines.
			if(fields[0].ExpressionToApply == null || expressionToExecute!=null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// The field keeps its own aggregate unless the caller asks for one. For example, a
			// field defined with Sum called with None stays Sum.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			var dao = DAOFactory.CreateTokenDAO();
			// Runs inside this collection's Transaction. The result is the raw database value as
			// an object, which the caller must cast.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateTokenDAO();
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			// Each transaction created through the base collection is a new SQL Server transaction
			// with the requested isolation level.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
