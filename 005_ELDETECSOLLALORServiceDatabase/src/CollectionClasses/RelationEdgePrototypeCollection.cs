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

namespace ELDETEC.SOLLALOR.Service.Database.CollectionClasses
{
/// <summary>
///		Enhanced List for elements of type 'RelationEdgePrototypeEntity'.<br/><br/>
/// </summary>
/// <remarks>It has further methods on fetching specific sets of data from the database. 
/// Use these methods to fetch sets of RelationEdgePrototypeEntity objects using deep loading.
/// The more advanced fetch routines allows you to limit the set of objects retrieved and also how
/// deep the graph is to be fetched.<br/><br/></remarks>
/// <seealso cref="RelationEdgePrototypeEntity"/>
[Serializable]
public class RelationEdgePrototypeCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity>
{
	#region Class Constructor
		/// <summary>
		/// CTor
		/// </summary>
		public RelationEdgePrototypeCollection() : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgePrototypeEntityFactory())
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		public RelationEdgePrototypeCollection(IList<ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity> initialContents) : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgePrototypeEntityFactory())
		{
			// Entities are added in list order after the factory is set.
			this.AddRange(initialContents);
		}

		/// <summary>
		/// CTor. Uses the given factory for constructing new entity instances
		/// </summary>
		/// <param name="entityFactoryToUse">Entity factory to use. </param>
		public RelationEdgePrototypeCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		/// <summary>Constructor</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected RelationEdgePrototypeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
#endregion

