using System;
using System.Collections.Generic;
using System.ComponentModel;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'MetaDataInMetaDocument'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public abstract class MetaDataInMetaDocumentEntityBase : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private MetaDataEntity _metaData;
		private bool	_alwaysFetchMetaData, _alreadyFetchedMetaData, _metaDataReturnsNewIfNotFound;
		private MetaDocumentEntity _metaDocument;
		private bool	_alwaysFetchMetaDocument, _alreadyFetchedMetaDocument, _metaDocumentReturnsNewIfNotFound;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name MetaData</summary>
			public static readonly string MetaData = "MetaData";
			/// <summary>Member name MetaDocument</summary>
			public static readonly string MetaDocument = "MetaDocument";
		}
	
		static MetaDataInMetaDocumentEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		
		
		/// <summary> CTor.</summary>
		public MetaDataInMetaDocumentEntityBase()
		{
			InitClassEmpty(null);
		}


		/// <summary> CTor</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataId, System.Int64 documentId)
		{
			InitClassFetch(metadataId, documentId, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(metadataId, documentId, null, prefetchPathToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDataInMetaDocumentEntity</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataId, System.Int64 documentId, IValidator validator)
		{
			InitClassFetch(metadataId, documentId, validator, null);
		}
		
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataInMetaDocumentEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			_metaData = (MetaDataEntity)info.GetValue("_metaData", typeof(MetaDataEntity));
			if(_metaData!=null)
			{
				_metaData.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_metaDataReturnsNewIfNotFound = info.GetBoolean("_metaDataReturnsNewIfNotFound");
			_alwaysFetchMetaData = info.GetBoolean("_alwaysFetchMetaData");
			_alreadyFetchedMetaData = info.GetBoolean("_alreadyFetchedMetaData");

			_metaDocument = (MetaDocumentEntity)info.GetValue("_metaDocument", typeof(MetaDocumentEntity));
			if(_metaDocument!=null)
			{
				_metaDocument.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_metaDocumentReturnsNewIfNotFound = info.GetBoolean("_metaDocumentReturnsNewIfNotFound");
			_alwaysFetchMetaDocument = info.GetBoolean("_alwaysFetchMetaDocument");
			_alreadyFetchedMetaDocument = info.GetBoolean("_alreadyFetchedMetaDocument");
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Performs the desync setup when a FK field value is set on this entity, which is mapped onto a field of type entity. It will desync all related entities.</summary>
		/// <param name="fieldIndex">Index of the field which is set.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MetaDataInMetaDocumentFieldIndex)fieldIndex)
			{
				case MetaDataInMetaDocumentFieldIndex.MetadataId:
					DesetupSyncMetaData(true, false);
					_alreadyFetchedMetaData = false;
					break;
				case MetaDataInMetaDocumentFieldIndex.DocumentId:
					DesetupSyncMetaDocument(true, false);
					_alreadyFetchedMetaDocument = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets an instance of the inheritance info provider singleton so it can be used by the base Entity class.</summary>
		/// <returns>Inheritance info provider singleton instance.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Sets the internal flags of the related entities after the entity has been read from XML.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedMetaData = (_metaData != null);
			_alreadyFetchedMetaDocument = (_metaDocument != null);
		}
		
		/// <summary>Gets the relations of this entity with a particular fieldname. Used by DataAccessAdapter to eager fetch entity properties.</summary>
		/// <param name="fieldName">Fieldname to get the releations for.</param>
		/// <returns>Array of found relations, empty array if none.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of this entity with a particular fieldname. Static so it can be used in the Fetch methods</summary>
		/// <param name="fieldName">Fieldname to get the releations for.</param>
		/// <returns>Array of found relations, empty array if none.</returns>
		public static new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "MetaData":
					toReturn.Add(Relations.MetaDataEntityUsingMetadataId);
					break;
				case "MetaDocument":
					toReturn.Add(Relations.MetaDocumentEntityUsingDocumentId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_metaData", (!this.MarkedForDeletion?_metaData:null));
			info.AddValue("_metaDataReturnsNewIfNotFound", _metaDataReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaData", _alwaysFetchMetaData);
			info.AddValue("_alreadyFetchedMetaData", _alreadyFetchedMetaData);
			info.AddValue("_metaDocument", (!this.MarkedForDeletion?_metaDocument:null));
			info.AddValue("_metaDocumentReturnsNewIfNotFound", _metaDocumentReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaDocument", _alwaysFetchMetaDocument);
			info.AddValue("_alreadyFetchedMetaDocument", _alreadyFetchedMetaDocument);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "MetaData":
					_alreadyFetchedMetaData = true;
					this.MetaData = (MetaDataEntity)entity;
					break;
				case "MetaDocument":
					_alreadyFetchedMetaDocument = true;
					this.MetaDocument = (MetaDocumentEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Binds the related entity passed in to this entity, using the fieldname specified.</summary>
		/// <param name="relatedEntity">Entity to set as the related entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "MetaData":
					SetupSyncMetaData(relatedEntity);
					break;
				case "MetaDocument":
					SetupSyncMetaDocument(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary> Unbinds the related entity passed in from this entity, using the fieldname specified.</summary>
		/// <param name="relatedEntity">Entity to unbind from this entity</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "MetaData":
					DesetupSyncMetaData(false, true);
					break;
				case "MetaDocument":
					DesetupSyncMetaDocument(false, true);
					break;
				default:
					break;
			}
		}
	
#if !CF
        /// <summary> Creates a new instance of the factory related to this entity </summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDataInMetaDocumentEntityFactory();
		}

#endif

		/// <summary>Creates a new instance of the DAO class for this entity, or returns null if not available.</summary>
		/// <returns>A new DAO class empty instance</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDataInMetaDocumentDAO();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataId, System.Int64 documentId)
		{
			return FetchUsingPK(metadataId, documentId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(metadataId, documentId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(metadataId, documentId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(metadataId, documentId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.MetadataId, this.DocumentId, null, null, null);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_metaData = null;
			_metaDataReturnsNewIfNotFound = true;
			_alwaysFetchMetaData = false;
			_alreadyFetchedMetaData = false;
			_metaDocument = null;
			_metaDocumentReturnsNewIfNotFound = true;
			_alwaysFetchMetaDocument = false;
			_alreadyFetchedMetaDocument = false;
			base.PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}


		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("MetadataId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DocumentId", fieldHashtable);
		}
		#endregion

		
		#region Sync methods for related entities

		/// <summary>Desynchronizes the related entity, uses setter so event handler is attached</summary>
		private void DesetupSyncMetaData(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _metaData, new PropertyChangedEventHandler( OnMetaDataPropertyChanged ), "MetaData", Relations.MetaDataEntityUsingMetadataId, true, signalRelatedEntity, "MetaDataInMetaDocument", resetFKFields, new int[] { (int)MetaDataInMetaDocumentFieldIndex.MetadataId } );
			_metaData = null;
		}
		
		/// <summary> setups the sync logic for member _metaData</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMetaData(IEntity relatedEntity)
		{
			if(_metaData!=relatedEntity)
			{		
				DesetupSyncMetaData(true, true);
				_metaData = (MetaDataEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _metaData, new PropertyChangedEventHandler( OnMetaDataPropertyChanged ), "MetaData", Relations.MetaDataEntityUsingMetadataId, true, ref _alreadyFetchedMetaData, new string[] { } );
			}
		}
		
		/// <summary> Handles property change notifications which occurs in a related entity of type Metadata. The properties for this event are defined in RelationClasses, in the field objects for the relation the entity has with Metadata</summary>
		private void OnMetaDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Desynchronizes the related entity, uses setter so event handler is attached</summary>
		private void DesetupSyncMetaDocument(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _metaDocument, new PropertyChangedEventHandler( OnMetaDocumentPropertyChanged ), "MetaDocument", Relations.MetaDocumentEntityUsingDocumentId, true, signalRelatedEntity, "MetaDataInMetaDocument", resetFKFields, new int[] { (int)MetaDataInMetaDocumentFieldIndex.DocumentId } );
			_metaDocument = null;
		}
		
		/// <summary> setups the sync logic for member _metaDocument</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMetaDocument(IEntity relatedEntity)
		{
			if(_metaDocument!=relatedEntity)
			{		
				DesetupSyncMetaDocument(true, true);
				_metaDocument = (MetaDocumentEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _metaDocument, new PropertyChangedEventHandler( OnMetaDocumentPropertyChanged ), "MetaDocument", Relations.MetaDocumentEntityUsingDocumentId, true, ref _alreadyFetchedMetaDocument, new string[] { } );
			}
		}
		
		/// <summary> Handles property change notifications which occurs in a related entity of type MetaDocument. The properties for this event are defined in RelationClasses, in the field objects for the relation the entity has with MetaDocument</summary>
		private void OnMetaDocumentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		

		/// <summary>Gets a collection of all the currently directly related entities to this entity. Only directly related entities are included.</summary>
		/// <returns>List of related entities in a IEntityCore friendly format.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		
		
		/// <summary>Gets a collection of all the directly related entities to this entity which are depending (so FK values) on this entity. 
		/// This means that all related entities returned by this method needs this entity saved first when this entity is new on creation of new graphs.</summary>
		/// <returns>List of related entities in a IEntityCore friendly format.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_metaData != null)
			{
				toReturn.Add(_metaData);
			}
			if(_metaDocument != null)
			{
				toReturn.Add(_metaDocument);
			}
			
			return toReturn;
		}

		/// <summary> Gets a List of all entity collections stored as member variables in this entity. The contents of the ArrayList is used by the DataAccessAdapter to perform recursive saves. Only 1:n related collections are returned.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}


		/// <summary>Returns a List with all relations this entity has.</summary>
		/// <returns>A List with all relations this entity has.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDataInMetaDocumentRelations().GetAllRelations();
		}
		
		/// <summary> Gets / initializes the related entity of type 'MetaDataEntity'  and returns it. This method potentially initiates a database roundtrip. Relation used to fetch the 
		/// related entity: 'FK_MetaMetaDataInMetaDocument_MetaData'
		/// </summary>
		/// <returns>Referenced entity of type 'MetaDataEntity', or null if it hasn't been found.</returns>
		public MetaDataEntity GetSingleMetaData() {	return GetSingleMetaData(false); }

		/// <summary> Retrieves the related entity of type 'MetaDataEntity', using a relation of type 'n:1'. This method potentially initiates a database roundtrip. Relation used to fetch the 
		/// related entity: 'FK_MetaMetaDataInMetaDocument_MetaData'
		/// </summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>Referenced entity of type 'MetaDataEntity', or null if it hasn't been found.</returns>
		public virtual MetaDataEntity GetSingleMetaData(bool forceFetch) 
		{
			if( ( !_alreadyFetchedMetaData || forceFetch || _alwaysFetchMetaData) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessFetchedData = base.CheckIfLazyLoadingShouldOccur(Relations.MetaDataEntityUsingMetadataId);
				MetaDataEntity newEntity = new MetaDataEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessFetchedData) {
					fetchResult = newEntity.FetchUsingPK(this.MetadataId);
				}
				if(fetchResult)
				{
					if(base.ActiveContext != null)
					{
						newEntity = (MetaDataEntity)base.ActiveContext.Get(newEntity);
					}
					this.MetaData = newEntity;
				}
				else
				{
					if(_metaDataReturnsNewIfNotFound)
					{
						if(shouldProcessFetchedData || (!shouldProcessFetchedData && _metaData == null))
						{
							this.MetaData = newEntity;
						}
					}
					else
					{
						this.MetaData = null;
					}
				}
				_alreadyFetchedMetaData = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _metaData;
		}
				
		/// <summary> Gets / initializes the related entity of type 'MetaDocumentEntity'  and returns it. This method potentially initiates a database roundtrip. Relation used to fetch the 
		/// related entity: 'FK_MetaMetaDataInMetaDocument_MetaDocument'
		/// </summary>
		/// <returns>Referenced entity of type 'MetaDocumentEntity', or null if it hasn't been found.</returns>
		public MetaDocumentEntity GetSingleMetaDocument() {	return GetSingleMetaDocument(false); }

		/// <summary> Retrieves the related entity of type 'MetaDocumentEntity', using a relation of type 'n:1'. This method potentially initiates a database roundtrip. Relation used to fetch the 
		/// related entity: 'FK_MetaMetaDataInMetaDocument_MetaDocument'
		/// </summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>Referenced entity of type 'MetaDocumentEntity', or null if it hasn't been found.</returns>
		public virtual MetaDocumentEntity GetSingleMetaDocument(bool forceFetch) 
		{
			if( ( !_alreadyFetchedMetaDocument || forceFetch || _alwaysFetchMetaDocument) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessFetchedData = base.CheckIfLazyLoadingShouldOccur(Relations.MetaDocumentEntityUsingDocumentId);
				MetaDocumentEntity newEntity = new MetaDocumentEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessFetchedData) {
					fetchResult = newEntity.FetchUsingPK(this.DocumentId);
				}
				if(fetchResult)
				{
					if(base.ActiveContext != null)
					{
						newEntity = (MetaDocumentEntity)base.ActiveContext.Get(newEntity);
					}
					this.MetaDocument = newEntity;
				}
				else
				{
					if(_metaDocumentReturnsNewIfNotFound)
					{
						if(shouldProcessFetchedData || (!shouldProcessFetchedData && _metaDocument == null))
						{
							this.MetaDocument = newEntity;
						}
					}
					else
					{
						this.MetaDocument = null;
					}
				}
				_alreadyFetchedMetaDocument = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _metaDocument;
		}

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			MetaDataInMetaDocumentDAO dao = (MetaDataInMetaDocumentDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			if(_metaData!=null)
			{
				_metaData.ActiveContext = base.ActiveContext;
			}
			if(_metaDocument!=null)
			{
				_metaDocument.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			MetaDataInMetaDocumentDAO dao = (MetaDataInMetaDocumentDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			MetaDataInMetaDocumentDAO dao = (MetaDataInMetaDocumentDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}
				

#if !CF
		/// <summary>Creates and returns a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataEntity' for this entity.</summary>
		/// <returns>Prefetch path element object</returns>
		public static IPrefetchPathElement PrefetchPathMetaData
		{
			get { return new PrefetchPathElement(new MetaDataCollection(),(IEntityRelation)GetRelationsForField("MetaData")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataEntity, 0, null, null, null, "MetaData", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}
#endif

#if !CF
		/// <summary>Creates and returns a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDocumentEntity' for this entity.</summary>
		/// <returns>Prefetch path element object</returns>
		public static IPrefetchPathElement PrefetchPathMetaDocument
		{
			get { return new PrefetchPathElement(new MetaDocumentCollection(),(IEntityRelation)GetRelationsForField("MetaDocument")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, 0, null, null, null, "MetaDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}
		}
#endif

		#endregion
		
		/// <summary>Creates a new TransactionalMetaDataInMetaDocument object, implementing ITransactionalEntity from the current IEntityFields object.</summary>
		/// <param name="levelOfIsolation">The transaction's isolation level.</param>
		/// <param name="name">The transaction's name.</param>
		/// <returns>A new TransactionalMetaDataInMetaDocument instance</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates a new ITypeDefaultValue instance which is used to retrieve default values for the enum types this entity uses.</summary>
		/// <returns>ITypeDefaultValue implementation</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored in a Dictionary, where the Key value is the fieldname used to store the object in the dictionary.</summary>
		/// <returns>IDictionary with name of the member variable/fieldname as the key and the object as the value</returns>
		public override System.Collections.Generic.Dictionary <string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("MetaData", _metaData);
			toReturn.Add("MetaDocument", _metaDocument);
			return toReturn;
		}

		

		/// <summary> Initializes the current instance with the values found in the PK values passed in</summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDataInMetaDocumentEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use, is already passed to an intial Fetch so is mostly not usable anymore for the entity itself. Is used to pass to related entities of the requested entity.</param>
		/// <remarks>Used for prefetch path usage, when the entity is fetched as a prefetch.</remarks>
		protected virtual void InitClassFetch(System.Int64 metadataId, System.Int64 documentId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			base.Validator = validator;
			InitClassMembers();
			base.Fields = CreateFields();

			// field intialisations
			bool wasSuccesful = Fetch(metadataId, documentId, prefetchPathToUse, null, null);
			base.IsNew = !wasSuccesful;
			
			OnInitialized();
		}

		/// <summary> Initializes the class with empty data, as if it is a new MetaDataInMetaDocumentEntity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			base.Fields = CreateFields();
			base.IsNew = true;
			base.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}


		/// <summary> Creates the Fields object for this type.</summary>
		/// <remarks>Used in divergent places so it's back by a single method</remarks>
		protected virtual IEntityFields CreateFields()
		{
			return FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity);
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				base.Fields[(int)MetaDataInMetaDocumentFieldIndex.MetadataId].ForcedCurrentValueWrite(metadataId);
				base.Fields[(int)MetaDataInMetaDocumentFieldIndex.DocumentId].ForcedCurrentValueWrite(documentId);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (base.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MetaDataInMetaDocumentRelations Relations
		{
			get	{ return new MetaDataInMetaDocumentRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "MetaDataInMetaDocumentEntity";}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The MetadataId property of the Entity MetaDataInMetaDocument</summary>
		public virtual System.Int64 MetadataId
		{
			get { return (System.Int64)GetValue((int)MetaDataInMetaDocumentFieldIndex.MetadataId, true); }
			set	{ SetValue((int)MetaDataInMetaDocumentFieldIndex.MetadataId, value, true); }
		}

		/// <summary> The DocumentId property of the Entity MetaDataInMetaDocument</summary>
		public virtual System.Int64 DocumentId
		{
			get { return (System.Int64)GetValue((int)MetaDataInMetaDocumentFieldIndex.DocumentId, true); }
			set	{ SetValue((int)MetaDataInMetaDocumentFieldIndex.DocumentId, value, true); }
		}

		/// <summary> Gets / sets related entity of type 'MetaDataEntity'. This property is not visible in databound grids.</summary>
		[Browsable(false)]
		public virtual MetaDataEntity MetaData
		{
			get	{ return GetSingleMetaData(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncMetaData(value);
				}
				else
				{
					if(value==null)
					{
						if(_metaData != null)
						{
							_metaData.UnsetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
					else
					{
						if(_metaData!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for MetaData. When set to true, MetaData is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time MetaData is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaData
		{
			get	{ return _alwaysFetchMetaData; }
			set	{ _alwaysFetchMetaData = value; }
		}

		/// <summary>Gets / Sets the lazy loading flag if the property MetaData already has been fetched. Setting this property to false when MetaData has been fetched
		/// will set MetaData to null as well. Setting this property to true while MetaData hasn't been fetched disables lazy loading for MetaData</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaData
		{
			get { return _alreadyFetchedMetaData;}
			set 
			{
				if(_alreadyFetchedMetaData && !value)
				{
					this.MetaData = null;
				}
				_alreadyFetchedMetaData = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property MetaData is not found
		/// in the database. When set to true, MetaData will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[Browsable(false)]
		public bool MetaDataReturnsNewIfNotFound
		{
			get	{ return _metaDataReturnsNewIfNotFound; }
			set { _metaDataReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets / sets related entity of type 'MetaDocumentEntity'. This property is not visible in databound grids.</summary>
		[Browsable(false)]
		public virtual MetaDocumentEntity MetaDocument
		{
			get	{ return GetSingleMetaDocument(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncMetaDocument(value);
				}
				else
				{
					if(value==null)
					{
						if(_metaDocument != null)
						{
							_metaDocument.UnsetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
					else
					{
						if(_metaDocument!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for MetaDocument. When set to true, MetaDocument is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time MetaDocument is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDocument
		{
			get	{ return _alwaysFetchMetaDocument; }
			set	{ _alwaysFetchMetaDocument = value; }
		}

		/// <summary>Gets / Sets the lazy loading flag if the property MetaDocument already has been fetched. Setting this property to false when MetaDocument has been fetched
		/// will set MetaDocument to null as well. Setting this property to true while MetaDocument hasn't been fetched disables lazy loading for MetaDocument</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDocument
		{
			get { return _alreadyFetchedMetaDocument;}
			set 
			{
				if(_alreadyFetchedMetaDocument && !value)
				{
					this.MetaDocument = null;
				}
				_alreadyFetchedMetaDocument = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property MetaDocument is not found
		/// in the database. When set to true, MetaDocument will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[Browsable(false)]
		public bool MetaDocumentReturnsNewIfNotFound
		{
			get	{ return _metaDocumentReturnsNewIfNotFound; }
			set { _metaDocumentReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType enum value for this entity.</summary>
		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity; }
		}
		#endregion
	}
}
