using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of ResourcesInRolesEntity objects.</summary>
	[Serializable]
	public class ResourcesInRolesCollection : EntityCollectionBase<ResourcesInRolesEntity>
	{
		/// <summary>CTor</summary>
		public ResourcesInRolesCollection() : base(new ResourcesInRolesEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <exception cref="T:System.ArgumentNullException">If <i>initialContents</i> is null</exception>
		public ResourcesInRolesCollection(IList<ResourcesInRolesEntity> initialContents) : base(new ResourcesInRolesEntityFactory())
		{
			// A null list makes AddRange throw ArgumentNullException. Each element is added
			// through the collection's normal add path.
			AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use.</param>
		public ResourcesInRolesCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ResourcesInRolesCollection(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}
						
		/// <summary>Gets the multi-polymorphic relation between ResourceEntity and RoleEntity. No filtering or extra prefetch will be used during the retrieval. Will retrieve all ResourcesInRolesEntity objects which have a Related entity.</summary>
		/// <param name="resourceInstance">instance of ResourceEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="roleInstance">instance of RoleEntity to search for ResourcesInRolesEntity objects</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity roleInstance)
		{
			// With no extra filter, the only restriction is the relation to the given resource,
			// the given role, or both. Page arguments of 0 and 0 mean the fetch is not paged.
			return GetMultiManyToOne(resourceInstance, roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Gets the multi-polymorphic relation between ResourceEntity and RoleEntity. Filter will be applied to the retrieval. No extra prefetch will be used during the retrieval. Will retrieve all ResourcesInRolesEntity objects which have a Related entity.</summary>
		/// <param name="resourceInstance">instance of ResourceEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="roleInstance">instance of RoleEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="filter">Extra filter to limit the ResourcesInRolesEntity objects to retrieve</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity roleInstance, IPredicateExpression filter)
		{
			// The collection's own limit and sort are used, and page arguments of 0 and 0 mean the
			// fetch is not paged.
			return GetMultiManyToOne(resourceInstance, roleInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
	
		/// <summary>Gets the multi-polymorphic relation between ResourceEntity and RoleEntity. Filter will be applied to the retrieval. No extra prefetch will be used during the retrieval. Will retrieve all ResourcesInRolesEntity objects which have a Related entity.</summary>
		/// <param name="resourceInstance">instance of ResourceEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="roleInstance">instance of RoleEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="filter">Extra filter to limit the ResourcesInRolesEntity objects to retrieve</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity resourceInstance, IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Page arguments of 0 and 0 mean the fetch is not paged. The caller's limit, sort and
			// filter are passed through.
			return GetMultiManyToOne(resourceInstance, roleInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Gets the multi-polymorphic relation between ResourceEntity and RoleEntity. Extra parameters allow usage of paging. Will retrieve all ResourcesInRolesEntity objects which have a Related entity.</summary>
		/// <param name="resourceInstance">instance of ResourceEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="roleInstance">instance of RoleEntity to search for ResourcesInRolesEntity objects</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="filter">Extra filter to limit the ResourcesInRolesEntity objects to retrieve</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity resourceInstance, IEntity roleInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// A relation search is used if at least one related instance is given. Either instance
			// alone is enough to narrow the link rows.
			bool allowRelatedTypeSearch = false;
			allowRelatedTypeSearch |= (resourceInstance != null);
			allowRelatedTypeSearch |= (roleInstance != null);
			if(!allowRelatedTypeSearch)
			{
				// When both instances are null, this becomes a plain filtered fetch through the
				// base class. Prefetch and relations are passed as null, and the clear step below
				// is skipped here; base.GetMulti applies its own handling.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			
			// The collection is cleared only on the related-instance path, and only when
			// SuppressClearInGetMulti is off.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			ResourcesInRolesDAO dao = DAOFactory.CreateResourcesInRolesDAO();
			// Both the resource and the role are passed to the DAO, along with any extra filter,
			// so the three restrictions are combined in one query.
			return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, resourceInstance, roleInstance, pageNumber, pageSize);
		}



		/// <summary>Deletes all ResourcesInRolesEntity entities which match the relation passed, at once.</summary>
		/// <remarks>It will not uniquely delete entities it will target all entities at once, using a set-based SQL query.</remarks>
		/// <param name="resourceInstance">instance of ResourceEntity which is related to ResourcesInRolesEntity</param>
		/// <param name="roleInstance">instance of RoleEntity which is related to ResourcesInRolesEntity</param>
		/// <returns>The number of rows affected by the action.</returns>
		public int DeleteMultiManyToOne(IEntity resourceInstance, IEntity roleInstance)
		{
			// This is a set-based delete, so every link row matching the given resource and/or
			// role is removed in one statement. The effect reaches rows that were never loaded
			// into this collection.
			ResourcesInRolesDAO dao = DAOFactory.CreateResourcesInRolesDAO();
			// The delete runs in the collection's Transaction, if one is set, so it can be rolled
			// back together with other work on that transaction. The return value is the number of
			// rows affected.
			return dao.DeleteMulti(Transaction, resourceInstance, roleInstance);
		}
		
		/// <summary>Updates in bulk all entities of the type of entity/entities passed in, based on the update values passed in. The entities to update are all related to the passed in ResourceEntity object and the passed in RoleEntity object</summary>
		/// <remarks>It will not update entity objects uniquely but will target all entities at once, using a set-based SQL query. Be aware that the set-based update query might update more rows than are currently in this collection. All rows matched by the related entities are updated, not the ones in this ResourcesInRolesCollection.</remarks>
		/// <param name="entityWithNewValues">An datacontainer with entity with all the new values.</param>
		/// <param name="resourceInstance">instance of ResourceEntity which is related to ResourcesInRolesEntity</param>
		/// <param name="roleInstance">instance of RoleEntity which is related to ResourcesInRolesEntity</param>
		/// <returns>The number of rows affected by the action.</returns>
		public int UpdateMultiManyToOne(ResourcesInRolesEntity entityWithNewValues, IEntity resourceInstance, IEntity roleInstance)
		{
			// This is a set-based update, so all link rows matched by the related instances
			// receive the new values from entityWithNewValues, not just the rows held in this
			// collection.
			ResourcesInRolesDAO dao = DAOFactory.CreateResourcesInRolesDAO();
			return dao.UpdateMulti(entityWithNewValues, Transaction, resourceInstance, roleInstance);
		}

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection.GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Gets all objects in the database which match the specified filter and returns these as datatable</summary>
		/// <param name="selectFilter">Predicate expression used as the filter for the objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sorting for the entities going to be fetched.</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A datatable with the contents of the object requested.</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// This method is static, so no Transaction is passed and the query runs outside any
			// transaction held by a collection.
			ResourcesInRolesDAO dao = DAOFactory.CreateResourcesInRolesDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourcesInRolesFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or grouping are passed, so the aggregate covers the
			// whole link table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourcesInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourcesInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value. Group by parts in the query are included.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <param name="groupByClause">Group by parameters clause, which will be used to group result sets when aggregates are used.</param>			
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public object GetScalar(ResourcesInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Gets a scalar value, calculated with the aggregate specified using a field in the database. Expression will be used to convert the DBValue of the field into new value. Group by parts in the query are included.</summary>
		/// <param name="fieldIndex">Field to apply aggregate to</param>
		/// <param name="expressionToExecute">Expression to apply to the field DBValue prior to aggregation</param>
		/// <param name="aggregateToApply">Aggregate to calculate</param>
		/// <param name="relations">Collection containing the relation objects to be used by this query.</param>
		/// <param name="filter">Predicate expression, which will be used in the WHERE clause of the query, to filter the resultset the scalar value is calculated over.</param>
		/// <param name="groupByClause">Group by parameters clause, which will be used to group result sets when aggregates are used</param>			
		/// <returns>calculated value, be a DbNull value if the aggregate yields null (field value in empty set for example)</returns>
		public virtual object GetScalar(ResourcesInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// The query has one column: the requested field, with its expression and aggregate
			// applied.
			EntityFields fieldsToUse = new EntityFields(1);
			fieldsToUse[0] = EntityFieldFactory.Create(fieldIndex);
			// A null expression keeps any expression the field factory already set. A non-null
			// expression replaces it.
			if(fieldsToUse[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToUse[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate of None from the caller keeps the field's preset aggregate. Any other
			// value overrides it.
			if(fieldsToUse[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToUse[0].AggregateFunctionToApply = aggregateToApply;
			}
			ResourcesInRolesDAO dao = DAOFactory.CreateResourcesInRolesDAO();
			// This call runs in the collection's Transaction. The result is DBNull when the
			// aggregate yields null, for example over an empty set.
			return dao.GetScalar(fieldsToUse, Transaction, filter, relations, groupByClause);
		}

		/// Creates a new DAO instance so code which is in the base class can still use the proper DAO object.
		/// Is overriden in the derived classes to return the proper instance.
		/// @return	A new IDao instance of the proper type for the collection or Null if not overriden in derived class
		protected override IDao CreateDAOInstance()
		{
			// The base class uses this to obtain the link-table DAO for this collection.
			return DAOFactory.CreateResourcesInRolesDAO();
		}

		/// Creates and returns a new transaction object, using the passed in parameters
		/// <param name="levelOfIsolation">The level of isolation for the transaction.</param>
		/// <param name="name">The name of the transaction.</param>
		/// <returns>A new ITransaction object.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions created through the base class are of the Transaction type, with the
			// given isolation level and name.
			return new Transaction(levelOfIsolation, name);
		}
	}
}