#region Custom Collection code
/// <summary>
/// Gets the entities which are related to the passed in relationPrototypeInstance with a m:1 relation. Uses the collection's sorting and limiting, no filtering or paging. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="relationPrototypeInstance">FK value which should be used to retrieve all related entities.</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance)
{
	// Uses the collection's limit and sort, with no filter. Page number and page size of 0 and 0
	// fetch the whole result unpaged.
	return GetMultiManyToOne(relationPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in relationPrototypeInstance with a m:1 relation. Uses the collection's sorting and limiting, and does use a filter. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="relationPrototypeInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
{
	// The filter is combined with the FK match; the limit and sort come from the collection.
	return GetMultiManyToOne(relationPrototypeInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in relationPrototypeInstance with a m:1 relation. Uses no paging, but does user specified limiting, sorting and filtering. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="relationPrototypeInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">sortClauses to sort on for the database query</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
{
	// Paging is off, so maxNumberOfItemsToReturn is the only cap.
	return GetMultiManyToOne(relationPrototypeInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in PK values, specifying a range to fetch. In this routine you can specify a page number and a page size. This allows for example show result sets with paging abilities. Based on the pagenumber and the pagesize the correct range of entities are retrieved. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="relationPrototypeInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <param name="sortClauses">sortClauses to sort on for the database query</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="pageNumber">The page number to retrieve, basically a paging index into the resultset in database.</param>
/// <param name="pageSize">The size of the pages. Can be used together with PageNumber to page the resultset.</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
{
	// This becomes true only with a non-null relationPrototypeInstance. Null switches the method
	// to a filter-only fetch.
	bool validParameters = false;
	
	// There are 1 fkParams, which are all valid
	validParameters |= (relationPrototypeInstance != null);
	
	// without an FK value, fetch using the filter only
	if(!validParameters)
	{
		// With a null relationPrototypeInstance the FK condition is dropped. A null filter too
		// returns all rows up to the limit, and without relations the filter may use only this
		// entity's fields.
		return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
	}

	// The clear must come before the DAO fill, or old entities stay alongside the new ones.
	// SuppressClearInGetMulti lets results accumulate across calls.
	if(!base.SuppressClearInGetMulti)
	{
		base.Clear();
	}

	// A new DAO is created on each call, so nothing is carried over between fetches.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
	// Fills this collection in place, using its transaction and its entity factory. The DAO's bool
	// result is returned unchanged.
	return dao.GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, filter, relationPrototypeInstance, pageNumber, pageSize);
}

/// <summary>
/// Deletes from the persistent storage all entities which are related to the passed in FK fields / PK fields. Uses the collection's transaction.
/// </summary>
/// <param name="relationPrototypeInstance">FK value which should be used to delete all related entities.</param>
/// <returns>Amount of deleted rows</returns>
public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance)
{
	// The delete joins the collection's transaction when one is set and commits or rolls back with
	// it.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
	// relationPrototypeInstance is passed on without a null check here. The result is the number
	// of rows deleted.
	return dao.DeleteMulti(base.Transaction, relationPrototypeInstance);
}

/// <summary>
/// Updates in the persistent storage all entities of this collection using the passed in entity as the new source of field values. Only fields which are changed ( IsDirty ) will be updated. Uses the collection's transaction.
/// </summary>
/// <param name="entityWithNewValues">Entity which has the values to update with other entities of the same type in the database.</param>
/// <param name="relationPrototypeInstance">FK value which should be used to replace all field values in the database which equal the current field value(s) of the entities in the collection.</param>
/// <returns>Amount of updated rows</returns>
public int UpdateMultiManyToOne(ELDETEC.SOLLALOR.Service.Database.EntityClasses.RelationEdgePrototypeEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity relationPrototypeInstance)
{
	// Only the dirty fields of entityWithNewValues are written, to every row linked through
	// relationPrototypeInstance.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
	// The update uses the collection's transaction. The count returned is of database rows, not of
	// entities in this collection.
	return dao.UpdateMulti(entityWithNewValues, base.Transaction, relationPrototypeInstance);
}

/// <summary>
/// Retrieves in a new DataTable all entities matching the select filter.
/// </summary>
/// <param name="selectFilter">Predicate to use as the select filter</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">Sort clauses to sort remote data.</param>
/// <returns>DataTable with the fetched rows</returns>
public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
{
	// No relations and no paging, so selectFilter may use only this entity's fields.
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
	// Relations allow selectFilter to reference fields of joined entities. Paging stays off.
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
	// The method is static, so there is no collection transaction and the query runs outside any
	// open one.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
	// Keep the DAO's argument order, which puts limit and sort before the filter.
	return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// With no filter the aggregate spans the whole table.
	return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">expression to execute with aggregate function so a more complex expression is evaluated by the aggregate functions.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// No filter is given, so the expression is aggregated over every row.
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
public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
{
	// Relations are null, so the filter must stay within this entity's fields.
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
public object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// No relations are passed, so group-by fields must belong to this entity.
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
public virtual object GetScalar(RelationEdgePrototypeFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// A one-field set makes the DAO return a single scalar.
	SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
	// A fresh field is created on each call, so the settings below affect only this query.
	fields[0] = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
	// A preset field expression is replaced only when the caller supplies one. A null
	// expressionToExecute keeps it.
	if(fields[0].ExpressionToApply == null || expressionToExecute != null)
	{
		fields[0].ExpressionToApply = expressionToExecute;
	}
	// None from the caller keeps a preset aggregate. For example, a preset Count with None passed
	// still counts, and Sum passed replaces it.
	if(fields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
	{
		fields[0].AggregateFunctionToApply = aggregateToApply;
	}

	ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
	// Runs in the collection's transaction. An aggregate over no rows may come back as DBNull.
	return dao.GetScalar(fields, base.Transaction, filter, relations, groupByClause);
}

/// <summary>
/// Creates a new DAO instance so code which is in the base class can still use the proper DAO object.
/// </summary>
protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
{
	// Inherited fetch and save code obtains its DAO here, so it must stay the relation-edge
	// prototype DAO.
	return ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateRelationEdgePrototypeDAO();
}

/// <summary>
/// Creates a new transaction object
/// </summary>
/// <param name="levelOfIsolation">The IsolationLevel to use for this transaction</param>
/// <param name="name">The name for the transaction</param>
protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
{
	// Base-started transactions for this collection use this project's Transaction type.
	return new ELDETEC.SOLLALOR.Service.Database.HelperClasses.Transaction(levelOfIsolation, name);
}
#endregion
}
}
