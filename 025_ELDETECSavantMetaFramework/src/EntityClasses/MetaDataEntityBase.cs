using System;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.DaoClasses;

using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Entity base class (superclass) which represents the base class for the entity 'MetaData'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class MetaDataEntityBase : CommonEntityBase
		, ISerializable
	{
		private MetaDataInMetaDocumentCollection	_metaDataInMetaDocument;
		private bool	_alwaysFetchMetaDataInMetaDocument, _alreadyFetchedMetaDataInMetaDocument;
		private MetaDataItemCollection	_metaDataItems;
		private bool	_alwaysFetchMetaDataItems, _alreadyFetchedMetaDataItems;
		private MetaDocumentCollection	_metaDocuments;
		private bool	_alwaysFetchMetaDocuments, _alreadyFetchedMetaDocuments;
		
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;



		/// <summary>Initializes class with empty data</summary>
		static MetaDataEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		
		
		/// <summary>Initializes a new instance of the <see cref="MetaDataEntityBase"/> class.</summary>
		public MetaDataEntityBase()
		{
			InitClassEmpty(null);
		}
		

		/// <summary> Initializes a new instance of the <see cref="MetaDataEntityBase"/> class using pk value(s) for fetch. If no entity is found in the persistent storage, the IsNew property will be set to true.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		public MetaDataEntityBase(System.Int64 iD)
		{
			InitClassFetch(iD, null, null);
		}

		/// <summary> Initializes a new instance of the <see cref="MetaDataEntityBase"/> class using pk value(s) for fetch. If no entity is found in the persistent storage, the IsNew property will be set to true.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch.</param>
		public MetaDataEntityBase(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary> Initializes a new instance of the <see cref="MetaDataEntityBase"/> class using pk value(s) for fetch. If no entity is found in the persistent storage, the IsNew property will be set to true.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The custom validator object for this MetaDataEntity</param>
		public MetaDataEntityBase(System.Int64 iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}
				

		/// <summary>Initializes a new instance of the <see cref="MetaDataEntityBase"/> class for deserialization purposes.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected MetaDataEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Keys read here must match the names written in GetObjectData; a renamed or missing
			// key makes deserialization throw.
			_metaDataInMetaDocument = (MetaDataInMetaDocumentCollection)info.GetValue("_metaDataInMetaDocument", typeof(MetaDataInMetaDocumentCollection));
			_alwaysFetchMetaDataInMetaDocument = info.GetBoolean("_alwaysFetchMetaDataInMetaDocument");
			_alreadyFetchedMetaDataInMetaDocument = info.GetBoolean("_alreadyFetchedMetaDataInMetaDocument");

			_metaDataItems = (MetaDataItemCollection)info.GetValue("_metaDataItems", typeof(MetaDataItemCollection));
			_alwaysFetchMetaDataItems = info.GetBoolean("_alwaysFetchMetaDataItems");
			_alreadyFetchedMetaDataItems = info.GetBoolean("_alreadyFetchedMetaDataItems");

			_metaDocuments = (MetaDocumentCollection)info.GetValue("_metaDocuments", typeof(MetaDocumentCollection));
			_alwaysFetchMetaDocuments = info.GetBoolean("_alwaysFetchMetaDocuments");
			_alreadyFetchedMetaDocuments = info.GetBoolean("_alreadyFetchedMetaDocuments");
			// Runs after the collections are restored so the base class can rebind field and
			// persistence info, which the serialized stream does not carry.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		
		
		/// <summary>Handle changes in the Syncees, for FK fields, if they are changed. </summary>
		/// <param name="fieldIndex">Index of the field which was changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>ready to use inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Will perform post-ReadXml actions</summary>
		protected override void PostReadXmlFixups()
		{
			// After ReadXml the fetched flags are rebuilt from what the XML carried: a non-empty
			// collection counts as fetched, so the next property read returns it instead of
			// querying, while an empty one still lazy-loads on first access.
			_alreadyFetchedMetaDataInMetaDocument = (_metaDataInMetaDocument.Count > 0);
			_alreadyFetchedMetaDataItems = (_metaDataItems.Count > 0);
			_alreadyFetchedMetaDocuments = (_metaDocuments.Count > 0);
		}
				
		/// <summary>Returns the RelationCollection for the navigator with the field name specified</summary>
		/// <param name="fieldName">Name of the fieldname used for the navigator</param>
		/// <returns>RelationCollection for the navigator if found, an empty RelationCollection otherwise</returns>
		/// <remarks>Used by PredicateExpression's dynamic relation creation logic</remarks>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity with a particular fieldname. Used for dynamic querying.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is mapped on</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					toReturn.Add(MetaDataEntityBase.Relations.MetaDataInMetaDocumentEntityUsingMetadataID);
					break;
				case "MetaDataItems":
					toReturn.Add(MetaDataEntityBase.Relations.MetaDataItemEntityUsingMetadataID);
					break;
				case "MetaDocuments":
					// The m:n navigator needs two joins: MetaData aliased "MetaDataEntity__" to
					// the link entity aliased "MetaDataInMetaDocument_", then the link entity to
					// MetaDocument, which is left without an alias.
					toReturn.Add(MetaDataEntityBase.Relations.MetaDataInMetaDocumentEntityUsingMetadataID, "MetaDataEntity__", "MetaDataInMetaDocument_", JoinHint.None);
					// The start alias here must equal the end alias of the previous relation so
					// the two joins chain through the same link row.
					toReturn.Add(MetaDataInMetaDocumentEntityBase.Relations.MetaDocumentEntityUsingDocumentID, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
					break;
				// An unknown field name yields an empty RelationCollection rather than an error.
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Gets the relations this entity has with the other entities, if any.</summary>
		/// <param name="info">The info object to add the related entities to</param>
		/// <param name="context">The context of the serialization</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A collection is written only while the entity is not marked for deletion; otherwise
			// null is stored in its place. The fetched flags are written either way.
			info.AddValue("_metaDataInMetaDocument", (!this.MarkedForDeletion?_metaDataInMetaDocument:null));
			info.AddValue("_alwaysFetchMetaDataInMetaDocument", _alwaysFetchMetaDataInMetaDocument);
			info.AddValue("_alreadyFetchedMetaDataInMetaDocument", _alreadyFetchedMetaDataInMetaDocument);
			info.AddValue("_metaDataItems", (!this.MarkedForDeletion?_metaDataItems:null));
			info.AddValue("_alwaysFetchMetaDataItems", _alwaysFetchMetaDataItems);
			info.AddValue("_alreadyFetchedMetaDataItems", _alreadyFetchedMetaDataItems);
			info.AddValue("_metaDocuments", (!this.MarkedForDeletion?_metaDocuments:null));
			info.AddValue("_alwaysFetchMetaDocuments", _alwaysFetchMetaDocuments);
			info.AddValue("_alreadyFetchedMetaDocuments", _alreadyFetchedMetaDocuments);
			
			// The base data is added after the relation members; the key names written here are
			// read back by the deserialization constructor.
			base.GetObjectData(info, context);
 		}


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "MetaDataInMetaDocument":
					// Marked fetched even when entity is null, so a prefetch that found no related
					// rows does not trigger a lazy fetch later.
					_alreadyFetchedMetaDataInMetaDocument = true;
					if(entity!=null)
					{
						// Goes through the property, so if the flag had not been set first the
						// getter could fire a lazy fetch before the add.
						this.MetaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)entity);
					}
					break;
				case "MetaDataItems":
					// Set before the add for the same reason: the MetaDataItems getter would
					// otherwise query the database.
					_alreadyFetchedMetaDataItems = true;
					if(entity!=null)
					{
						this.MetaDataItems.Add((MetaDataItemEntity)entity);
					}
					break;
				case "MetaDocuments":
					// Set before the add so reading MetaDocuments does not start an m:n fetch.
					_alreadyFetchedMetaDocuments = true;
					if(entity!=null)
					{
						this.MetaDocuments.Add((MetaDocumentEntity)entity);
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					// Adds straight to the field, bypassing the lazy-loading property, so no fetch
					// happens here.
					_metaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)relatedEntity);
					break;
				case "MetaDataItems":
					_metaDataItems.Add((MetaDataItemEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property whicn matches to the type of the entity specified, or if the property is a collection, it removes the entity from that collection.
		/// The property is set to null or is removed only if the entity currently related to is equal to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the relation which has to be used when determining which gettype should be used to find the related entity property/properties to unset</param>
		/// <param name="signalRelatedEntityManyToOne">When set to true it will signal the related entity that it should remove a relation to this entity. If false, it won't.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne )
		{
			switch(fieldName)
			{
				case "MetaDataInMetaDocument":
					// The base removal takes the entity out only if it is in the collection;
					// signalRelatedEntityManyToOne decides whether the other side is told to drop
					// its reference.
					this.PerformRelatedEntityRemoval(_metaDataInMetaDocument, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "MetaDataItems":
					this.PerformRelatedEntityRemoval(_metaDataItems, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

 		/// <summary>Gets a list of all entities depending on this entity.</summary>
		/// <returns>List of entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Returns a new empty list on each call.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets the dependent related entities.</summary>
		/// <returns>List of entities</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		
		/// <summary>Gets the member entity collections.</summary>
		/// <returns>List of all entity collections which are 'owned' by this entity.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// Lists the collections this entity owns as the 1:n side.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_metaDataInMetaDocument);
			toReturn.Add(_metaDataItems);
			return toReturn;
		}
		
		/// <summary> Fetches the contents of this entity from the persistent storage using the pk value.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 iD)
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the pk value.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the pk value.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch.</param>
		/// <param name="contextToUse">Context to use for fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the pk value.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch.</param>
		/// <param name="contextToUse">Context to use for fetch.</param>
		/// <param name="excludedIncludedFields">The excluded included fields.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>Refetches this entity from the persistent storage. Refetch is used when it's important to have the most recent data for this specific entity, for example when concurrency is used.</summary>
		/// <returns>true if Refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Reloads by the current ID with no prefetch path, context or field list.
			return Fetch(this.ID, null, null, null);
		}

		/// <summary> Tests the original value of the specified field for null.</summary>
		/// <param name="fieldIndex">Index of the field to test for null original value.</param>
		/// <returns>true if the original value for the field with fieldIndex is null, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(MetaDataFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the field object.
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary> Tests the current value of the specified field for null.</summary>
		/// <param name="fieldIndex">Index of the field to test for null current value.</param>
		/// <returns>true if the current value for the field with fieldIndex is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MetaDataFieldIndex fieldIndex)
		{
			// Unlike the original-value test, this checks the current value, which may differ
			// after an unsaved edit.
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Gets all relations of the MetaDataEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDataRelations().GetAllRelations();
		}
		
		/// <summary> Retrieves in the current in-memory object all related MetaDataInMetaDocumentEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <returns>Filled collection of related MetaDataInMetaDocumentEntity objects via the field MetaDataInMetaDocument</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves in the current in-memory object all related MetaDataInMetaDocumentEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="filter">Extra filter to limit the amount of returned entities.</param>
		/// <returns>Filled collection of related MetaDataInMetaDocumentEntity objects via the field MetaDataInMetaDocument</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in the current in-memory object all related MetaDataInMetaDocumentEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="entityFactoryToUse">the factory to use to create the instances of MetaDataInMetaDocumentEntity which will be used for storing the entities fetched. If not specified (by not passing this parameter or passing null), a default factory is used. Specifying a non-default factory is practical for sub-class fetches.</param>
		/// <returns>Filled collection of related MetaDataInMetaDocumentEntity objects via the field MetaDataInMetaDocument</returns>
		public MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, entityFactoryToUse, null);
		}
		
		/// <summary> Retrieves in the current in-memory object all related MetaDataInMetaDocumentEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="entityFactoryToUse">the factory to use to create the instances of MetaDataInMetaDocumentEntity which will be used for storing the entities fetched. If not specified (by not passing this parameter or passing null), a default factory is used. Specifying a non-default factory is practical for sub-class fetches.</param>
		/// <param name="filter">Extra filter to limit the amount of returned entities.</param>
		/// <returns>Filled collection of related MetaDataInMetaDocumentEntity objects via the field MetaDataInMetaDocument</returns>
		public virtual MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Fetches only when the collection was never loaded, a refetch is forced, or
			// AlwaysFetch is on, and never in design mode or while serializing or deserializing,
			// so touching the property during those phases cannot trigger a query.
			if( ( !_alreadyFetchedMetaDataInMetaDocument || forceFetch || _alwaysFetchMetaDataInMetaDocument) && !this.InDesignMode && (!this.IsSerializing && !this.IsDeserializing))
			{
				// When this entity runs inside a transaction, the collection joins it first so the
				// fetch reads through the same connection and sees uncommitted changes.
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDataInMetaDocument.ParticipatesInTransaction)
					{
						this.Transaction.Add(_metaDataInMetaDocument);
					}
				}
				// With forceFetch false the collection is not cleared before loading, so unsaved
				// in-memory entities stay and fetched rows are merged in; forceFetch true discards
				// them.
				_metaDataInMetaDocument.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse != null)
				{
					_metaDataInMetaDocument.EntityFactoryToUse = entityFactoryToUse;
				}
				// Loads rows whose foreign key points to this entity; the null fills the other
				// many-to-one slot, so only this side restricts the fetch.
				_metaDataInMetaDocument.GetMultiManyToOne(this, null, filter);
				// Reset right after the fetch so a later GetMulti on the same collection clears as
				// normal unless this method sets it again.
				_metaDataInMetaDocument.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataInMetaDocument = true;
			}
			return _metaDataInMetaDocument;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'MetaDataInMetaDocument'. These settings will be taken into account
		/// when the property MetaDataInMetaDocument is requested or GetMultiMetaDataInMetaDocument is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return upon retrieval. The default value is 0, meaning Infinite, or as many items as the query will return.</param>
		/// <param name="sortClauses">How to sort the items for TOP x queries. Ignored if no maxNumberOfItemsToReturn is specified.</param>
		public virtual void SetCollectionParametersMetaDataInMetaDocument(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Both settings are used on the next fetch; a max of 0 means no limit, and the sort
			// only matters with a limit.
			_metaDataInMetaDocument.SortClauses=sortClauses;
			_metaDataInMetaDocument.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves in the current in-memory object all related MetaDataItemEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <returns>Filled collection of related MetaDataItemEntity objects via the field MetaDataItems</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch)
		{
			return GetMultiMetaDataItems(forceFetch, _metaDataItems.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves in the current in-memory object all related MetaDataItemEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="filter">Extra filter to limit the amount of returned entities.</param>
		/// <returns>Filled collection of related MetaDataItemEntity objects via the field MetaDataItems</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataItems(forceFetch, _metaDataItems.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in the current in-memory object all related MetaDataItemEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="entityFactoryToUse">the factory to use to create the instances of MetaDataItemEntity which will be used for storing the entities fetched. If not specified (by not passing this parameter or passing null), a default factory is used. Specifying a non-default factory is practical for sub-class fetches.</param>
		/// <returns>Filled collection of related MetaDataItemEntity objects via the field MetaDataItems</returns>
		public MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataItems(forceFetch, entityFactoryToUse, null);
		}
		
		/// <summary> Retrieves in the current in-memory object all related MetaDataItemEntity objects to this entity using a relation of type 1:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="entityFactoryToUse">the factory to use to create the instances of MetaDataItemEntity which will be used for storing the entities fetched. If not specified (by not passing this parameter or passing null), a default factory is used. Specifying a non-default factory is practical for sub-class fetches.</param>
		/// <param name="filter">Extra filter to limit the amount of returned entities.</param>
		/// <returns>Filled collection of related MetaDataItemEntity objects via the field MetaDataItems</returns>
		public virtual MetaDataItemCollection GetMultiMetaDataItems(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Same lazy-load gate as for MetaDataInMetaDocument: skipped when already fetched,
			// unless forced or AlwaysFetch is on, and never during design mode or
			// (de)serialization.
			if( ( !_alreadyFetchedMetaDataItems || forceFetch || _alwaysFetchMetaDataItems) && !this.InDesignMode && (!this.IsSerializing && !this.IsDeserializing))
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDataItems.ParticipatesInTransaction)
					{
						this.Transaction.Add(_metaDataItems);
					}
				}
				// Keeps unsaved in-memory items when not forcing a refetch.
				_metaDataItems.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse != null)
				{
					_metaDataItems.EntityFactoryToUse = entityFactoryToUse;
				}
				// Filters the item rows on this entity as their parent.
				_metaDataItems.GetMultiManyToOne(this, filter);
				_metaDataItems.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataItems = true;
			}
			return _metaDataItems;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'MetaDataItems'. These settings will be taken into account
		/// when the property MetaDataItems is requested or GetMultiMetaDataItems is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return upon retrieval. The default value is 0, meaning Infinite, or as many items as the query will return.</param>
		/// <param name="sortClauses">How to sort the items for TOP x queries. Ignored if no maxNumberOfItemsToReturn is specified.</param>
		public virtual void SetCollectionParametersMetaDataItems(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_metaDataItems.SortClauses=sortClauses;
			_metaDataItems.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves in the current in-memory object all related MetaDocumentEntity objects to this entity using a relation of type m:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <returns>Filled collection of related MetaDocumentEntity objects via the field MetaDocuments</returns>
		public MetaDocumentCollection GetMultiMetaDocuments(bool forceFetch)
		{
			return GetMultiMetaDocuments(forceFetch, _metaDocuments.EntityFactoryToUse);
		}

		/// <summary> Retrieves in the current in-memory object all related MetaDocumentEntity objects to this entity using a relation of type m:n</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the in-memory graph, otherwise it won't do a refetch if the graph was already populated</param>
		/// <param name="entityFactoryToUse">the factory to use to create the instances of MetaDocumentEntity which will be used for storing the entities fetched. If not specified (by not passing this parameter or passing null), a default factory is used. Specifying a non-default factory is practical for sub-class fetches.</param>
		/// <returns>Filled collection of related MetaDocumentEntity objects via the field MetaDocuments</returns>
		public MetaDocumentCollection GetMultiMetaDocuments(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Same lazy-load gate as the other collections, applied to the many-to-many
			// MetaDocuments.
			if( ( !_alreadyFetchedMetaDocuments || forceFetch || _alwaysFetchMetaDocuments) && !this.InDesignMode && (!this.IsSerializing && !this.IsDeserializing))
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDocuments.ParticipatesInTransaction)
					{
						this.Transaction.Add(_metaDocuments);
					}
				}
				// The m:n fetch has no direct foreign key, so it filters on this entity's ID under
				// the alias "MetaDataEntity__", which must match the alias given to the start of
				// the join chain in GetRelationsForField("MetaDocuments").
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(MetaDataFields.ID, ComparisonOperator.Equal, this.ID, "MetaDataEntity__"));

				// Keeps unsaved in-memory documents unless forceFetch asks for a clean reload.
				_metaDocuments.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse != null)
				{
					_metaDocuments.EntityFactoryToUse = entityFactoryToUse;
				}
				// Joins MetaData through MetaDataInMetaDocument to MetaDocument; the aliases in
				// the filter and the relations must stay in step or the query will not bind.
				_metaDocuments.GetMulti(filter, GetRelationsForField("MetaDocuments"));
				_metaDocuments.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDocuments = true;
			}
			return _metaDocuments;
		}

		/// <summary> Sets the collection parameters for the collection for 'MetaDocuments'. These settings will be taken into account
		/// when the property MetaDocuments is requested or GetMultiMetaDocuments is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return upon retrieval. The default value is 0, meaning Infinite, or as many items as the query will return.</param>
		/// <param name="sortClauses">How to sort the items for TOP x queries. Ignored if no maxNumberOfItemsToReturn is specified.</param>
		public virtual void SetCollectionParametersMetaDocuments(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_metaDocuments.SortClauses=sortClauses;
			_metaDocuments.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}



		/// <summary>Inserts the current in-memory state of this entity into the persistent storage as a new entity.</summary>
		/// <returns>true if the operation succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			// Insert runs in this entity's transaction, if any, so it commits or rolls back with
			// the rest of the unit of work.
			return dao.AddNew(base.Fields, this.Transaction);
		}
		
		/// <summary>Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Each collection takes the entity's context so entities fetched into it are uniqued
			// against the same context.
			_metaDataInMetaDocument.ActiveContext = base.ActiveContext;
			_metaDataItems.ActiveContext = base.ActiveContext;
			_metaDocuments.ActiveContext = base.ActiveContext;
		}

		/// <summary>Updates the current in-memory state of this entity into the persistent storage, all fields.</summary>
		/// <returns>true if the operation succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary>Updates the current in-memory state of this entity into the persistent storage, all fields using the specified predicate.</summary>
		/// <param name="updateRestriction">Predicate (filter clause) which limits the amount of updated rows.</param>
		/// <returns>true if the operation succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			MetaDataDAO dao = (MetaDataDAO)CreateDAOInstance();
			// The restriction is added to the update filter; when it matches no row, the DAO
			// reports failure.
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members with empty data</summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Fields must exist before InitClassMembers, whose dependency injection and hooks may
			// read them.
			base.Fields = CreateFields();
			// A freshly built entity counts as new, so a save inserts rather than updates.
			base.IsNew = true;
			base.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Creates the Fields object based on the type of this entity</summary>
		/// <returns>IEntityFields object.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity);
		}

		/// <summary>Creates a new Transaction object.</summary>
		/// <param name="levelOfIsolation">The requested level of isolation level for this transaction.</param>
		/// <param name="name">The name for the transaction.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}


		/// <summary>Creates a new TypeDefaultValue instance</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}


		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string,object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add("MetaDataInMetaDocument", _metaDataInMetaDocument);
			toReturn.Add("MetaDataItems", _metaDataItems);
			toReturn.Add("MetaDocuments", _metaDocuments);
			return toReturn;
		}

		/// <summary>Initializes the class with the passed in data and during fetch using the passed in Validator and the passed in prefetch path</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="validator">The validator</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch.</param>
		protected virtual void InitClassFetch(System.Int64 iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			// Here the members are set up before the fields, unlike InitClassEmpty; the fields are
			// then ready before Fetch writes the PK into them.
			OnInitializing();
			base.Validator = validator;
			InitClassMembers();
			base.Fields = CreateFields();

			// A missing row is not an error: the entity stays with the PK set and IsNew true, so a
			// later save inserts it.
			bool wasAbleToFetch = Fetch(iD, prefetchPathToUse, null, null);
			base.IsNew = !wasAbleToFetch;
			
			OnInitialized();
		}
		
		
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Each collection records this entity as its container under "MetaData", which lets
			// the framework sync the foreign key of entities added to it.
			_metaDataInMetaDocument = new MetaDataInMetaDocumentCollection(new MetaDataInMetaDocumentEntityFactory());
			_metaDataInMetaDocument.SetContainingEntityInfo(this, "MetaData");
			_alwaysFetchMetaDataInMetaDocument = false;
			_alreadyFetchedMetaDataInMetaDocument = false;

			_metaDataItems = new MetaDataItemCollection(new MetaDataItemEntityFactory());
			_metaDataItems.SetContainingEntityInfo(this, "MetaData");
			_alwaysFetchMetaDataItems = false;
			_alreadyFetchedMetaDataItems = false;

			// The m:n collection gets no containing-entity info, as there is no direct foreign key
			// on its members to sync.
			_metaDocuments = new MetaDocumentCollection(new MetaDocumentEntityFactory());
			_alwaysFetchMetaDocuments = false;
			_alreadyFetchedMetaDocuments = false;

			// Runs after every collection exists so injected members can rely on them.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Called once from the static constructor, so the dictionaries are shared by all
			// instances; each field gets its own empty per-field dictionary.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Text", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Integer", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Boolean", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Image", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Money", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Decimal", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("GUID", fieldHashtable);
		}


		/// <summary>Fetches the entity from the persitent storage using a prefetch path. Will always execute a query.</summary>
		/// <param name="iD">PK value for MetaData which data should be fetched into this MetaData object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch. If the path is empty (has no elements), the fetch will be executed without prefetches.</param>
		/// <param name="contextToUse">The context instance to use for this Fetch specifically. If null it uses the context object currently set in property Context. If that's null as well, it creates a new Context instance.</param>
		/// <param name="excludedIncludedFields">The excluded included fields can be used to conditionally exclude or include fields from the fetch.</param>
		/// <returns>true if Fetch succeeded, false otherwise.</returns>
		private bool Fetch(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				
				// Set current value in Fields for PK fields.
				this.Fields[(int)MetaDataFieldIndex.ID].ForcedCurrentValueWrite(iD);
				
				// Uses the entity's transaction when it has one, so the read sees uncommitted
				// changes in that transaction.
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state, not by an exception: no matching row
				// leaves the state other than Fetched and returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// In finally so OnFetchComplete runs even when the DAO throws.
				OnFetchComplete();
			}
		}
		
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Requested DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDataDAO();
		}

		/// <summary>Creates a new entity factory instance so code which is in this base class can still use the proper factory object to create new entity instances.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDataEntityFactory();
		}

		/// <summary>Creates a new RelationCollection object which contains all relations available for MetaDataEntity</summary>
		public static MetaDataRelations Relations { get { return new MetaDataRelations(); } }

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns the prefetch path element based on a navigator</summary>
		public static IPrefetchPathElement PrefetchPathMetaDataInMetaDocument
		{
			get
			{
				// Index 0 is the only relation the 1:n navigator adds, so it is the relation the
				// prefetch path follows.
				return new PrefetchPathElement((IEntityCollection)new MetaDataInMetaDocumentCollection(),
					(IEntityRelation)GetRelationsForField("MetaDataInMetaDocument")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity, 0, null, null, null, "MetaDataInMetaDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Returns the prefetch path element based on a navigator</summary>
		public static IPrefetchPathElement PrefetchPathMetaDataItems
		{
			get
			{
				// Index 0 is the single relation added for "MetaDataItems".
				return new PrefetchPathElement((IEntityCollection)new MetaDataItemCollection(),
					(IEntityRelation)GetRelationsForField("MetaDataItems")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataItemEntity, 0, null, null, null, "MetaDataItems", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Returns the prefetch path element based on a navigator</summary>
		public static IPrefetchPathElement PrefetchPathMetaDocuments
		{
			get
			{
				// Relations builds a new instance each time, so setting aliases on this relation
				// does not affect other callers.
				IEntityRelation intermediateRelation = MetaDataEntityBase.Relations.MetaDataInMetaDocumentEntityUsingMetadataID;
				// Aliases the link entity as "MetaDataInMetaDocument_" to match the relations
				// passed as the m:n path below.
				intermediateRelation.SetAliases(string.Empty, "MetaDataInMetaDocument_");
				return new PrefetchPathElement((IEntityCollection)new MetaDocumentCollection(),
					intermediateRelation,
					(int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, 0, null, null, GetRelationsForField("MetaDocuments"), "MetaDocuments", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			// The DAO uses this name to find persistence info, so it must match the entity name in
			// the mapping.
			get { return "MetaDataEntity";}
		}

		/// <summary>The custom properties for this entity type.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
 		}
 		
		/// <summary>The custom properties hashtable per field for this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
 		
		/// <summary>The custom properties hashtable per field for this entity type.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary>The ID property of the Entity MetaData<br/><br/></summary>
		public virtual System.Int64 ID
		{
			get { return (System.Int64)GetValue((int)MetaDataFieldIndex.ID, true); }
			set	{ SetValue((int)MetaDataFieldIndex.ID, value, true); }
		}

		/// <summary>The Name property of the Entity MetaData<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)MetaDataFieldIndex.Name, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Name, value, true); }
		}

		/// <summary>The Text property of the Entity MetaData<br/><br/></summary>
		public virtual System.String Text
		{
			get { return (System.String)GetValue((int)MetaDataFieldIndex.Text, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Text, value, true); }
		}

		/// <summary>The Integer property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.Int64> Integer
		{
			get 
			{
				// Read without the type-default fallback, so a database null returns null instead
				// of 0.
				object value = GetValue((int)MetaDataFieldIndex.Integer, false);
				if(value == null)
				{
					return null;
				}
				else
				{
					// convert to nullable type
					return new Nullable<System.Int64>((System.Int64)long.Parse(value.ToString()));
				}
			}
			set	{ SetValue((int)MetaDataFieldIndex.Integer, value, true); }
		}

		/// <summary>The Boolean property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.Boolean> Boolean
		{
			// Passing false keeps a null field null instead of a type default.
			get { return (Nullable<System.Boolean>)GetValue((int)MetaDataFieldIndex.Boolean, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Boolean, value, true); }
		}

		/// <summary>The Date property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.DateTime> Date
		{
			get { return (Nullable<System.DateTime>)GetValue((int)MetaDataFieldIndex.Date, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Date, value, true); }
		}

		/// <summary>The Image property of the Entity MetaData<br/><br/></summary>
		public virtual System.Byte[] Image
		{
			// Passing true lets the framework supply its type default when the field is null.
			get { return (System.Byte[])GetValue((int)MetaDataFieldIndex.Image, true); }
			set	{ SetValue((int)MetaDataFieldIndex.Image, value, true); }
		}

		/// <summary>The Money property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.Decimal> Money
		{
			get { return (Nullable<System.Decimal>)GetValue((int)MetaDataFieldIndex.Money, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Money, value, true); }
		}

		/// <summary>The Decimal property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.Decimal> Decimal
		{
			get { return (Nullable<System.Decimal>)GetValue((int)MetaDataFieldIndex.Decimal, false); }
			set	{ SetValue((int)MetaDataFieldIndex.Decimal, value, true); }
		}

		/// <summary>The GUID property of the Entity MetaData<br/><br/></summary>
		public virtual Nullable<System.Guid> GUID
		{
			get { return (Nullable<System.Guid>)GetValue((int)MetaDataFieldIndex.GUID, false); }
			set	{ SetValue((int)MetaDataFieldIndex.GUID, value, true); }
		}

		/// <summary>Retrieves all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'<br/><br/></summary>
		/// <remarks>Lazy loads the the MetaDataInMetaDocument collection</remarks>
		public virtual MetaDataInMetaDocumentCollection MetaDataInMetaDocument
		{
			get	{ return GetMultiMetaDataInMetaDocument(false); }
		}

		/// <summary>Property which controls the initialization of the 'MetaDataInMetaDocument' property. If set to true the MetaDataInMetaDocument property will always try to refetch the property value as soon as this property is set to true.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDataInMetaDocument
		{
			get { return _alwaysFetchMetaDataInMetaDocument; }
			// Setting this only marks the collection; the refetch happens on the next read of
			// MetaDataInMetaDocument.
			set	{ _alwaysFetchMetaDataInMetaDocument = value; }
		}
		/// <summary>Property which controls the initialization of the property 'MetaDataInMetaDocument'. If set to false the MetaDataInMetaDocument property will try to refetch the property value as soon as it's checked and it's not there yet. This made back to false in case the property is read.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDataInMetaDocument
		{
			get { return _alreadyFetchedMetaDataInMetaDocument;}
			set 
			{
				// Turning the flag from true to false clears the collection, so the next read
				// reloads from the database instead of merging into stale rows.
				if(_alreadyFetchedMetaDataInMetaDocument && !value && (_metaDataInMetaDocument != null))
				{
					_metaDataInMetaDocument.Clear();
				}
				_alreadyFetchedMetaDataInMetaDocument = value;
			}
		}





		/// <summary>Retrieves all related entities of type 'MetaDataItemEntity' using a relation of type '1:n'<br/><br/></summary>
		/// <remarks>Lazy loads the the MetaDataItems collection</remarks>
		public virtual MetaDataItemCollection MetaDataItems
		{
			get	{ return GetMultiMetaDataItems(false); }
		}

		/// <summary>Property which controls the initialization of the 'MetaDataItems' property. If set to true the MetaDataItems property will always try to refetch the property value as soon as this property is set to true.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDataItems
		{
			get { return _alwaysFetchMetaDataItems; }
			set	{ _alwaysFetchMetaDataItems = value; }
		}
		/// <summary>Property which controls the initialization of the property 'MetaDataItems'. If set to false the MetaDataItems property will try to refetch the property value as soon as it's checked and it's not there yet. This made back to false in case the property is read.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDataItems
		{
			get { return _alreadyFetchedMetaDataItems;}
			set 
			{
				// Same reset rule: clearing the flag empties MetaDataItems so the next access
				// refetches.
				if(_alreadyFetchedMetaDataItems && !value && (_metaDataItems != null))
				{
					_metaDataItems.Clear();
				}
				_alreadyFetchedMetaDataItems = value;
			}
		}





		/// <summary>Retrieves all related entities of type 'MetaDocumentEntity' using a relation of type 'm:n'<br/><br/></summary>
		/// <remarks>Lazy loads the the MetaDocuments collection</remarks>
		public virtual MetaDocumentCollection MetaDocuments
		{
			get	{ return GetMultiMetaDocuments(false); }
		}

		/// <summary>Property which controls the initialization of the 'MetaDocuments' property. If set to true the MetaDocuments property will always try to refetch the property value as soon as this property is set to true.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDocuments
		{
			get { return _alwaysFetchMetaDocuments; }
			set	{ _alwaysFetchMetaDocuments = value; }
		}
		/// <summary>Property which controls the initialization of the property 'MetaDocuments'. If set to false the MetaDocuments property will try to refetch the property value as soon as it's checked and it's not there yet. This made back to false in case the property is read.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDocuments
		{
			get { return _alreadyFetchedMetaDocuments;}
			set 
			{
				// Same reset rule for MetaDocuments: the flag going false empties the collection.
				if(_alreadyFetchedMetaDocuments && !value && (_metaDocuments != null))
				{
					_metaDocuments.Clear();
				}
				_alreadyFetchedMetaDocuments = value;
			}
		}

		/// <summary>Indicates whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType { get { return (false); } }

		/// <summary>Indicates the type hierarchy in which this entity participates.</summary>
		[Browsable(false), XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}}

		/// <summary>Returns the value of the EntityType enum for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity; } }

		/// <summary>Member names of collections.</summary>
		public static class MemberNames
		{
			/// <summary>Member name MetaDataInMetaDocument.</summary>
			public static readonly string MetaDataInMetaDocument = "MetaDataInMetaDocument";
			/// <summary>Member name MetaDataItems.</summary>
			public static readonly string MetaDataItems = "MetaDataItems";
			/// <summary>Member name MetaDocuments.</summary>
			public static readonly string MetaDocuments = "MetaDocuments";
		}

}
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalEntityCode
	// __LLBLGENPRO_USER_CODE_REGION_END
}
