using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
// __LLBLGENPRO_USER_CODE_REGION_END

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving collections of PublicationPlaceSequentialsEntity objects.<br/><br/>
	/// </summary>
	[Serializable]
	public class PublicationPlaceSequentialsCollection : EntityCollectionBase<PublicationPlaceSequentialsEntity>
	{ 
		/// <summary>CTor</summary>
		public PublicationPlaceSequentialsCollection() : base(new PublicationPlaceSequentialsEntityFactory())
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="initialContents">Any entity collection to use as initial contents of this collection.</param>
		public PublicationPlaceSequentialsCollection(IList<PublicationPlaceSequentialsEntity> initialContents) : base(new PublicationPlaceSequentialsEntityFactory())
		{
			// The added entities keep their own state; later fetches always use a new
			// PublicationPlaceSequentialsEntityFactory.
			base.AddRange(initialContents);
		}
		
		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use to construct entities of this type.</param>
		public PublicationPlaceSequentialsCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected PublicationPlaceSequentialsCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		/// <summary> Retrieves all PublicationPlaceSequentialsEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so no collection Transaction applies; null relations and 0, 0 mean no extra
			// joins and no paging.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary> Retrieves all PublicationPlaceSequentialsEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="relations">Specific relations for this entity. When specified, these relations will be used instead of directly specified relations or active relations.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// The relations given replace any other relations for the query; 0, 0 turns paging
			// off.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary> Retrieves all PublicationPlaceSequentialsEntity objects which have data qualifying for the filter specified, as a DataTable</summary>
		/// <param name="selectFilter">Filter object which defines what to select.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset. Pass null for no sorting.</param>
		/// <param name="pageNumber">The page number to retrieve when doing paging</param>
		/// <param name="pageSize">The page size to use when doing paging </param>
		/// <param name="relations">Specific relations for this entity. When specified, these relations will be used instead of directly specified relations or active relations.</param>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetMultiAsDataTable
			// __LLBLGENPRO_USER_CODE_REGION_END
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.PublicationPlaceSequentialsDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreatePublicationPlaceSequentialsDAO();
			// The DAO's argument order differs from this method's: limit and sort come before
			// filter and relations.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(PublicationPlaceSequentialsFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Nothing is added to the field's own settings: no expression, filter, relations or
			// grouping.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(PublicationPlaceSequentialsFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// A non-null expression replaces the field's own expression; null keeps it.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(PublicationPlaceSequentialsFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// The filter limits which rows are aggregated; relations and grouping stay null.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}
		


		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <param name="groupByClause">GROUP BY clause for the query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public object GetScalar(PublicationPlaceSequentialsFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// Relations stay null, so grouping or filtering on another table's fields needs the
			// full overload.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}
		

		/// <summary>Retrieves fieldIndex values over all contained entities, optionally incrementally. 
		/// Applies aggregatefunction passed in, if requested.</summary>
		/// <param name="fieldIndex">Index in fieldinfo object array of field to aggregate over.</param>
		/// <param name="expressionToExecute">Expression to execute instead of a fieldname as defined by the fieldindex.</param>
		/// <param name="relations">Set of relations required for a function within the expression to execute. Defined as explicit inline algebra as used by
		/// the InlineConstructor of the relationcollection, or generated by the numerous GetRelationsForXXXX methods.</param>
		/// <param name="aggregateToApply">Aggregate function to apply.</param>
		/// <param name="filter">The filter for the Scalar query</param>
		/// <param name="groupByClause">GROUP BY clause for the query</param>
		/// <returns>null if the aggregate function is different from Sum or Avg and if the collection is empty.</returns>
		public virtual object GetScalar(PublicationPlaceSequentialsFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetScalar
			// __LLBLGENPRO_USER_CODE_REGION_END
			EntityFields fieldsToReturn = new EntityFields(1);
			// A fresh field is made from the index on every call, so the overrides below affect
			// only this query.
			fieldsToReturn[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// The caller's expression is used when given; otherwise the field's own expression is
			// kept.
			if(fieldsToReturn[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToReturn[0].ExpressionToApply = expressionToExecute;
			}
			// The caller's aggregate is used unless it is None; None keeps the field's own
			// aggregate.
			if(fieldsToReturn[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToReturn[0].AggregateFunctionToApply = aggregateToApply;
			}
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.PublicationPlaceSequentialsDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreatePublicationPlaceSequentialsDAO();	
			// The query goes to the database under this collection's Transaction if set, not over
			// the items already loaded.
			return dao.GetScalar(fieldsToReturn, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates an IDao instance for this collection type</summary>
		protected override IDao CreateDAOInstance()
		{
			// The base collection calls this whenever it needs a DAO, so its operations go to the
			// PublicationPlaceSequentials DAO.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreatePublicationPlaceSequentialsDAO();
		}
		
		/// <summary>Creates a transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions started from this collection use this project's Transaction class with
			// the requested isolation level and name.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
	}
}
