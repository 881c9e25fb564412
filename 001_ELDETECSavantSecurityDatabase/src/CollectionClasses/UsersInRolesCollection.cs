///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.0
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
// Templates version: 2.0.
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ELDETEC.Savant.Security.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of UsersInRolesEntity objects</summary>
	[Serializable]
	public class UsersInRolesCollection : EntityCollectionBase<UsersInRolesEntity>
	{
		/// <summary>CTor</summary>
		public UsersInRolesCollection():base(new UsersInRolesEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The inital contents of this collection.</param>
		public UsersInRolesCollection(IList<UsersInRolesEntity> initialContents):base(new UsersInRolesEntityFactory())
		{
			// Entities are appended through the collection's own AddRange, so the factory set by
			// the base constructor is already in place when they arrive.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use when this collection has to create new entity objects</param>
		public UsersInRolesCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UsersInRolesCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Gets all the entities of the type 'UsersInRoles' which are related to the passed in entity via the relation 'Role_'. If no related entities are found, the collection will be empty.</summary>
		/// <param name="roleInstance">Role_ instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="userInstance">User instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity userInstance)
		{
			// The collection's current MaxNumberOfItemsToReturn and SortClauses are passed
			// through, and page number and page size of 0 reach the full overload, which hands
			// them on unchanged to the fetch.
			return GetMultiManyToOne(roleInstance, userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}


		/// <summary>Gets all the entities of the type 'UsersInRoles' which are related to the passed in entity via the relation 'Role_'. If no related entities are found, the collection will be empty.</summary>
		/// <param name="roleInstance">Role_ instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="userInstance">User instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="filter">Extra filter to limit the amount of items returned</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity userInstance, IPredicateExpression filter)
		{
			// Like the two-argument form, but with the caller's extra filter combined with the
			// relation filters; the limit and sort order still come from the collection's own
			// properties.
			return GetMultiManyToOne(roleInstance, userInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}


		/// <summary>Gets all the entities of the type 'UsersInRoles' which are related to the passed in entity via the relation 'Role_'. If no related entities are found, the collection will be empty.</summary>
		/// <param name="roleInstance">Role_ instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="userInstance">User instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities to return</param>
		/// <param name="filter">Extra filter to limit the amount of items returned</param>
		/// <returns>true if succeeded</returns>
		public bool GetMultiManyToOne(IEntity roleInstance, IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Page number and page size are both 0 here, the same values every overload without
			// paging arguments passes on.
			return GetMultiManyToOne(roleInstance, userInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}


		/// <summary>Gets all the entities of the type 'UsersInRoles' which are related to the passed in entity via the relation 'Role_'. If no related entities are found, the collection will be empty.</summary>
		/// <param name="roleInstance">Role_ instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="userInstance">User instance to be used as a filter in the relation with UsersInRoles. If null, will fetch all UsersInRoles entities which are related to the passed in entity via this relation</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the entities to return</param>
		/// <param name="filter">Extra filter to limit the amount of items returned</param>
		/// <param name="pageNumber">Page number to retrieve</param>
		/// <param name="pageSize">Page size of the result page, ie the amount of elements returned in one page</param>
		/// <returns>true if succeeded</returns>
		public virtual bool GetMultiManyToOne(IEntity roleInstance, IEntity userInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// A fetch filters by relation only if at least one side is given. With both null, no
			// relation filter is built at all.
			bool hasRelations = false;
			hasRelations |= (roleInstance != null);
			hasRelations |= (userInstance != null);
			// With neither instance given, the call falls back to the base GetMulti with only the
			// filter. A null filter then fetches every row, up to maxNumberOfItemsToReturn.
			if(!hasRelations)
			{
				// no FKs passed in, fall back on normal fetch, using only the filter.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			// The relation fetch loads into this collection, so without the clear the new rows
			// would be added after whatever it held. SuppressClearInGetMulti lets a caller keep
			// the old contents and append.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// The collection itself and its EntityFactoryToUse are handed to the DAO, so fetched
			// entities are created by that factory and added here. The collection's Transaction
			// goes along, so the read joins any transaction in progress.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, roleInstance, userInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes all entities which are mapped to the passed in parameter objects</summary>
		/// <param name="roleInstance">The related Role_ instance</param>
		/// <param name="userInstance">The related User instance</param>
		/// <returns>The number of deleted entities</returns>
		public int DeleteMultiManyToOne(IEntity roleInstance, IEntity userInstance)
		{
			// The delete is issued through the DAO straight against the database with the two
			// related instances. Entities already loaded in this collection are neither read nor
			// removed.
			UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// The return value is the number of rows the DAO reports as deleted. A result of 0
			// means no link matched, not that the call failed.
			return dao.DeleteMulti(this.Transaction, roleInstance, userInstance); ;
		}

		/// <summary>Updates all entities of type UsersInRoles which are mapped to the passed in parameter objects in the database. All Primary Key fields of the entity used as parameter are included in the Update query, so normally all UsersInRoles objects are updated which are defined with the relation passed in.</summary>
		/// <param name="entityWithNewValues">Entity with new field values</param>
		/// <param name="roleInstance">The related Role_ instance</param>
		/// <param name="userInstance">The related User instance</param>
		/// <returns>The number of updated entities</returns>
		public int UpdateMultiManyToOne(UsersInRolesEntity entityWithNewValues, IEntity roleInstance, IEntity userInstance)
		{
			// Every row linked to the given instances gets the values from entityWithNewValues. As
			// the summary notes, primary key fields go into the update query too.
			UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// This writes through the collection's Transaction, so the update commits or rolls
			// back with it. Entities already loaded here are not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, roleInstance, userInstance); ;
		}

		/// <summary>Gets a datatable with all the data of the entities indicated with the filter, and related entities indicated with the passed in prefetch path. The datatable returned will contain only the fields of the target entity, no fields of the related entities mentioned in the prefetch path. The datatable returned will contain all the fields defined in the entity fields enum.</summary>
		///<param name="selectFilter">The select filter to apply, can be null</param>
		///<param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The sort clauses. Can be null</param>
		///<returns>A datatable with all the data requested</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// This static overload runs without a collection instance and so without its
			// transaction. Relations are null and paging is 0/0.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary>Gets a datatable with all the data of the entities indicated with the filter, and related entities indicated with the passed in prefetch path. The datatable returned will contain only the fields of the target entity, no fields of the related entities mentioned in the prefetch path. The datatable returned will contain all the fields defined in the entity fields enum.</summary>
		///<param name="selectFilter">The select filter to apply, can be null</param>
		///<param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The sort clauses. Can be null</param>
		///<param name="relations">The set of relations (join info) to use to build the query.</param>
		///<returns>A datatable with all the data requested</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The same as the overload above, but the caller supplies relations (join info) for a
			// filter that refers to other entities.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary>Gets a datatable with all the data of the entities indicated with the filter, and related entities indicated with the passed in prefetch path. The datatable returned will contain only the fields of the target entity, no fields of the related entities mentioned in the prefetch path. The datatable returned will contain all the fields defined in the entity fields enum. </summary>
		///<param name="selectFilter">The select filter to apply, can be null</param>
		///<param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The sort clauses. Can be null</param>
		///<param name="relations">The set of relations (join info) to use to build the query.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size to use, e.g. the amount of rows on 1 page, -1 will disable paging</param>
		///<returns>A datatable with all the data requested</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Note that the argument order changes when passed to the DAO: the filter moves to
			// third place, after the limit and the sort clauses.
			UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Determines the scalar value represented by the aggregate function specified in fieldIndex</summary>
		/// <param name="fieldIndex">The field to recieve the aggregate function value from</param>
		/// <param name="aggregateToApply">The aggregate to apply to the field</param>
		/// <returns>scalar value as object</returns>
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// With no expression, filter, relations or group-by, the aggregate covers the whole
			// table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}
		
		/// <summary>Determines the scalar value represented by the aggregate function specified in fieldIndex, using the expression specified as the target of the aggregate.</summary>
		/// <param name="fieldIndex">The field to recieve the aggregate function value from</param>
		/// <param name="expressionToExecute">The expression to execute, e.g.: SomeField + 1 as an expression.</param>
		/// <param name="aggregateToApply">The aggregate to apply to the expression.</param>
		/// <returns>scalar value as object</returns>
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Determines the scalar value represented by the aggregate function specified in fieldIndex, using the expression specified as the target of the aggregate and the specified filter for selection.</summary>
		/// <param name="fieldIndex">The field to recieve the aggregate function value from</param>
		/// <param name="expressionToExecute">The expression to execute, e.g.: SomeField + 1 as an expression.</param>
		/// <param name="aggregateToApply">The aggregate to apply to the expression.</param>
		/// <param name="filter">Filter to be used. Can be null.</param>
		/// <returns>scalar value as object</returns>
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Determines the scalar value represented by the aggregate function specified in fieldIndex, using the expression specified as the target of the aggregate the specified filter for selection and the specified group by clause.</summary>
		/// <param name="fieldIndex">The field to recieve the aggregate function value from</param>
		/// <param name="expressionToExecute">The expression to execute, e.g.: SomeField + 1 as an expression.</param>
		/// <param name="aggregateToApply">The aggregate to apply to the expression.</param>
		/// <param name="filter">Filter to be used. Can be null.</param>
		/// <param name="groupByClause">The group by clause to use to group aggregate values. Can be null.</param>
		/// <returns>scalar value as object</returns>
		public object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Determines the scalar value represented by the aggregate function specified in fieldIndex, using the expression specified as the target of the aggregate the specified filter for selection and the specified group by clause.</summary>
		/// <param name="fieldIndex">The field to recieve the aggregate function value from</param>
		/// <param name="expressionToExecute">The expression to execute, e.g.: SomeField + 1 as an expression.</param>
		/// <param name="aggregateToApply">The aggregate to apply to the expression.</param>
		/// <param name="filter">Filter to be used. Can be null.</param>
		/// <param name="relations">Set of relations required by the filter. Can be null</param>
		/// <param name="groupByClause">The group by clause to use to group aggregate values. Can be null.</param>
		/// <returns>scalar value as object</returns>
		public virtual object GetScalar(UsersInRolesFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single-field set is built, so the query returns exactly one value: the aggregate
			// over this field.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already defined on the field is kept unless the caller supplies a
			// non-null one. Passing null never removes it.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already defined on the field is kept unless the caller asks for one
			// other than None. AggregateFunction.None does not override it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			UsersInRolesDAO dao = DAOFactory.CreateUsersInRolesDAO();
			// The read runs in the collection's Transaction. With a groupByClause that yields
			// several groups, only one scalar is still returned.
			return dao.GetScalar(fields, this.Transaction, filter, relations, groupByClause);
		}
		/// <summary> Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The base class calls this to get a transaction of this data layer's own Transaction
			// type when it needs one.
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		protected override IDao CreateDAOInstance()
		{
			// The base class calls this to get the UsersInRoles DAO, so its generic code runs
			// against the matching table.
			return DAOFactory.CreateUsersInRolesDAO();
		}
	}
}
