using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity <b>MetaDocumentEntity</b>.<br/><br/></summary>
	[Serializable]
	public abstract class MetaDocumentEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection	_metaDataInMetaDocument;
		private bool	_alwaysFetchMetaDataInMetaDocument, _alreadyFetchedMetaDataInMetaDocument;
		private ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection	_descendantDocuments;
		private bool	_alwaysFetchDescendantDocuments, _alreadyFetchedDescendantDocuments;
		private ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection	_metaDatas;
		private bool	_alwaysFetchMetaDatas, _alreadyFetchedMetaDatas;
		private MetaDocumentEntity _originalDocument;
		private bool	_alwaysFetchOriginalDocument, _alreadyFetchedOriginalDocument, _originalDocumentReturnsNewIfNotFound;

		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static MetaDocumentEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		

		/// <summary> CTor</summary>
		public MetaDocumentEntityBase()
		{
			InitClassEmpty(null);
		}
		

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		public MetaDocumentEntityBase(System.Int64 iD)
		{
			InitClassFetch(iD, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public MetaDocumentEntityBase(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDocumentEntity</param>
		public MetaDocumentEntityBase(System.Int64 iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDocumentEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_metaDataInMetaDocument = (ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection)info.GetValue("_metaDataInMetaDocument", typeof(ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection));
			_alwaysFetchMetaDataInMetaDocument = info.GetBoolean("_alwaysFetchMetaDataInMetaDocument");
			_alreadyFetchedMetaDataInMetaDocument = info.GetBoolean("_alreadyFetchedMetaDataInMetaDocument");
			_descendantDocuments = (ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection)info.GetValue("_descendantDocuments", typeof(ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection));
			_alwaysFetchDescendantDocuments = info.GetBoolean("_alwaysFetchDescendantDocuments");
			_alreadyFetchedDescendantDocuments = info.GetBoolean("_alreadyFetchedDescendantDocuments");
			_metaDatas = (ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection)info.GetValue("_metaDatas", typeof(ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection));
			_alwaysFetchMetaDatas = info.GetBoolean("_alwaysFetchMetaDatas");
			_alreadyFetchedMetaDatas = info.GetBoolean("_alreadyFetchedMetaDatas");
			_originalDocument = (MetaDocumentEntity)info.GetValue("_originalDocument", typeof(MetaDocumentEntity));
			if(_originalDocument!=null)
			{
				_originalDocument.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_originalDocumentReturnsNewIfNotFound = info.GetBoolean("_originalDocumentReturnsNewIfNotFound");
			_alwaysFetchOriginalDocument = info.GetBoolean("_alwaysFetchOriginalDocument");
			_alreadyFetchedOriginalDocument = info.GetBoolean("_alreadyFetchedOriginalDocument");


			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		

		/// <summary>Performs zero or more fixups on the field specified by the fieldIndex parameter. 
		/// Overriden from SetupSyncFKRelatedEntityFieldUpdate in CommonEntityBase</summary>
		/// <param name="fieldIndex">Field to fix up</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MetaDocumentFieldIndex)fieldIndex)
			{
				case MetaDocumentFieldIndex.RootID:
					DesetupSyncOriginalDocument(true, false);
					_alreadyFetchedOriginalDocument = false;
					break;

				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary> Returns the InheritanceInfoProviderSingleton instance which provides inheritance information and hierarchy information for entities.</summary>
		/// <returns>Inheritance information and hierarchy for entities.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Gets all related data objects and sets them on the object.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedMetaDataInMetaDocument = (_metaDataInMetaDocument.Count > 0);
			_alreadyFetchedDescendantDocuments = (_descendantDocuments.Count > 0);
			_alreadyFetchedMetaDatas = (_metaDatas.Count > 0);
			_alreadyFetchedOriginalDocument = (_originalDocument != null);
		}

		/// <summary>Returns an array of EntityRelation objects which enumerate all relations for the entity's typed fields of type entity. </summary>
		/// <param name="fieldName">Name of the typed member</param>
		/// <returns>array with EntityRelation objects for entities related on entity's typed members which are of type entity</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
	
		/// <summary>Returns an array of EntityRelation objects which enumerate all relations for the entity. </summary>
		/// <param name="fieldName">Name of the member of the type entity.</param>
		/// <returns>Relation</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();

			switch (fieldName)
			{
				case "OriginalDocument":
					toReturn.Add(Relations.MetaDocumentEntityUsingIDRootID);
					break;
				case "MetaDataInMetaDocument":
					toReturn.Add(Relations.MetaDataInMetaDocumentEntityUsingDocumentID);
					break;
				case "DescendantDocuments":
					toReturn.Add(Relations.MetaDocumentEntityUsingRootID);
					break;
				case "MetaDatas":
					toReturn.Add(Relations.MetaDataInMetaDocumentEntityUsingDocumentID, "MetaDocumentEntity__", "MetaDataInMetaDocument_", JoinHint.None);
					toReturn.Add(MetaDataInMetaDocumentEntityBase.Relations.MetaDataEntityUsingMetadataID, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}


#if !CF
		/// <summary>Required by ISerializable interface. GetObjectData for serialization actions.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_metaDataInMetaDocument", (!this.MarkedForDeletion?_metaDataInMetaDocument:null));
			info.AddValue("_alwaysFetchMetaDataInMetaDocument", _alwaysFetchMetaDataInMetaDocument);
			info.AddValue("_alreadyFetchedMetaDataInMetaDocument", _alreadyFetchedMetaDataInMetaDocument);
			info.AddValue("_descendantDocuments", (!this.MarkedForDeletion?_descendantDocuments:null));
			info.AddValue("_alwaysFetchDescendantDocuments", _alwaysFetchDescendantDocuments);
			info.AddValue("_alreadyFetchedDescendantDocuments", _alreadyFetchedDescendantDocuments);
			info.AddValue("_metaDatas", (!this.MarkedForDeletion?_metaDatas:null));
			info.AddValue("_alwaysFetchMetaDatas", _alwaysFetchMetaDatas);
			info.AddValue("_alreadyFetchedMetaDatas", _alreadyFetchedMetaDatas);
			info.AddValue("_originalDocument", (!this.MarkedForDeletion?_originalDocument:null));
			info.AddValue("_originalDocumentReturnsNewIfNotFound", _originalDocumentReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchOriginalDocument", _alwaysFetchOriginalDocument);
			info.AddValue("_alreadyFetchedOriginalDocument", _alreadyFetchedOriginalDocument);

			base.GetObjectData(info, context);
		}
#endif

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="propertyName">Name of the related entity property to set</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "OriginalDocument":
					_alreadyFetchedOriginalDocument = true;
					this.OriginalDocument = (MetaDocumentEntity)entity;
					break;
				case "MetaDataInMetaDocument":
					_alreadyFetchedMetaDataInMetaDocument = true;
					if(entity!=null)
					{
						this.MetaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)entity);
					}
					break;
				case "DescendantDocuments":
					_alreadyFetchedDescendantDocuments = true;
					if(entity!=null)
					{
						this.DescendantDocuments.Add((MetaDocumentEntity)entity);
					}
					break;
				case "MetaDatas":
					_alreadyFetchedMetaDatas = true;
					if(entity!=null)
					{
						this.MetaDatas.Add((MetaDataEntity)entity);
					}
					break;
				default:
					break;
			}
		}


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity property</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "OriginalDocument":
					SetupSyncOriginalDocument(relatedEntity);
					break;
				case "MetaDataInMetaDocument":
					_metaDataInMetaDocument.Add((MetaDataInMetaDocumentEntity)relatedEntity);
					break;
				case "DescendantDocuments":
					_descendantDocuments.Add((MetaDocumentEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity property</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "OriginalDocument":
					DesetupSyncOriginalDocument(false, true);
					break;
				case "MetaDataInMetaDocument":
					PerformRelatedEntityRemoval(_metaDataInMetaDocument, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DescendantDocuments":
					PerformRelatedEntityRemoval(_descendantDocuments, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
		/// <summary>Gets a list of all entity references from the member with the name specified</summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list of all entity references from the member with the name specified</summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_originalDocument!=null)
			{
				toReturn.Add(_originalDocument);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all EntityCollections held by this Entity.</summary>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_metaDataInMetaDocument);
			toReturn.Add(_descendantDocuments);
			return toReturn;
		}


		/// <summary> Fetches the entity from the persistent storage, using the values in the referenced fields for the select statement and expects</summary>
		/// <param name="iD">value to be used for this fetch of Entity</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int64 iD)
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}
		

		/// <summary> Fetches the entity from the persistent storage, using the values in the referenced fields for the select statement and expects</summary>
		/// <param name="iD">value to be used for this fetch of Entity</param>
		/// <param name="prefetchPathToUse">The list of references to prefetch into the entity graph fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}


		/// <summary> Fetches the entity from the persistent storage, using the values in the referenced fields for the select statement and expects</summary>
		/// <param name="iD">value to be used for this fetch of Entity</param>
		/// <param name="prefetchPathToUse">The list of references to prefetch into the entity graph fetched.</param>
		/// <param name="contextToUse">Context instance. It will be used to make this fetch thread safe. If not specified the Context.Default context instance will be used.<br/><br/><b>Be aware:</b> If the context isn't threadsafe itself (its first constructor argument is false) than the instance will not be used! The Default context instance will be used. </param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}
		

		/// <summary> Fetches the entity from the persistent storage, using the values in the referenced fields for the select statement and expects</summary>
		/// <param name="iD">value to be used for this fetch of Entity</param>
		/// <param name="prefetchPathToUse">The list of references to prefetch into the entity graph fetched.</param>
		/// <param name="contextToUse">Context instance. It will be used to make this fetch thread safe. If not specified the Context.Default context instance will be used.<br/><br/><b>Be aware:</b> If the context isn't threadsafe itself (its first constructor argument is false) than the instance will not be used! The Default context instance will be used. </param>
		/// <param name="excludedIncludedFields">An object which specifies the fields to exclude or include. If not specified the DefaultExcludedIncludedFields field will be used.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary> Refetches this entity from the persistent storage. Will reset any loaded related entities as well. If the entity is marked for deletion it will unmark it.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.ID, null, null, null);
		}


		/// <summary>Tests the original value of the field value to see if it's NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if it's null</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MetaDocumentFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests the current value stored in the field indexed by fieldIndex to see if it's NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if it's null</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MetaDocumentFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns a new IEntityRelation object, using the relations object pointed to by this property. Multiple calls will return the same Relations object</summary>
		/// <returns>Related Relations object</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDocumentRelations().GetAllRelations();
		}

		/// <summary> Retrieves in a thread-safe manner the the related MetaDataInMetaDocument of this entity</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves in a thread-safe manner the the related MetaDataInMetaDocument of this entity</summary>
		/// <returns>Collection with related entities</returns>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, filter);
		}
				
		/// <summary> Retrieves in a thread-safe manner the the related MetaDataInMetaDocument of this entity using a specific entity factory to create entitiy objects</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, entityFactoryToUse, null);
		}
				
		/// <summary> Retrieves in a thread-safe manner the the related MetaDataInMetaDocument of this entity using a specific entity factory to create entitiy objects</summary>
		/// <returns>Collection with related entities</returns>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		public virtual ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedMetaDataInMetaDocument || forceFetch || _alwaysFetchMetaDataInMetaDocument) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDataInMetaDocument.ParticipatesInTransaction)
					{
						base.Transaction.Add(_metaDataInMetaDocument);
					}
				}
				_metaDataInMetaDocument.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDataInMetaDocument.EntityFactoryToUse = entityFactoryToUse;
				}
				_metaDataInMetaDocument.GetMultiManyToOne(null, this, filter);
				_metaDataInMetaDocument.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataInMetaDocument = true;
			}
			return _metaDataInMetaDocument;
		}

		/// <summary> Sets the collection parameters for the collection for 'MetaDataInMetaDocument'. These settings will be taken into account
		/// when the property MetaDataInMetaDocument is requested or GetMultiMetaDataInMetaDocument is called.</summary>
		public virtual void SetCollectionParametersMetaDataInMetaDocument(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_metaDataInMetaDocument.SortClauses=sortClauses;
			_metaDataInMetaDocument.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves in a thread-safe manner the the related MetaDocument of this entity</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch)
		{
			return GetMultiDescendantDocuments(forceFetch, _descendantDocuments.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves in a thread-safe manner the the related MetaDocument of this entity</summary>
		/// <returns>Collection with related entities</returns>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiDescendantDocuments(forceFetch, _descendantDocuments.EntityFactoryToUse, filter);
		}
				
		/// <summary> Retrieves in a thread-safe manner the the related MetaDocument of this entity using a specific entity factory to create entitiy objects</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiDescendantDocuments(forceFetch, entityFactoryToUse, null);
		}
				
		/// <summary> Retrieves in a thread-safe manner the the related MetaDocument of this entity using a specific entity factory to create entitiy objects</summary>
		/// <returns>Collection with related entities</returns>
		/// <param name="filter">PredicateExpression to limit the amount of entities fetched.</param>
		public virtual ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedDescendantDocuments || forceFetch || _alwaysFetchDescendantDocuments) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_descendantDocuments.ParticipatesInTransaction)
					{
						base.Transaction.Add(_descendantDocuments);
					}
				}
				_descendantDocuments.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_descendantDocuments.EntityFactoryToUse = entityFactoryToUse;
				}
				_descendantDocuments.GetMultiManyToOne(this, filter);
				_descendantDocuments.SuppressClearInGetMulti=false;
				_alreadyFetchedDescendantDocuments = true;
			}
			return _descendantDocuments;
		}

		/// <summary> Sets the collection parameters for the collection for 'DescendantDocuments'. These settings will be taken into account
		/// when the property DescendantDocuments is requested or GetMultiDescendantDocuments is called.</summary>
		public virtual void SetCollectionParametersDescendantDocuments(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_descendantDocuments.SortClauses=sortClauses;
			_descendantDocuments.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves in a thread-safe manner the the related MetaData of this entity</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection GetMultiMetaDatas(bool forceFetch)
		{
			return GetMultiMetaDatas(forceFetch, _metaDatas.EntityFactoryToUse);
		}

		/// <summary> Retrieves in a thread-safe manner the the related MetaData of this entity using a specific entity factory to create entitiy objects</summary>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection GetMultiMetaDatas(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedMetaDatas || forceFetch || _alwaysFetchMetaDatas) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDatas.ParticipatesInTransaction)
					{
						base.Transaction.Add(_metaDatas);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(MetaDocumentFields.ID, ComparisonOperator.Equal, this.ID, "MetaDocumentEntity__"));
				_metaDatas.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDatas.EntityFactoryToUse = entityFactoryToUse;
				}
				_metaDatas.GetMulti(filter, GetRelationsForField("MetaDatas"));
				_metaDatas.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDatas = true;
			}
			return _metaDatas;
		}

		/// <summary> Sets the collection parameters for the collection for 'MetaDatas'. These settings will be taken into account
		/// when the property MetaDatas is requested or GetMultiMetaDatas is called.</summary>
		public virtual void SetCollectionParametersMetaDatas(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_metaDatas.SortClauses=sortClauses;
			_metaDatas.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves in a thread-safe manner the related MetaDocumentEntity instance</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public MetaDocumentEntity GetSingleOriginalDocument()
		{
			return GetSingleOriginalDocument(false);
		}

		/// <summary> Retrieves in a thread-safe manner the related MetaDocumentEntity instance</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public virtual MetaDocumentEntity GetSingleOriginalDocument(bool forceFetch)
		{
			if( ( !_alreadyFetchedOriginalDocument || forceFetch || _alwaysFetchOriginalDocument) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				bool shouldProcessFetch = this.CheckIfLazyLoadingShouldOccur(Relations.MetaDocumentEntityUsingIDRootID);
				MetaDocumentEntity newEntity = new MetaDocumentEntity();
				if(this.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult=false;

				if(shouldProcessFetch)
				{
					fetchResult = newEntity.FetchUsingPK(RootID.GetValueOrDefault());
				}
				if(fetchResult)
				{
					if(this.ActiveContext!=null)
					{
						// Obtain the entity actually in context, which will
						// already have all connections set properly.
						newEntity = (MetaDocumentEntity)this.ActiveContext.Get(newEntity);
					}
					OriginalDocument = newEntity;
				}
				else
				{
					if(_originalDocumentReturnsNewIfNotFound)
					{
						if( (shouldProcessFetch) || (!shouldProcessFetch && (_originalDocument == null)) )
						{
							OriginalDocument = newEntity;
						}
					}
					else
					{
						OriginalDocument = null;
					}
				}
				_alreadyFetchedOriginalDocument = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _originalDocument;
		}


		
		protected override bool InsertEntity()
		{
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = (ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO)this.CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}


		/// <summary> Adds the internals to the context.</summary>
		protected override void AddInternalsToContext()
		{
			_metaDataInMetaDocument.ActiveContext = ActiveContext;
			_descendantDocuments.ActiveContext = ActiveContext;
			_metaDatas.ActiveContext = ActiveContext;
			if(_originalDocument!=null)
			{
				_originalDocument.ActiveContext = ActiveContext;
			}

		}
		
		protected override bool UpdateEntity()
		{
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = (ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO dao = (ELDETEC.Savant.MetaFramework.DaoClasses.MetaDocumentDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary> Creates the Fields container for this type. Virtual so in derived classes it returns the proper typed fields.</summary>
		/// <returns>A fresh instance of a fields object suited for usage in this entity.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new transaction instance</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the provider of default values for types, used by the entity class.</summary>
		/// <returns>A new TypeDefaultValue instance</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Collects related entities for the entity (of all kind) and puts them in a new dictionary</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("OriginalDocument", _originalDocument);
			toReturn.Add("MetaDataInMetaDocument", _metaDataInMetaDocument);
			toReturn.Add("DescendantDocuments", _descendantDocuments);
			toReturn.Add("MetaDatas", _metaDatas);
			return toReturn;
		}
		

		/// <summary> Initializes the class with the data from the entity with the PK specified. If no, 
		/// entity is found with the specified PK, no data is fetched and the entity IsNew property is set to true. 
		/// Creates the Fields container for this type if it doesn't exist already, so after this call it will be available for use.</summary>
		/// <param name="iD">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="validator">The IValidator implementation that should be used for validating this Entity.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Int64 iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_metaDataInMetaDocument = new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection(new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDataInMetaDocumentEntityFactory());
			_metaDataInMetaDocument.SetContainingEntityInfo(this, "MetaDocument");
			_alwaysFetchMetaDataInMetaDocument = false;
			_alreadyFetchedMetaDataInMetaDocument = false;
			_descendantDocuments = new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection(new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDocumentEntityFactory());
			_descendantDocuments.SetContainingEntityInfo(this, "OriginalDocument");
			_alwaysFetchDescendantDocuments = false;
			_alreadyFetchedDescendantDocuments = false;
			_metaDatas = new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection(new ELDETEC.Savant.MetaFramework.FactoryClasses.MetaDataEntityFactory());
			_alwaysFetchMetaDatas = false;
			_alreadyFetchedMetaDatas = false;
			_originalDocument = null;
			_originalDocumentReturnsNewIfNotFound = true;
			_alwaysFetchOriginalDocument = false;
			_alreadyFetchedOriginalDocument = false;

			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RootID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PrimaryType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecondaryType", fieldHashtable);
		}
		
		/// <summary> Removes the sync logic for member _originalDocument</summary>
		private void DesetupSyncOriginalDocument(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _originalDocument, new PropertyChangedEventHandler( OnOriginalDocumentPropertyChanged ), "OriginalDocument", Relations.MetaDocumentEntityUsingIDRootID, true, signalRelatedEntity, "DescendantDocuments", resetFKFields, new int[] { (int)MetaDocumentFieldIndex.RootID } );
			_originalDocument = null;
		}
		
		/// <summary> setups the sync logic for member _originalDocument</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncOriginalDocument(IEntity relatedEntity)
		{
			if(_originalDocument!=relatedEntity)
			{		
				DesetupSyncOriginalDocument(true, true);
				_originalDocument = (MetaDocumentEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _originalDocument, new PropertyChangedEventHandler( OnOriginalDocumentPropertyChanged ), "OriginalDocument", Relations.MetaDocumentEntityUsingIDRootID, true, ref _alreadyFetchedOriginalDocument, new string[] { } );
			}
		}
		
		/// <summary>Handles property changed events of related entities controlled by a member variable. Is used to synchronize PK/FK field updates.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event data object</param>
		private void OnOriginalDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		
		}


		/// <summary> Fetches the entity from the persistent storage. Data is fetched using the passed in ExcludeIncludeFieldsList</summary>
		/// <param name="iD">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="prefetchPathToUse">The List of references to prefetch into the entity graph fetched.</param>
		/// <param name="contextToUse">Context instance. It will be used to make this fetch thread safe. If not specified the Context.Default context instance will be used.<br/><br/><b>Be aware:</b> If the context isn't threadsafe itself (its first constructor argument is false) than the instance will not be used! The Default context instance will be used. </param>
		/// <param name="excludedIncludedFields">An object which specifies the fields to exclude or include. If not specified the DefaultExcludedIncludedFields field will be used.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Int64 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			#if !CF
			try
			{
			#endif
				OnFetch();

				IDao dao = this.CreateDAOInstance();

				((IEntityFieldCore)this.Fields[0]).ForcedCurrentValueWrite(iD);

				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);

				return (this.Fields.State == EntityState.Fetched);
			#if !CF
			}
			finally
			{
				OnFetchComplete();
			}
			#endif
		}
		

		/// <summary>Creates the DAO instance for this entity type.</summary>
		/// <returns>the requested DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDocumentDAO();
		}
	
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDocumentEntityFactory();
		}


		/// <summary>Creates a new instance of a RelationCollection containing all relations this entity type has to other entity types.</summary>
		public static MetaDocumentRelations Relations
		{
			get	{ return new MetaDocumentRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataInMetaDocumentEntity' for this entity.</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement) object</returns>
		public static IPrefetchPathElement PrefetchPathMetaDataInMetaDocument
		{
			get { return new PrefetchPathElement(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection(),	(IEntityRelation)GetRelationsForField("MetaDataInMetaDocument")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity, 0, null, null, null, "MetaDataInMetaDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
			
		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDocumentEntity' for this entity.</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement) object</returns>
		public static IPrefetchPathElement PrefetchPathDescendantDocuments
		{
			get { return new PrefetchPathElement(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection(),	(IEntityRelation)GetRelationsForField("DescendantDocuments")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, 0, null, null, null, "DescendantDocuments", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
			
		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataEntity' for this entity.</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement) object</returns>
		public static IPrefetchPathElement PrefetchPathMetaDatas
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.MetaDataInMetaDocumentEntityUsingDocumentID;
				intermediateRelation.SetAliases(string.Empty, "MetaDataInMetaDocument_");
				return new PrefetchPathElement(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection(),intermediateRelation,(int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity, 0, null, null, GetRelationsForField("MetaDatas"), "MetaDatas", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
		
		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDocumentEntity' for this entity.</summary>
		/// <returns>Prefetch path element (IPrefetchPathElement) object</returns>
		public static IPrefetchPathElement PrefetchPathOriginalDocument
		{
			get { return new PrefetchPathElement(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection(),	(IEntityRelation)GetRelationsForField("OriginalDocument")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, 0, null, null, null, "OriginalDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}


		/// <summary>Gets the name of the entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			get { return "MetaDocumentEntity";}
		}
		
		/// <summary>Gets the custom properties hashtable per type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary>[static] Gets the custom properties hashtable per field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;  }
		}
		
		/// <summary>Gets the custom properties hashtable per field.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> Represents the field which maps onto the database field MetaDocument.ID.<br/></summary>
		public virtual System.Int64 ID
		{
			get { return (System.Int64)GetValue((int)MetaDocumentFieldIndex.ID, true);}
			set	{ SetValue((int)MetaDocumentFieldIndex.ID, value, true); }
		}

		/// <summary> Represents the field which maps onto the database field MetaDocument.RootID.<br/> </summary>
		public virtual System.Nullable<System.Int64> RootID
		{
			get { return (System.Nullable<System.Int64>)GetValue((int)MetaDocumentFieldIndex.RootID, false);}
			set	{ SetValue((int)MetaDocumentFieldIndex.RootID, value, true); }
		}

		/// <summary> Represents the field which maps onto the database field MetaDocument.PrimaryType.<br/> </summary>
		public virtual System.Nullable<System.Int32> PrimaryType
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)MetaDocumentFieldIndex.PrimaryType, false);}
			set	{ SetValue((int)MetaDocumentFieldIndex.PrimaryType, value, true); }
		}

		/// <summary> Represents the field which maps onto the database field MetaDocument.SecondaryType.<br/> </summary>
		public virtual System.String SecondaryType
		{
			get { return (System.String)GetValue((int)MetaDocumentFieldIndex.SecondaryType, true);}
			set	{ SetValue((int)MetaDocumentFieldIndex.SecondaryType, value, true); }
		}


		/// <summary> Retrieves the related entity of type 'MetaDataInMetaDocumentCollection' using a relation of type '1:n'. Will return null if no related entity was found. Obtained by this Entity's Primary Key fields. 
		/// The related entity is fetched using lazy loading, which means that it will be fetched when requested for the first time. Use this function is you want to control when will it be fetched.</summary>
		/// <returns>A fetched entity of type 'MetaDataInMetaDocumentCollection'</returns>
		public virtual ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataInMetaDocumentCollection MetaDataInMetaDocument
		{
			get { return GetMultiMetaDataInMetaDocument(false); }
		}

		/// <summary> Sets the lazy loading flag if the property MetaDataInMetaDocument is accessed for this instance. Setting it to false prevents lazy loading for this object.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchMetaDataInMetaDocument
		{
			get { return _alwaysFetchMetaDataInMetaDocument; }
			set { _alwaysFetchMetaDataInMetaDocument = value; }
		}

		/// <summary> Sets the lazy loading flag if the property MetaDataInMetaDocument already is fetched. Set to false if you want to enforce a refetch next time the property is accessed</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedMetaDataInMetaDocument
		{
			get { return _alreadyFetchedMetaDataInMetaDocument;}
			set 
			{
				if((_alreadyFetchedMetaDataInMetaDocument && !value) && (_metaDataInMetaDocument != null))
				{
					_metaDataInMetaDocument.Clear();
				}
				_alreadyFetchedMetaDataInMetaDocument = value;
			}
		}

		/// <summary> Retrieves the related entity of type 'MetaDocumentCollection' using a relation of type '1:n'. Will return null if no related entity was found. Obtained by this Entity's Primary Key fields. 
		/// The related entity is fetched using lazy loading, which means that it will be fetched when requested for the first time. Use this function is you want to control when will it be fetched.</summary>
		/// <returns>A fetched entity of type 'MetaDocumentCollection'</returns>
		public virtual ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection DescendantDocuments
		{
			get { return GetMultiDescendantDocuments(false); }
		}

		/// <summary> Sets the lazy loading flag if the property DescendantDocuments is accessed for this instance. Setting it to false prevents lazy loading for this object.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchDescendantDocuments
		{
			get { return _alwaysFetchDescendantDocuments; }
			set { _alwaysFetchDescendantDocuments = value; }
		}

		/// <summary> Sets the lazy loading flag if the property DescendantDocuments already is fetched. Set to false if you want to enforce a refetch next time the property is accessed</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedDescendantDocuments
		{
			get { return _alreadyFetchedDescendantDocuments;}
			set 
			{
				if((_alreadyFetchedDescendantDocuments && !value) && (_descendantDocuments != null))
				{
					_descendantDocuments.Clear();
				}
				_alreadyFetchedDescendantDocuments = value;
			}
		}

		/// <summary> Retrieves the related entity of type 'MetaDataCollection' using a relation of type 'm:n'. Will return null if no related entity was found. Obtained by this Entity's Primary Key fields. 
		/// The related entity is fetched using lazy loading, which means that it will be fetched when requested for the first time. Use this function is you want to control when will it be fetched.</summary>
		/// <returns>A fetched entity of type 'MetaDataCollection'</returns>
		public virtual ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection MetaDatas
		{
			get { return GetMultiMetaDatas(false); }
		}

		/// <summary> Sets the lazy loading flag if the property MetaDatas is accessed for this instance. Setting it to false prevents lazy loading for this object.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchMetaDatas
		{
			get { return _alwaysFetchMetaDatas; }
			set { _alwaysFetchMetaDatas = value; }
		}

		/// <summary> Sets the lazy loading flag if the property MetaDatas already is fetched. Set to false if you want to enforce a refetch next time the property is accessed</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedMetaDatas
		{
			get { return _alreadyFetchedMetaDatas;}
			set 
			{
				if((_alreadyFetchedMetaDatas && !value) && (_metaDatas != null))
				{
					_metaDatas.Clear();
				}
				_alreadyFetchedMetaDatas = value;
			}
		}

		/// <summary> Retrieves the related entity of type 'MetaDocumentEntity' which is related to this entity via a relation of type 'm:1'. If no entity was found, a new and empty entity is returned. Obtained by this Entity's Primary Key fields. 
		/// The related entity is fetched using lazy loading, which means that it will be fetched when requested for the first time. Use this function is you want to control when will it be fetched.</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity'</returns>
		[System.ComponentModel.Browsable(false)]
		public virtual MetaDocumentEntity OriginalDocument
		{
			get { return GetSingleOriginalDocument(false); }
			set 
			{
				if(IsDeserializing)
				{
					SetupSyncOriginalDocument(value);
				}
				else
				{
					if(value==null)
					{
						if(_originalDocument != null)
						{
							_originalDocument.UnsetRelatedEntity(this, "DescendantDocuments");
						}
					}
					else
					{
						if(_originalDocument!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "DescendantDocuments");
						}
					}
				}
			}
		}

		/// <summary> Sets the lazy loading flag if the property OriginalDocument is accessed for this instance. Setting it to false prevents lazy loading for this object.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchOriginalDocument
		{
			get { return _alwaysFetchOriginalDocument; }
			set { _alwaysFetchOriginalDocument = value; }
		}

		/// <summary> Sets the lazy loading flag if the property OriginalDocument already is fetched. Set to false if you want to enforce a refetch next time the property is accessed</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedOriginalDocument
		{
			get { return _alreadyFetchedOriginalDocument;}
			set 
			{ 
				if((_alreadyFetchedOriginalDocument && !value))
				{
					this.OriginalDocument = null;
				}
				_alreadyFetchedOriginalDocument = value;
			}
		}
		
		/// <summary> Determines what happens when the related entity OriginalDocument is requested but the current reference is NULL while the foreign key fields aren't NULL.
		/// When set to true (the default), the related entity property will return a new instance of the type of the related entity if its NULL. This means for example that 
		/// in case of OneToMany it will return a new empty collection, and in case of ManyToOne it will return a new empty Entity.
		/// If set to false the related entity object is only resolved if the fk(s) are set to a value.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool OriginalDocumentReturnsNewIfNotFound
		{
			get { return _originalDocumentReturnsNewIfNotFound; }
			set { _originalDocumentReturnsNewIfNotFound = value; }	
		}
			
		/// <summary>Returns whether or not this entity is a subtype.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns the hierarchy this entity is in. If it is not in an inheritance hierarchy, it returns InheritanceHierarchyType.None.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}


		/// <summary>Returns the value of the entity's TypeColumn. If the entity is not in a hierarchy or it's not a type having a type discriminator column
		/// it will return 0.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity; }
		}


		/// <summary>Member names class which is used by LLBLGen Pro, but could be used in DataBindings as well.</summary>
		public static class MemberNames
		{
			/// <summary>Member name OriginalDocument</summary>
			public static readonly string OriginalDocument = "OriginalDocument";
			/// <summary>Member name MetaDataInMetaDocument</summary>
			public static readonly string MetaDataInMetaDocument = "MetaDataInMetaDocument";
			/// <summary>Member name DescendantDocuments</summary>
			public static readonly string DescendantDocuments = "DescendantDocuments";
			/// <summary>Member name MetaDatas</summary>
			public static readonly string MetaDatas = "MetaDatas";
		}
	}
}
