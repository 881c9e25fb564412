using System;

namespace ELDETEC.Savant.MetaFramework.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving 'MetaDocumentEntity' objects.
	/// </summary>
	[Serializable()]
	public class MetaDocumentCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntity>
	{ 
		/// <summary> Default CTor</summary>
		public MetaDocumentCollection():base(new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDocumentEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">Type: <see cref="System.Collections.Generic.IList{WK.Savant.MetaFramework.EntityClasses.MetaDocumentEntity}"/>.</param>
		public MetaDocumentCollection(System.Collections.Generic.IList<ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntity> initialContents):base(new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDocumentEntityFactory())
		{
			base.AddRange(initialContents);
		}
		
		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse">Factory to use when creating entity objects.</param>
		public MetaDocumentCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse) {}

#if !CF
		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info"><see cref="System.Runtime.Serialization.SerializationInfo"></see> object.</param>
		/// <param name="context"><see cref="System.Runtime.Serialization.StreamingContext"></see> object.</param>
		protected MetaDocumentCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
#endif


		/// <summary> Gets multiple related DataSourceType entities to this entity using the foreign key fields in this entity which point to each related entity.<br/><br/>
		/// <b>NOTE:</b> This method will always execute a database query.<br/><br/>
		/// There are no relations available for this entity
		/// </summary>
		/// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related DataSourceType entities. If null, the entities will be retrieved using an anonymous instance</param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance)
		{
			return GetMultiManyToOne(originalDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary> Gets multiple related DataSourceType entities to this entity using the foreign key fields in this entity which point to each related entity.<br/><br/>
		/// <b>NOTE:</b> This method will always execute a database query.<br/><br/>
		/// There are no relations available for this entity
		/// </summary>
		/// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related DataSourceType entities. If null, the entities will be retrieved using an anonymous instance</param>
		/// <param name="filter">IPredicateExpression to use as filter for the DataSourceType entities</param>
		/// <returns>true/false</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(originalDocumentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Gets multiple related DataSourceType entities to this entity using the foreign key fields in this entity which point to each related entity.<br/><br/>
		/// <b>NOTE:</b> This method will always execute a database query.<br/><br/>
		/// There are no relations available for this entity
		/// </summary>
        /// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related DataSourceType entities. If null, the entities will be retrieved using an anonymous instance</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order for the elements of the set to retrieve. If the sort order is not specified, the order will be arbitrary</param>
		/// <param name="filter">IPredicateExpression to use as filter for the DataSourceType entities</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(originalDocumentInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary> Gets multiple related DataSourceType entities to this entity using the foreign key fields in this entity which point to each related entity.<br/><br/>
		/// <b>NOTE:</b> This method will always execute a database query.<br/><br/>
		/// There are no relations available for this entity
		/// </summary>
		/// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related DataSourceType entities. If null, the entities will be retrieved using an anonymous instance</param>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Specification of the sort order for the elements of the set to retrieve. If the sort order is not specified, the order will be arbitrary</param>
        /// <param name="filter">IPredicateExpression to use as filter for the DataSourceType entities</param>
        /// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			bool requiresNewQuery=false;
			requiresNewQuery = requiresNewQuery || (originalDocumentInstance != null);

			if(requiresNewQuery)
			{
				if(this.SuppressClearInGetMulti == false)
				{
					this.Clear();
				}

				// create the DAO and get the data.
				ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, originalDocumentInstance, pageNumber, pageSize);
			}
			else
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
		}

		/// <summary>Deletes a set of entities using the specified filter.</summary>
		/// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related DataSourceType entities. If null, the entities will be retrieved using an anonymous instance</param>
		/// <returns>affected rows</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance)
		{
			// create the DAO and delete the data.
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.DeleteMulti(this.Transaction, originalDocumentInstance);
		}

		/// <summary>Updates a set of entities (entitycollection) using the specified filter.</summary>
		/// <param name="entityWithNewValues">Entity which contains the new values that the updated entities are to have.</param>
		/// <param name="originalDocumentInstance">InstanceToUse to use to retrieve the related Owner entities. If null, the entities will be retrieved using an anonymous instance</param>
		/// <returns>affected rows</returns>
		public int UpdateMultiManyToOne(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity originalDocumentInstance)
		{
			// create the DAO and update the data.
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, originalDocumentInstance);
		}
		/// <summary> Gets all Entities that are related to the containing entity by many-to-many relations. 
		/// <br/><br/>
		/// <b>NOTE:</b> This method will execute a query directly on the passed metaDataInstance which will use a 
		/// low-level fetch which is transaction and entity instance safe but causes load of the fields of the passed metaDataInstance entity first. This step will look like
		/// omitted but is performed nevertheless. If possible, use the GetMultiManyToManyUsingMetaDatas
		/// method where you pass a relation list and an entity object which will be added to the query.
		/// <br/><br/>
		/// Use this method if you want to re-fetch the collection when the entity metaDataInstance changes, see also the MSDN documentation on Change Notification
		/// <br/><br/></summary>
		/// <param name="metaDataInstance">Contains the primary key(s) of the entities that are at the primary key side of the many-to-many relation requested.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance)
		{
			return this.GetMultiManyToManyUsingMetaDatas(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}

		/// <summary> 
		/// Gets all Entities that are related to the containing entity by many-to-many relations. 
		/// <br/><br/>
		/// <b>NOTE:</b> This method will execute a query directly on the passed metaDataInstance which will use a 
		/// low-level fetch which is transaction and entity instance safe but causes load of the fields of the passed metaDataInstance entity first. This step will look like
		/// omitted but is performed nevertheless. If possible, use the GetMultiManyToManyUsingMetaDatas
		/// method where you pass a relation list and an entity object which will be added to the query.
		/// <br/><br/>
		/// Use this method if you want to re-fetch the collection when the entity metaDataInstance changes, see also the MSDN documentation on Change Notification
		/// <br/><br/></summary>
		/// <param name="metaDataInstance">Contains the primary key(s) of the entities that are at the primary key side of the many-to-many relation requested.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order for the elements of the set to retrieve. If the sort order is not specified, the order will be arbitrary</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			return this.GetMultiManyToManyUsingMetaDatas(metaDataInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary> 
		/// Gets all Entities that are related to the containing entity by many-to-many relations. 
		/// <br/><br/>
		/// <b>NOTE:</b> This method will execute a query directly on the passed metaDataInstance which will use a 
		/// low-level fetch which is transaction and entity instance safe but causes load of the fields of the passed metaDataInstance entity first. This step will look like
		/// omitted but is performed nevertheless. If possible, use the GetMultiManyToManyUsingMetaDatas
		/// method where you pass a relation list and an entity object which will be added to the query.
		/// <br/><br/>
		/// Use this method if you want to re-fetch the collection when the entity metaDataInstance changes, see also the MSDN documentation on Change Notification
		/// <br/><br/></summary>
		/// <param name="metaDataInstance">Contains the primary key(s) of the entities that are at the primary key side of the many-to-many relation requested.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order for the elements of the set to retrieve. If the sort order is not specified, the order will be arbitrary</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToManyUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			if(this.SuppressClearInGetMulti == false)
			{
				this.Clear();
			}

			// create the DAO and get the data.
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetMultiUsingMetaDatas(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, metaDataInstance, pageNumber, pageSize);
		}
		
		/// <summary> Gets all Entities that are related to the containing entity by many-to-many relations.<br/><br/>
		/// Uses the passed relationcollection to construct extra filters / additional Joined tables / additional relations.
		/// <br/><br/>
		/// If you want paged fetches, consider filtering the query with an additional filter applied to the metaDataInstance entity, or use a prefetch
        /// path or use the overload with the maxNumberOfItemsToReturn.<br/><br/>
		/// <b>NOTE:</b> This method will execute a query on the database. 
		/// <br/><br/></summary>
		/// <param name="metaDataInstance">Contains the primary key(s) of the entities that are at the primary key side of the many-to-many relation requested.</param>
		/// <param name="prefetchPathToUse">Prefetch Path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return this.GetMultiManyToManyUsingMetaDatas(metaDataInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}
	
		/// <summary> Gets all Entities that are related to the containing entity by many-to-many relations.<br/><br/>
		/// Uses the passed relationcollection to construct extra filters / additional Joined tables / additional relations.
		/// <br/><br/>
		/// <b>NOTE:</b> This method will execute a query on the database. 
		/// <br/><br/></summary>
		/// <param name="metaDataInstance">Contains the primary key(s) of the entities that are at the primary key side of the many-to-many relation requested.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order for the elements of the set to retrieve. If the sort order is not specified, the order will be arbitrary</param>
		/// <param name="prefetchPathToUse">Prefetch Path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMultiManyToManyUsingMetaDatas(SD.LLBLGen.Pro.ORMSupportClasses.IEntity metaDataInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			if(this.SuppressClearInGetMulti == false)
			{
				this.Clear();
			}

			// create the DAO and get the data.
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetMultiUsingMetaDatas(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, metaDataInstance, prefetchPathToUse);
		}

		/// <summary>Gets the datatable with the requested columns using the specified filter, sort order, relations and page information. Uses a
		/// DynamicRelationCollection object to construct the query for the Datatable.</summary>
		/// <param name="selectFilter">Predicate expression containing the filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return. 0 equals all qualifying elements.</param>
		/// <param name="sortClauses">Sortexpression object defining the sort clauses which have to be constructed.</param>
		/// <returns>Datatable with
		/// the datatable object filled with the requested datarows from the database.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
		    return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}


		/// <summary>Gets the datatable with the requested columns using the specified filter, sort order, relations and page information. Uses a
		/// DynamicRelationCollection object to construct the query for the Datatable.</summary>
		/// <param name="selectFilter">Predicate expression containing the filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return. 0 equals all qualifying elements.</param>
		/// <param name="sortClauses">Sortexpression object defining the sort clauses which have to be constructed.</param>
		/// <param name="relations">RelationCollection which is to be used for navigation into a subtype of the hierarchy</param>
		/// <returns>Datatable with
		/// the datatable object filled with the requested datarows from the database.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
		    return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}


		/// <summary>Gets the datatable with the requested columns using the specified filter, sort order, relations and page information. Uses a
		/// DynamicRelationCollection object to construct the query for the Datatable.</summary>
		/// <param name="selectFilter">Predicate expression containing the filter to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum number of items to return. 0 equals all qualifying elements.</param>
		/// <param name="sortClauses">Sortexpression object defining the sort clauses which have to be constructed.</param>
		/// <param name="relations">RelationCollection which is to be used for navigation into a subtype of the hierarchy</param>
		/// <param name="pageNumber">Page number to retrieve</param>
		/// <param name="pageSize">Page size of the page to retrieve</param>
		/// <returns>Datatable with
		/// the datatable object filled with the requested datarows from the database.</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary> Retrieves a scalar value, which is calculated by the aggregate function passed using the value older in the field specified.
		/// <i>Not all fieldsused in aggregateToApply need to be specified in entityFieldsToFill (example: with COUNT).</i>
		/// The fields which are in entityFieldsToFill are the fields being grouped on. If the collection is empty, the method will return null.</summary>
		/// <param name="fieldIndex">FieldIndex of the field on which the aggregate function should be applied on.</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the scalar value as the aggregate function returned or null if the query didn't produce a scalar value.</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, (SD.LLBLGen.Pro.ORMSupportClasses.IExpression)null, aggregateToApply, null, null, null);
		}

		/// <summary> Retrieves a scalar value, which is calculated by the expression passed and the aggregate function passed 
		/// using the value older in the field specified.
		/// <i>Not all fieldsused in aggregateToApply and expressionToExecute need to be specified in entityFieldsToFill (example: with COUNT).</i>
		/// The fields which are in the entityFieldsToFill are the fields being grouped on. If the collection is empty, the method will return null.</summary>
		/// <param name="fieldIndex">FieldIndex of the field on which the aggregate function should be applied on.</param>
		/// <param name="expressionToExecute">Expression to execute as the base of the aggregate function to execute. Example: SUM(Field1*Field2)</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <returns>the scalar value as the aggregate function returned</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}


		/// <summary> Retrieves a scalar value, which is calculated by the expression passed and the aggregate function passed 
		/// using the value older in the field specified.
		/// <i>Not all fieldsused in aggregateToApply and expressionToExecute need to be specified in entityFieldsToFill (example: with COUNT).</i>
		/// The fields which are in entityFieldsToFill are the fields being grouped on. If the collection is empty, the method will return null.</summary>
		/// <param name="fieldIndex">FieldIndex of the field on which the aggregate function should be applied on.</param>
		/// <param name="expressionToExecute">Expression to execute as the base of the aggregate function to execute. Example: SUM(Field1*Field2)</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <returns>the scalar value as the aggregate function returned</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary> Retrieves a scalar value, which is calculated by the expression passed and the aggregate function passed 
		/// using the value older in the field specified. The query is constructed using the values passed in the filter and using Grouping by using the values in the groupByClause.
		/// <i>Not all fieldsused in aggregateToApply and expressionToExecute need to be specified in entityFieldsToFill (example: with COUNT).</i>
		/// The fields which are in entityFieldsToFill are the fields being grouped on. If the collection is empty, the method will return null.</summary>
		/// <param name="fieldIndex">FieldIndex of the field on which the aggregate function should be applied on.</param>
		/// <param name="expressionToExecute">Expression to execute as the base of the aggregate function to execute. Example: SUM(Field1*Field2)</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <param name="groupByClause">The group by clause.</param>
		/// <returns>the scalar value as the aggregate function returned</returns>
		public object GetScalar(MetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}


		/// <summary> Retrieves a scalar value, which is calculated by the expression passed and the aggregate function passed 
		/// using the value older in the field specified. The query is constructed using the values passed in the filter and using Grouping by using the values in the groupByClause.
		/// <i>Not all fieldsused in aggregateToApply and expressionToExecute need to be specified in entityFieldsToFill (example: with COUNT).</i>
		/// The fields which are in entityFieldsToFill are the fields being grouped on. If the collection is empty, the method will return null. 
		/// The extra relations are taken into account when building the query, which makes it possible to have an aggregate which joins many tables
		/// and which doesn't have to make use of sub-queries.</summary>
		/// <param name="fieldIndex">FieldIndex of the field on which the aggregate function should be applied on.</param>
		/// <param name="expressionToExecute">Expression to execute as the base of the aggregate function to execute. Example: SUM(Field1*Field2)</param>
		/// <param name="aggregateToApply">The aggregate to apply.</param>
		/// <param name="filter">The filter.</param>
		/// <param name="relations">The extra relations.</param>
		/// <param name="groupByClause">The group by clause.</param>
		/// <returns>the scalar value as the aggregate function returned</returns>
		public virtual object GetScalar(MetaDocumentFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fieldsToFill = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToFill[0] = ELDETEC.Savant.MetaFramework.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			if(fieldsToFill[0].ExpressionToApply==null || expressionToExecute!=null)
			{
				fieldsToFill[0].ExpressionToApply = expressionToExecute;
			}
			if(fieldsToFill[0].AggregateFunctionToApply== SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply!=SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				fieldsToFill[0].AggregateFunctionToApply = aggregateToApply;
			}
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
			return dao.GetScalar(fieldsToFill, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary> Creates a DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Requested DAO object</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return ELDETEC.Savant.MetaFramework.FactoryClasses.DAOFactory.CreateMetaDocumentDAO();
		}

		/// <summary> Creates a new 'empty' transaction object, with the isolation level set to the passed isolation level</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The requested name for the transaction.</param>
		/// <returns>A new transaction object</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.Savant.MetaFramework.HelperClasses.Transaction(levelOfIsolation, name);
		}
		public System.Collections.Generic.IList<T> ConvertAll<T>() where T : class, IModelDocument, new()
		{
			System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>(this.Count);
			foreach(ELDETEC.Savant.MetaFramework.EntityClasses.MetaDocumentEntity doc in this)
			{
				list.Add(doc.Convert<T>());
			}
			return list.AsReadOnly();
		}
	}
}
