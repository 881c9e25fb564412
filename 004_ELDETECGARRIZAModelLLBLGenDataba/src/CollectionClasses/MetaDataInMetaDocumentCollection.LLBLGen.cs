using System;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of <see cref="MetaDataInMetaDocumentEntity"/> objects</summary>
	[Serializable]
	public partial class MetaDataInMetaDocumentCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataInMetaDocumentEntity>
	{
		/// <summary>CTor.</summary>
		public MetaDataInMetaDocumentCollection() : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataInMetaDocumentEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>The objects in the array are not clones, so will be contained by reference in this collection.</remarks>
		public MetaDataInMetaDocumentCollection(System.Collections.Generic.IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataInMetaDocumentEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataInMetaDocumentEntityFactory())
		{
			// Entities are added by reference, not copied, so changes made through this collection
			// show in the caller's list and the other way round.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory instance to use, when creating new entities.</param>
		public MetaDataInMetaDocumentCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Deserialization constructor</summary>
		protected MetaDataInMetaDocumentCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		 : base(info, context)
		{
		}

		/// <summary>Retrieves in this collection all MetaDataInMetaDocumentEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to return</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance)
		{
			// The collection's own size limit and sort clauses are reused, with no extra filter
			// and no paging.
			return GetMultiManyToOne(metaDataInstance, metaDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataInMetaDocumentEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to return</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Same as the two-instance form, with the given filter added on top of the relation
			// filter.
			return GetMultiManyToOne(metaDataInstance, metaDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataInMetaDocumentEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Paging is switched off by passing zero for both page number and page size.
			return GetMultiManyToOne(metaDataInstance, metaDocumentInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataInMetaDocumentEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The related-entity route is taken when at least one of the two instances is
			// non-null; only when both are null does the call fall back to the plain filtered
			// fetch of the base class, so passing two nulls silently fetches by the extra filter
			// alone.
			bool useNewValue = false;
			// Each non-null instance turns the flag on, and once on it stays on, so the order of
			// these two checks does not matter.
			useNewValue |= (metaDataInstance != null);
			useNewValue |= (metaDocumentInstance != null);
			if(!useNewValue)
			{
				// With no related instance the base fetch handles clearing, paging and the factory
				// itself; a null filter here means no restriction beyond the size limit and sort.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Existing contents are dropped before the related fetch unless the caller has
				// asked to keep them, in which case fetched entities are added alongside what is
				// already held.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				// A fresh DAO is made for each call, so no query state carries over between
				// fetches on the same collection.
				ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataInMetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
				// The collection passes itself, its current transaction and its own entity
				// factory, so rows are loaded into this instance inside any transaction it takes
				// part in; a page size of zero, as the shorter overloads pass, means no paging.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, metaDataInstance, metaDocumentInstance, pageNumber, pageSize);
			}
		}
		
		/// <summary>Deletes in the database all entities of type 'MetaDataInMetaDocument' which are related via a relation of type 'ManyToOne' with the passed in entity. The entities are deleted using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to delete</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataInMetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
			// The delete runs straight against the database and does not touch the entities held
			// in this collection, so any of them may still be in memory after their rows are gone.
			return dao.DeleteMulti(this.Transaction, metaDataInstance, metaDocumentInstance);
		}
		
		/// <summary>Updates in the database all entities of type 'MetaDataInMetaDocument' using the passed in entity for the new field values, which are related via a relation of type 'ManyToOne' with the passed in entity. The entities are updated using a relation between MetaDataInMetaDocumentEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="entityWithNewValues">The entity holding the new field values to update. The new field value is in the Fields collection and marked as changed</param>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataInMetaDocumentEntity objects to update</param>
		/// <returns>The amount of updated elements</returns>
		/// <remarks>Only fields which are marked as 'changed' are updated, so only assign those fields a new value which should be updated for all selected entities.</remarks>
		public int UpdateMultiManyToOne(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataInMetaDocumentEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDocumentInstance)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataInMetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
			// Only the fields marked as changed on the given entity are written, and every row
			// matched through the two instances receives the same values; this collection's
			// contents are not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, metaDataInstance, metaDocumentInstance);
		}
		
				/// <summary>Gets all the datarows selected using the filter specified and having the sort clauses specified.</summary>
		/// <param name="selectFilter">The filter to use for the fields to select</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <returns>A DataTable with all requested rows.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// No relations and no paging, so the filter may only refer to fields of this entity's
			// own table.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}
		
		
		/// <summary>Gets all the datarows selected using the filter specified and having the sort clauses specified.</summary>
		/// <param name="selectFilter">The filter to use for the fields to select</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="relations">Hierarchical Relation Object tree which defines the relations needed for this fetch query.</param>
		/// <returns>A DataTable with all requested rows.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Zero page number and page size turn paging off, so the whole result up to the size
			// limit is returned.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}
		
		
		/// <summary>Gets all the datarows selected using the filter specified and having the sort clauses specified. This method is for paging!</summary>
		/// <param name="selectFilter">The filter to use for the fields to select</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="relations">Hierarchical Relation Object tree which defines the relations needed for this fetch query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A DataTable with all requested rows.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataInMetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
			// Being static, this runs outside any transaction the collection may hold, and the
			// result is a table rather than entities, so nothing is added to a collection.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates the aggregate value specified using the fieldIndex and the aggregate function passed in, which is collect over all the fields of the entities stored in the collection.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <returns>the calculated scalar object after execution</returns>
		public object GetScalar(MetaDataInMetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or grouping, so the aggregate covers every row of
			// the table rather than only the entities held in this collection.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate value specified using the fieldIndex and the aggregate function passed in, which is collect over all the fields of the entities stored in the collection.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <returns>the calculated scalar object after execution</returns>
		public object GetScalar(MetaDataInMetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// The expression replaces the field value inside the aggregate, with no filter or
			// grouping.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <returns>the calculated aggregate value</returns>
		public object GetScalar(MetaDataInMetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// Relations are left null, so the filter must only use fields of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <returns>the calculated aggregate value</returns>
		public object GetScalar(MetaDataInMetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Grouping without relations; with a group-by the query can yield several rows, and
			// only the single scalar the DAO returns comes back.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <param name="relations">Specified a set of joins to add to the query.</param>
		/// <returns>the calculated scalar object after execution</returns>
		public virtual object GetScalar(MetaDataInMetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// A one-field set is built because the scalar query selects exactly one column.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields aggregateFields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			aggregateFields[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// A default expression already set on the created field is kept unless the caller
			// supplies one; if the field has none, the caller's value, even null, is set.
			if(aggregateFields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				aggregateFields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise a preset aggregate function survives a caller's None, but any other
			// function from the caller overrides it.
			if(aggregateFields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				aggregateFields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataInMetaDocumentDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
			// Runs in this collection's transaction when one is set; the result is an object that
			// may be DBNull or null when no rows match, so callers must check before casting.
			return dao.GetScalar(aggregateFields, this.Transaction, filter, relations, groupByClause); 
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Fully initialized DAO Instance for the type specific to the instance of this class</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class calls this to get the DAO for this entity type, so generic base
			// methods hit the right table.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataInMetaDocumentDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new ITransaction implementation, ready to use.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions are created through the project's own transaction class so they use its
			// connection setup.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
	}
}
