///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.4
// Code is generated using templates: CSharp, SelfServicing
//////////////////////////////////////////////////////////////
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
/// <summary>
///		Enhanced List for elements of type 'SequentialEntity'.<br/><br/>
/// </summary>
/// <remarks>It has further methods on fetching specific sets of data from the database. 
/// Use these methods to fetch sets of SequentialEntity objects using deep loading.
/// The more advanced fetch routines allows you to limit the set of objects retrieved and also how
/// deep the graph is to be fetched.<br/><br/></remarks>
/// <seealso cref="SequentialEntity"/>
[Serializable]
public class SequentialCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.SequentialEntity>
{
	#region Class Constructor
		/// <summary>
		/// CTor
		/// </summary>
		public SequentialCollection() : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.SequentialEntityFactory())
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		public SequentialCollection(IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.SequentialEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.SequentialEntityFactory())
		{
			// Entities are added in the list's order, after the base constructor has set the
			// factory.
			this.AddRange(initialContents);
		}

		/// <summary>
		/// CTor. Uses the given factory for constructing new entity instances
		/// </summary>
		/// <param name="entityFactoryToUse">Entity factory to use. </param>
		public SequentialCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		/// <summary>Constructor</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected SequentialCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
#endregion

#region Custom Collection code
/// <summary>
/// Retrieves in a new DataTable all entities matching the select filter.
/// </summary>
/// <param name="selectFilter">Predicate to use as the select filter</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">Sort clauses to sort remote data.</param>
/// <returns>DataTable with the fetched rows</returns>
public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
{
	// No relations are passed, so selectFilter may reference only sequence fields. Page number and
	// page size of 0 and 0 mean no paging.
	return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
}

/// <summary>
/// Retrieves in a new DataTable all entities matching the select filter.
/// </summary>
/// <param name="selectFilter">Predicate to use as the select filter</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">Sort clauses to sort remote data.</param>
/// <param name="relations">RelationCollection which contains the necessary relations to join any entity being referenced in the predicate, and the entity targeted by this collection.</param>
/// <returns>DataTable with the fetched rows</returns>
public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
{
	// Pass relations only when selectFilter touches fields of a related entity, so the query can
	// join them. Paging stays off.
	return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
}

/// <summary>
/// Retrieves in a new DataTable all entities matching the select filter, optionally paged.
/// </summary>
/// <param name="selectFilter">Predicate to use as the select filter</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">Sort clauses to sort remote data.</param>
/// <param name="relations">RelationCollection which contains the necessary relations to join any entity being referenced in the predicate, and the entity targeted by this collection.</param>
/// <param name="pageNumber">The page number to retrieve, basically a paging index into the resultset in database.</param>
/// <param name="pageSize">The size of the pages. Can be used together with PageNumber to page the resultset.</param>
/// <returns>DataTable with the fetched rows</returns>
public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
{
	// This method is static, so no collection transaction applies and the query runs on its own.
	ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.SequentialDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateSequentialDAO();
	// The DAO expects limit and sort before the filter, an order different from this method's
	// parameters.
	return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(SequentialFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// Without a filter the aggregate covers every sequence row.
	return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">expression to execute with aggregate function so a more complex expression is evaluated by the aggregate functions.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(SequentialFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// No filter is given, so the expression is aggregated over the whole table.
	return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">expression to execute with aggregate function so a more complex expression is evaluated by the aggregate functions.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <param name="filter">Predicate expression for use in the Where clause</param>
/// <returns>Scalar value</returns>
public object GetScalar(SequentialFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
{
	// No relations are passed, so the filter must use only this entity's own fields.
	return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">expression to execute with aggregate function so a more complex expression is evaluated by the aggregate functions.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <param name="filter">Predicate expression for use in the Where clause</param>
/// <param name="groupByClause">Groupby clause.</param>
/// <returns>Scalar value</returns>
public object GetScalar(SequentialFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// No relations are passed, so grouping and filtering are limited to this entity's fields.
	return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">Expression to execute.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <param name="filter">Predicate expression for use in the Where clause</param>
/// <param name="relations">Related elements by which is being joined.</param>
/// <param name="groupByClause">Groupby clause.</param>
/// <returns>Scalar value</returns>
public virtual object GetScalar(SequentialFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// A one-field set makes the query return a single value.
	SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
	// A fresh field is created on each call, so the changes below stay local to this query.
	fields[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
	// An expression already on the field survives a null expressionToExecute. The caller's
	// expression replaces it only when one is given.
	if(fields[0].ExpressionToApply == null || expressionToExecute != null)
	{
		fields[0].ExpressionToApply = expressionToExecute;
	}
	// AggregateFunction.None from the caller keeps an aggregate preset on the field. For example,
	// a preset Max with None passed still gives Max.
	if(fields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
	{
		fields[0].AggregateFunctionToApply = aggregateToApply;
	}

	ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.SequentialDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateSequentialDAO();
	// Runs in the collection's transaction. An empty match may come back as DBNull.
	return dao.GetScalar(fields, base.Transaction, filter, relations, groupByClause);
}

/// <summary>
/// Creates a new DAO instance so code which is in the base class can still use the proper DAO object.
/// </summary>
protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
{
	// Inherited fetch and save code gets its DAO here, so this must stay the sequence DAO.
	return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateSequentialDAO();
}

/// <summary>
/// Creates a new transaction object
/// </summary>
/// <param name="levelOfIsolation">The IsolationLevel to use for this transaction</param>
/// <param name="name">The name for the transaction</param>
protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
{
	// Transactions the base class starts for this collection use this project's Transaction type.
	return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
}
#endregion
}
}
