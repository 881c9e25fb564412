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
///		Enhanced List for elements of type 'FileRequestEntity'.<br/><br/>
/// </summary>
/// <remarks>It has further methods on fetching specific sets of data from the database. 
/// Use these methods to fetch sets of FileRequestEntity objects using deep loading.
/// The more advanced fetch routines allows you to limit the set of objects retrieved and also how
/// deep the graph is to be fetched.<br/><br/></remarks>
/// <seealso cref="FileRequestEntity"/>
[Serializable]
public class FileRequestCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity>
{
	#region Class Constructor
		/// <summary>
		/// CTor
		/// </summary>
		public FileRequestCollection() : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.FileRequestEntityFactory())
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		public FileRequestCollection(IList<ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity> initialContents) : base(new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.FileRequestEntityFactory())
		{
			// Entities are added in the list's order, after the base constructor has set the
			// factory, so the collection starts with exactly the given items.
			this.AddRange(initialContents);
		}

		/// <summary>
		/// CTor. Uses the given factory for constructing new entity instances
		/// </summary>
		/// <param name="entityFactoryToUse">Entity factory to use. </param>
		public FileRequestCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		/// <summary>Constructor</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected FileRequestCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
#endregion

#region Custom Collection code
/// <summary>
/// Gets the entities which are related to the passed in fileInstance with a m:1 relation. Uses the collection's sorting and limiting, no filtering or paging. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="fileInstance">FK value which should be used to retrieve all related entities.</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance)
{
	// Takes the collection's own MaxNumberOfItemsToReturn and SortClauses and passes no filter. A
	// page number and page size of 0 and 0 fetch the whole result set unpaged.
	return GetMultiManyToOne(fileInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in fileInstance with a m:1 relation. Uses the collection's sorting and limiting, and does use a filter. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="fileInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
{
	// Like the single-argument overload, but the caller's filter is combined with the FK match.
	// The limit and sort still come from the collection's properties.
	return GetMultiManyToOne(fileInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in fileInstance with a m:1 relation. Uses no paging, but does user specified limiting, sorting and filtering. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="fileInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="sortClauses">sortClauses to sort on for the database query</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
{
	// Page number and page size are both 0, so the caller's limit is the only cap on how many rows
	// come back.
	return GetMultiManyToOne(fileInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
}

/// <summary>
/// Gets the entities which are related to the passed in PK values, specifying a range to fetch. In this routine you can specify a page number and a page size. This allows for example show result sets with paging abilities. Based on the pagenumber and the pagesize the correct range of entities are retrieved. By default, any previous fetched entities in the collection are removed, unless you set the SuppressClearInGetMulti property to true.
/// </summary>
/// <param name="fileInstance">FK value which should be used to retrieve all related entities.</param>
/// <param name="filter">Additional filter to limit the resultset</param>
/// <param name="sortClauses">sortClauses to sort on for the database query</param>
/// <param name="maxNumberOfItemsToReturn">Specifies the maximum number of elements to retrieve</param>
/// <param name="pageNumber">The page number to retrieve, basically a paging index into the resultset in database.</param>
/// <param name="pageSize">The size of the pages. Can be used together with PageNumber to page the resultset.</param>
/// <returns>true if the load succeeded, false otherwise</returns>
public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
{
	// This starts false and becomes true only when the FK entity is present. With a null
	// fileInstance the method falls back to a plain filtered fetch instead of an FK fetch.
	bool validParameters = false;
	
	// There are 1 fkParams, which are all valid
	validParameters |= (fileInstance != null);
	
	// without an FK value, fetch using the filter only
	if(!validParameters)
	{
		// A null fileInstance leads here. The FK condition is dropped, so only the filter limits
		// the rows; a null filter as well gives every row up to maxNumberOfItemsToReturn. No
		// relations are passed, so the filter may reference only this entity's own fields.
		return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
	}

	// The clear must happen before the DAO fills this collection. Otherwise the new rows would be
	// appended to entities from an earlier fetch. Setting SuppressClearInGetMulti keeps earlier
	// entities and accumulates results.
	if(!base.SuppressClearInGetMulti)
	{
		base.Clear();
	}

	// A new DAO is created on every call, so the DAO holds no state between fetches.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.FileRequestDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
	// The DAO fills this collection in place. It uses the collection's transaction when one is set
	// and the collection's factory to build entities, so a factory passed to the constructor
	// decides the entity type created here. The bool result is returned to the caller unchanged.
	return dao.GetMulti(base.Transaction, this, maxNumberOfItemsToReturn, sortClauses, base.EntityFactoryToUse, filter, fileInstance, pageNumber, pageSize);
}

/// <summary>
/// Deletes from the persistent storage all entities which are related to the passed in FK fields / PK fields. Uses the collection's transaction.
/// </summary>
/// <param name="fileInstance">FK value which should be used to delete all related entities.</param>
/// <returns>Amount of deleted rows</returns>
public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance)
{
	// The delete runs inside the collection's transaction when one is set, so it commits or rolls
	// back with that transaction.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.FileRequestDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
	// fileInstance is passed on without a null check here. Whatever the DAO does with it decides
	// which rows go, and the return value is the affected row count.
	return dao.DeleteMulti(base.Transaction, fileInstance);
}

/// <summary>
/// Updates in the persistent storage all entities of this collection using the passed in entity as the new source of field values. Only fields which are changed ( IsDirty ) will be updated. Uses the collection's transaction.
/// </summary>
/// <param name="entityWithNewValues">Entity which has the values to update with other entities of the same type in the database.</param>
/// <param name="fileInstance">FK value which should be used to replace all field values in the database which equal the current field value(s) of the entities in the collection.</param>
/// <returns>Amount of updated rows</returns>
public int UpdateMultiManyToOne(ELDETEC.SOLLALOR.Service.Database.EntityClasses.FileRequestEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity fileInstance)
{
	// Only the dirty fields of entityWithNewValues are written, to every row matched through
	// fileInstance. An entity with no changed fields has nothing to set.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.FileRequestDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
	// The update runs in the collection's transaction. The count returned is the number of
	// database rows changed, not the number of entities in this collection.
	return dao.UpdateMulti(entityWithNewValues, base.Transaction, fileInstance);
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
	// No relations are passed, so selectFilter may reference only this entity's own fields. Page
	// number and page size of 0 and 0 mean no paging.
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
	// Relations are needed when selectFilter references fields of a related entity, so the query
	// can join to it. Paging stays off.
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
	// This method is static, so it has no collection instance and no transaction. The query runs
	// outside any transaction the caller may have open on a collection.
	ELDETEC.SOLLALOR.Service.Database.DaoClasses.FileRequestDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
	// The DAO takes its arguments in a different order from this method: limit and sort first,
	// then filter. Keep that order if the parameters are rearranged.
	return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(FileRequestFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// No expression, filter, relations or group-by are given, so the aggregate runs over every row
	// of the table.
	return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
}

/// <summary>
/// Returns an aggregate which is calculated by the database it self. Predicate objects, sorting and relations can be applied as well. Example: database-count, database-avg etc.
/// </summary>
/// <param name="fieldIndex">Field to apply the aggregate function onto.</param>
/// <param name="expressionToExecute">expression to execute with aggregate function so a more complex expression is evaluated by the aggregate functions.</param>
/// <param name="aggregateToApply">Aggregate function enum value.</param>
/// <returns>Scalar value</returns>
public object GetScalar(FileRequestFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
{
	// No filter is given, so the aggregated expression covers the whole table.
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
public object GetScalar(FileRequestFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
{
	// Only the filter narrows the rows. It may reference only this entity's fields, because no
	// relations are passed.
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
public object GetScalar(FileRequestFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// Relations are null, so group-by fields and the filter must come from this entity alone.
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
public virtual object GetScalar(FileRequestFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
{
	// A single-field set is built, so the query selects exactly one value and the DAO returns one
	// scalar.
	SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
	// Each call creates a fresh field, so the expression and aggregate set below never leak into
	// other queries.
	fields[0] = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
	// An expression already defined on the field is kept unless the caller passes one. A null
	// expressionToExecute therefore never removes an existing field expression.
	if(fields[0].ExpressionToApply == null || expressionToExecute != null)
	{
		fields[0].ExpressionToApply = expressionToExecute;
	}
	// Same rule for the aggregate: AggregateFunction.None from the caller keeps an aggregate
	// already set on the field. For example, if the field comes with Sum and the caller passes
	// None, Sum is used; if the caller passes Count, Count replaces it.
	if(fields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
	{
		fields[0].AggregateFunctionToApply = aggregateToApply;
	}

	ELDETEC.SOLLALOR.Service.Database.DaoClasses.FileRequestDAO dao = ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
	// This uses the collection's transaction, so the value can include uncommitted changes made in
	// that transaction. A query that matches no rows gives whatever the database returns for the
	// aggregate, which may be DBNull rather than null.
	return dao.GetScalar(fields, base.Transaction, filter, relations, groupByClause);
}

/// <summary>
/// Creates a new DAO instance so code which is in the base class can still use the proper DAO object.
/// </summary>
protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
{
	// The base class calls this whenever it needs a DAO. Returning a DAO for another entity type
	// would make inherited fetches and saves target the wrong table.
	return ELDETEC.SOLLALOR.Service.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
}

/// <summary>
/// Creates a new transaction object
/// </summary>
/// <param name="levelOfIsolation">The IsolationLevel to use for this transaction</param>
/// <param name="name">The name for the transaction</param>
protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
{
	// The base class calls this when it starts a transaction for the collection, so its work runs
	// through this project's Transaction type.
	return new ELDETEC.SOLLALOR.Service.Database.HelperClasses.Transaction(levelOfIsolation, name);
}
#endregion
}
}
