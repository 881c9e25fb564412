using System;
using System.Collections.Generic;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of <see cref="MetaDataItemEntity"/> objects</summary>
	[Serializable]
	public partial class MetaDataItemCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataItemEntity>
	{
		/// <summary>CTor.</summary>
		public MetaDataItemCollection() : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataItemEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>The objects in the array are not clones, so will be contained by reference in this collection.</remarks>
		public MetaDataItemCollection(System.Collections.Generic.IList<ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataItemEntity> initialContents) : base(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.MetaDataItemEntityFactory())
		{
			// Entities are held by reference, not cloned, so edits through either list affect the
			// same objects.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory instance to use, when creating new entities.</param>
		public MetaDataItemCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Deserialization constructor</summary>
		protected MetaDataItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		 : base(info, context)
		{
		}

		/// <summary>Retrieves in this collection all MetaDataItemEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to return</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance)
		{
			// Uses the collection's own size limit and sort clauses, with no extra filter and no
			// paging.
			return GetMultiManyToOne(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataItemEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to return</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Same as the single-instance form, with the filter combined with the relation filter.
			return GetMultiManyToOne(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataItemEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Zero page number and page size turn paging off.
			return GetMultiManyToOne(metaDataInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all MetaDataItemEntity objects which related via a relation of type 'ManyToOne' with the passed in entity. The entity is fetched using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to return</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// A null instance makes this the plain filtered fetch of the base class, so no
			// relation filter is applied at all.
			bool useNewValue = false;
			useNewValue |= (metaDataInstance != null);
			if(!useNewValue)
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Current contents are cleared first unless the caller suppresses it, in which
				// case fetched entities are appended.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataItemDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
				// The collection loads into itself using its own transaction and entity factory.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, metaDataInstance, pageNumber, pageSize);
			}
		}
		
		/// <summary>Deletes in the database all entities of type 'MetaDataItem' which are related via a relation of type 'ManyToOne' with the passed in entity. The entities are deleted using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to delete</param>
		/// <returns>The amount of deleted elements</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataItemDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
			// Deletes rows in the database only; entities already held in this collection stay in
			// memory.
			return dao.DeleteMulti(this.Transaction, metaDataInstance);
		}
		
		/// <summary>Updates in the database all entities of type 'MetaDataItem' using the passed in entity for the new field values, which are related via a relation of type 'ManyToOne' with the passed in entity. The entities are updated using a relation between MetaDataItemEntity.MetaDataId - Metadata.MetaDataId</summary>
		/// <param name="entityWithNewValues">The entity holding the new field values to update. The new field value is in the Fields collection and marked as changed</param>
		/// <param name="metaDataInstance">Instance to use as a filter for the MetaDataItemEntity objects to update</param>
		/// <returns>The amount of updated elements</returns>
		/// <remarks>Only fields which are marked as 'changed' are updated, so only assign those fields a new value which should be updated for all selected entities.</remarks>
		public int UpdateMultiManyToOne(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.MetaDataItemEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataItemDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
			// Only fields marked as changed on the given entity are written to all matching rows;
			// held entities are not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, metaDataInstance);
		}
		
				/// <summary>Gets all the datarows selected using the filter specified and having the sort clauses specified.</summary>
		/// <param name="selectFilter">The filter to use for the fields to select</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sorting to apply onto the resultset</param>
		/// <returns>A DataTable with all requested rows.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// No relations and no paging, so the filter may refer only to this entity's own
			// fields.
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
			// Paging is off because page number and page size are both zero.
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
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataItemDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
			// Static and so outside any collection transaction; rows come back as a table, not as
			// entities.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates the aggregate value specified using the fieldIndex and the aggregate function passed in, which is collect over all the fields of the entities stored in the collection.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <returns>the calculated scalar object after execution</returns>
		public object GetScalar(MetaDataItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// No filter, so the aggregate runs over the whole table, not just the entities loaded
			// here.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate value specified using the fieldIndex and the aggregate function passed in, which is collect over all the fields of the entities stored in the collection.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <returns>the calculated scalar object after execution</returns>
		public object GetScalar(MetaDataItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// The expression takes the place of the field value inside the aggregate.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <returns>the calculated aggregate value</returns>
		public object GetScalar(MetaDataItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// Relations are null, so the filter must use only this entity's fields.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <returns>the calculated aggregate value</returns>
		public object GetScalar(MetaDataItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Grouping can produce several rows, but only one scalar is returned.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Calculates the aggregate value using the fieldIndex, an aggregate function passe dinand a filter, which are collected over all fields of the entity passed in.</summary>
		/// <param name="fieldIndex">Field index of the field to aggregate</param>
		/// <param name="expressionToExecute">Expression to execute as the aggregate function, e.g. a * b for 'fieldIndex = SUM(a * b)', specify only the '(a*b)' part.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply, e.g. Sum(fieldValue).</param>
		/// <param name="filter">The filter to use.</param>
		/// <param name="relations">Specified a set of joins to add to the query.</param>
		/// <returns>the calculated scalar object after execution</returns>
		public virtual object GetScalar(MetaDataItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields aggregateFields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			aggregateFields[0] = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// A preset expression on the field is kept unless the caller gives a non-null one.
			if(aggregateFields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				aggregateFields[0].ExpressionToApply = expressionToExecute;
			}
			// A preset aggregate function is kept when the caller passes None; any other function
			// from the caller replaces it.
			if(aggregateFields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				aggregateFields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDataItemDAO dao = ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
			// The result may be DBNull or null when no rows match, so callers must check before
			// casting.
			return dao.GetScalar(aggregateFields, this.Transaction, filter, relations, groupByClause); 
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Fully initialized DAO Instance for the type specific to the instance of this class</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// Gives base class code the DAO that matches this entity type.
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateMetaDataItemDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new ITransaction implementation, ready to use.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions are built with the project's transaction class.
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

        
        #region Custom Collection code
        /// <summary>
        /// Returns the Text values of the items in this collection.
        /// </summary>
        public List<string> ToStringList()
        {
            // Order follows the collection's current order, and a null Text is added as null, so
            // the list always has one entry per item; an empty collection gives an empty list.
            var list = new List<string>();
            foreach (var modality in this)
            {
                list.Add(modality.Text);
            }
            return list;
        }

        /// <summary>
        /// Returns the Guid of each item that has one, in collection order; items whose Guid is
        /// null are skipped, so the list can be shorter than the collection, and duplicates are
        /// kept.
        /// </summary>
        public List<System.Guid> ToGuidList()
        {
            var list = new List<System.Guid>();
            foreach (var modality in this)
            {
                // The value is read once into a local so the HasValue check and the Value read use
                // the same value.
                System.Nullable<System.Guid> g=modality.Guid;
                if (g.HasValue)list.Add(g.Value);
            }
            return list;
        }

        #endregion
	}
}
