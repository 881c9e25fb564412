using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.DaoClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Base class for the MetaDataInMetaDocumentEntity class which represents the MetaDataInMetaDocument entity.<br/><br/>
	/// </summary>
	/// <remarks>
	/// Generated code, do not modify. All customizations have to go in the derived class, MetaDataInMetaDocumentEntity.
	/// </remarks>
	/// <see cref="MetaDataInMetaDocumentEntity"/>
	[Serializable]
	public abstract class MetaDataInMetaDocumentEntityBase : CommonEntityBase
				   , ISerializable
	{
		#region Class Member Declarations
		private MetaDataEntity _metaData;
		private bool	_alwaysFetchMetaData, _alreadyFetchedMetaData, _metaDataReturnsNewIfNotFound;
		private MetaDocumentEntity _metaDocument;
		private bool	_alwaysFetchMetaDocument, _alreadyFetchedMetaDocument, _metaDocumentReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion


		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static MetaDataInMetaDocumentEntityBase()
		{
			// Runs once per type before any instance exists, so the static custom property tables
			// are never null when an instance reads them.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public MetaDataInMetaDocumentEntityBase() :base()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataID, System.Int64 documentID) 
		{
			InitClassFetch(metadataID, documentID, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataID, System.Int64 documentID, IPrefetchPath prefetchPathToUse) 
		{
			InitClassFetch(metadataID, documentID, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDataInMetaDocumentEntity</param>
		public MetaDataInMetaDocumentEntityBase(System.Int64 metadataID, System.Int64 documentID, IValidator validator) 
		{
			InitClassFetch(metadataID, documentID, validator, null);
		}
		
		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataInMetaDocumentEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
				// Related items are restored by hand because this type does its own serialization;
				// the save handler is attached again since event handlers are not serialized.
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
			
				
				// Runs after every field has been read, so the base class can rebuild field and
				// persistence info for the restored object.
				FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field has been changed. The entity referenced using the FK field is unset and if possible re-associated</summary>
		/// <param name="fieldIndex">Index of the field which value was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MetaDataInMetaDocumentFieldIndex)fieldIndex)
			{
				// A changed key no longer points at the loaded item, so the item is detached
				// without resetting the key just set, and the next read fetches it again.
				case MetaDataInMetaDocumentFieldIndex.MetadataID:
					// The second argument is false because the key field already holds the new
					// value and must not be reset.
					DesetupSyncMetaData(true, false);
					_alreadyFetchedMetaData = false;
					break;
				case MetaDataInMetaDocumentFieldIndex.DocumentID:
					DesetupSyncMetaDocument(true, false);
					_alreadyFetchedMetaDocument = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Returns the InheritanceInfoProvider singleton instance which provides inheritance information for entities</summary>
		/// <returns>Inheritance information provider</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Sets the already-fetched flags of the related entities after the entity has been read from XML.</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading XML, a related item counts as fetched only if the XML contained it, so
			// a missing one is fetched lazily later.
			_alreadyFetchedMetaData = (_metaData != null);
			_alreadyFetchedMetaDocument = (_metaDocument != null);

		}

		/// <summary>Gets the relations object which represents the relation the entity has with a field called 'fieldName'. Only public to allow fetching for related entities without causing an instance of this related entity to be created on the entity calling it.</summary>
		/// <returns>the relations object which represents the relation the entity has with a field called 'fieldName'.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return MetaDataInMetaDocumentEntityBase.GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relations object which represents the relation the entity has with a field called 'fieldName'</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>the relations object which represents the relation the entity has with a field called 'fieldName'</returns>
		/// <remarks>In inheritance hierarchies, relations are held by classes deeper in the hierarchy. This method is recursive only in relation to classes deeper in the hierarchy, not upwards in the hierarchy
		/// <br/><b>Warning: exclusively used by Linq code.</b></remarks>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name returns an empty collection, not an error.
			switch(fieldName)
			{
				case "MetaData":
					toReturn.Add(Relations.MetaDataEntityUsingMetadataID);
					break;
				case "MetaDocument":
					toReturn.Add(Relations.MetaDocumentEntityUsingDocumentID);
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion serializes no related item, so a deleted link does not
			// carry its metadata item and document along with it.
			info.AddValue("_metaData", (!this.MarkedForDeletion?_metaData:null));
			info.AddValue("_metaDataReturnsNewIfNotFound", _metaDataReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaData", _alwaysFetchMetaData);
			info.AddValue("_alreadyFetchedMetaData", _alreadyFetchedMetaData);
			info.AddValue("_metaDocument", (!this.MarkedForDeletion?_metaDocument:null));
			info.AddValue("_metaDocumentReturnsNewIfNotFound", _metaDocumentReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchMetaDocument", _alwaysFetchMetaDocument);
			info.AddValue("_alreadyFetchedMetaDocument", _alreadyFetchedMetaDocument);

			// Own fields are written before the base data, matching the order the deserialization
			// constructor reads them back.
			base.GetObjectData(info, context);
		}
		
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "MetaData":
					// The flag is set before assigning, so the prefetched item counts as loaded
					// and reading the property does not fetch it a second time.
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

		/// <summary> Binds the related entity passed in to the related entity field fieldName.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field.</param>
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

		/// <summary> Unsets the related entity passed in from the related entity field fieldName.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "MetaData":
					// Keys are reset here, and the related side is not signalled again, because
					// this call comes from that side.
					DesetupSyncMetaData(false, true);
					break;
				case "MetaDocument":
					DesetupSyncMetaDocument(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Always empty: the link table is the foreign-key side only, so nothing depends on it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// The metadata item and the document come first because this row refers to both, so
			// they have to exist before this row is saved.
			List<IEntity> toReturn = new List<IEntity>();
			if(_metaData!=null)
			{
				toReturn.Add(_metaData);
			}
			if(_metaDocument!=null)
			{
				toReturn.Add(_metaDocument);
			}
			return toReturn;
		}
		
		/// <summary> Gets a List of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataID, System.Int64 documentID)
		{
			return FetchUsingPK(metadataID, documentID, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataID, System.Int64 documentID, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(metadataID, documentID, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataID, System.Int64 documentID, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(metadataID, documentID, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Int64 metadataID, System.Int64 documentID, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(metadataID, documentID, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to get the values of an entity from the database.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetches by the current key values, so keys changed since the last fetch point the
			// refetch at a different row.
			return Fetch(this.MetadataID, this.DocumentID, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage when the entity was fetched</returns>
		public bool TestOriginalFieldValueForNull(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			// Reads the field's stored null flag, which reflects the value fetched from the
			// database and not later edits.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MetaDataInMetaDocumentFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has. Hierarchy relations are excluded.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDataInMetaDocumentRelations().GetAllRelations();
		}

		/// <summary> Retrieves the related entity of type 'MetaDataEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'MetaDataEntity' which is related to this entity.</returns>
		public MetaDataEntity GetSingleMetaData()
		{
			return GetSingleMetaData(false);
		}

		/// <summary> Retrieves the related entity of type 'MetaDataEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'MetaDataEntity' which is related to this entity.</returns>
		public virtual MetaDataEntity GetSingleMetaData(bool forceFetch)
		{
			// The lazy fetch runs only when the item has not been fetched yet, a fetch is forced,
			// or always-fetch is set, and never while serializing, deserializing or in design
			// mode, so that reading the property from a serializer or designer cannot hit the
			// database.
			if( ( !_alreadyFetchedMetaData || forceFetch || _alwaysFetchMetaData) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.MetaDataEntityUsingMetadataID);
				MetaDataEntity newEntity = new MetaDataEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.MetadataID);
				}
				if(fetchResult)
				{
					if(base.ActiveContext!=null)
					{
						// With an active context, the instance that context already holds for this
						// key is used instead, so one row maps to a single object within the
						// context.
						newEntity = (MetaDataEntity)base.ActiveContext.Get(newEntity);
					}
					this.MetaData = newEntity;
				}
				else
				{
					if(_metaDataReturnsNewIfNotFound)
					{
						// When lazy loading is off, an item that is already set is kept instead of
						// being replaced by an empty instance; when lazy loading is on, the empty
						// instance replaces it.
						if(performLazyLoading || (!performLazyLoading && (_metaData == null)))
						{
							this.MetaData = newEntity;
						}
					}
					else
					{
						this.MetaData = null;
					}
				}
				// The already-fetched flag records only a real fetch, so a new instance handed out
				// because nothing was found is fetched again on the next read.
				_alreadyFetchedMetaData = fetchResult;
				// The empty instance is taken back out of the transaction when the fetch failed,
				// so it is not saved along with the transaction's other work.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _metaData;
		}

		/// <summary> Retrieves the related entity of type 'MetaDocumentEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public MetaDocumentEntity GetSingleMetaDocument()
		{
			return GetSingleMetaDocument(false);
		}

		/// <summary> Retrieves the related entity of type 'MetaDocumentEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public virtual MetaDocumentEntity GetSingleMetaDocument(bool forceFetch)
		{
			// Same rules as the metadata fetch: fetch only when not yet fetched, forced or
			// always-fetch, and never while serializing, deserializing or in design mode.
			if( ( !_alreadyFetchedMetaDocument || forceFetch || _alwaysFetchMetaDocument) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.MetaDocumentEntityUsingDocumentID);
				MetaDocumentEntity newEntity = new MetaDocumentEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.DocumentID);
				}
				if(fetchResult)
				{
					if(base.ActiveContext!=null)
					{
						newEntity = (MetaDocumentEntity)base.ActiveContext.Get(newEntity);
					}
					this.MetaDocument = newEntity;
				}
				else
				{
					if(_metaDocumentReturnsNewIfNotFound)
					{
						// When lazy loading is off, an existing document is kept rather than
						// replaced by an empty instance.
						if(performLazyLoading || (!performLazyLoading && (_metaDocument == null)))
						{
							this.MetaDocument = newEntity;
						}
					}
					else
					{
						this.MetaDocument = null;
					}
				}
				// Set only on a real fetch, so an empty instance returned for a missing row is
				// fetched again on the next read.
				_alreadyFetchedMetaDocument = fetchResult;
				// The failed empty instance leaves the transaction so it is not saved with it.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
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
	
		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// The fields are created before IsNew is set, and before the members are initialized,
			// so later steps find them in place.
			base.Fields = CreateFields();
			base.IsNew=true;
			base.Validator = validatorToUse;

			InitClassMembers();
			OnInitialized();
		}
		
		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity);
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction( IsolationLevel levelOfIsolation, string name )
		{
			return new ELDETEC.Savant.MetaFramework.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the ITypeDefaultValue instance used to provide default values for value types</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("MetaData", _metaData);
			toReturn.Add("MetaDocument", _metaDocument);
			return toReturn;
		}

		/// <summary> Initializes the the entity and fetches the data related to the entity in this entity.</summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The validator object for this MetaDataInMetaDocumentEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Int64 metadataID, System.Int64 documentID, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			// The validator and class members are set up before the fetch, and the fields are
			// created before it, because Fetch writes the keys into them.
			base.Validator = validator;
			InitClassMembers();
			base.Fields = CreateFields();
			bool wasSuccesful = Fetch(metadataID, documentID, prefetchPathToUse, null, null);
			// A row that is not found leaves the entity new, so a later save inserts it with the
			// given keys.
			base.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_metaData = null;
			// By default a missing related item comes back as a new empty instance instead of
			// null.
			_metaDataReturnsNewIfNotFound = true;
			_alwaysFetchMetaData = false;
			_alreadyFetchedMetaData = false;
			_metaDocument = null;
			_metaDocumentReturnsNewIfNotFound = true;
			_alwaysFetchMetaDocument = false;
			_alreadyFetchedMetaDocument = false;

			// Dependency injection runs after every member is reset, so values it injects are not
			// overwritten.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup
		#pragma warning disable 1591
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("MetadataID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DocumentID", fieldHashtable);
		}
		#pragma warning restore 1591
		#endregion

		/// <summary> Removes the sync logic for member _metaData</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMetaData(bool signalRelatedEntity, bool resetFKFields)
		{
			// Removes the change handler and the back-reference on the old item; the field is
			// cleared afterwards so the old item is no longer held.
			base.PerformDesetupSyncRelatedEntity( _metaData, new PropertyChangedEventHandler( OnMetaDataPropertyChanged ), "MetaData", Relations.MetaDataEntityUsingMetadataID, true, signalRelatedEntity, "MetaDataInMetaDocument", resetFKFields, new int[] { (int)MetaDataInMetaDocumentFieldIndex.MetadataID } );
			_metaData = null;
		}
		
		/// <summary> setups the sync logic for member _metaData</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMetaData(IEntity relatedEntity)
		{
			// Assigning the same instance again does nothing, so the old item is not unlinked from
			// itself.
			if(_metaData!=relatedEntity)
			{
				// The old item is unlinked and the key reset before the new one is attached, so
				// the old item keeps no reference to this row.
				DesetupSyncMetaData(true, true);
				_metaData = (MetaDataEntity)relatedEntity;
				// Passing the already-fetched flag by reference lets the base mark the new item as
				// loaded.
				base.PerformSetupSyncRelatedEntity( _metaData, new PropertyChangedEventHandler( OnMetaDataPropertyChanged ), "MetaData", Relations.MetaDataEntityUsingMetadataID, true, ref _alreadyFetchedMetaData, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMetaDataPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _metaDocument</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncMetaDocument(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _metaDocument, new PropertyChangedEventHandler( OnMetaDocumentPropertyChanged ), "MetaDocument", Relations.MetaDocumentEntityUsingDocumentID, true, signalRelatedEntity, "MetaDataInMetaDocument", resetFKFields, new int[] { (int)MetaDataInMetaDocumentFieldIndex.DocumentID } );
			_metaDocument = null;
		}
		
		/// <summary> setups the sync logic for member _metaDocument</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncMetaDocument(IEntity relatedEntity)
		{
			if(_metaDocument!=relatedEntity)
			{
				// The old document is unlinked and the key reset before the new one is attached.
				DesetupSyncMetaDocument(true, true);
				_metaDocument = (MetaDocumentEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _metaDocument, new PropertyChangedEventHandler( OnMetaDocumentPropertyChanged ), "MetaDocument", Relations.MetaDocumentEntityUsingDocumentID, true, ref _alreadyFetchedMetaDocument, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMetaDocumentPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int64 metadataID, System.Int64 documentID, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The keys are forced into the fields so the lookup uses them even on an entity
				// whose fields are otherwise unset.
				base.Fields[(int)MetaDataInMetaDocumentFieldIndex.MetadataID].ForcedCurrentValueWrite(metadataID);
				base.Fields[(int)MetaDataInMetaDocumentFieldIndex.DocumentID].ForcedCurrentValueWrite(documentID);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields ended up in the fetched state; a missing row returns
				// false without throwing.
				return (base.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the fetch throws, so OnFetch and OnFetchComplete
				// always come in pairs.
				OnFetchComplete();
			}
		}

		/// <summary> Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDataInMetaDocumentDAO();
		}
		
		/// <summary> Creates the entity factory for this type.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDataInMetaDocumentEntityFactory();
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.Savant.MetaFramework.RelationClasses.MetaDataInMetaDocumentRelations Relations
		{
			// A new relations object is made on every read, so callers can change what they get
			// without affecting one another.
			get	{ return new ELDETEC.Savant.MetaFramework.RelationClasses.MetaDataInMetaDocumentRelations(); }
		}
		/// <summary>The CustomProperties for the type of this entity.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDataEntity' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathMetaData
		{
			// Relation lookup [0] depends on GetRelationsForField returning exactly one relation
			// for "MetaData".
			get { return new PrefetchPathElement((IEntityCollection)(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDataCollection()), (IEntityRelation)GetRelationsForField("MetaData")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataEntity, 0, null, null, null, "MetaData", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'MetaDocumentEntity' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathMetaDocument
		{
			// Relation lookup [0] depends on GetRelationsForField returning exactly one relation
			// for "MetaDocument".
			get { return new PrefetchPathElement((IEntityCollection)(new ELDETEC.Savant.MetaFramework.CollectionClasses.MetaDocumentCollection()), (IEntityRelation)GetRelationsForField("MetaDocument")[0], (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity, (int)ELDETEC.Savant.MetaFramework.EntityType.MetaDocumentEntity, 0, null, null, null, "MetaDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}
		

		/// <summary>Returns the full name for this entity, which is used to find back the persistence info for this entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "MetaDataInMetaDocumentEntity";}
		}
		/// <summary>Gets the custom properties hashtable for the type of this entity instance. For usage of 'named' custom properties instead of the indexer</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}
		/// <summary> The FieldsCustomProperties for all the fields of this entity.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets all field's custom properties for this instance. For general usage use the static 'FieldsCustomProperties'. Usage of this property is for Linq, as instance data is necessary for entity subtypes. In some cases this instance data has to be obtained in an indirect way, and the only way to achieve that without using context tokens is via the fields collection of that wasn't fetched via a projection (so a typed list). This is the way the Linq provider uses to obtain instance data for custom properties.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
		/// <summary> The MetadataID property of the Entity MetaDataInMetaDocument<br/><br/></summary>
		/// <remarks>Mapped on  table field: "MetaDataInMetaDocument"."MetadataID".<br/>Table field type characteristics (type, precision, scale, length): BigInt, 19, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int64 MetadataID
		{
			get { return (System.Int64)GetValue((int)MetaDataInMetaDocumentFieldIndex.MetadataID, true); }
			set	{ SetValue((int)MetaDataInMetaDocumentFieldIndex.MetadataID, value, true); }
		}

		/// <summary> The DocumentID property of the Entity MetaDataInMetaDocument<br/><br/></summary>
		/// <remarks>Mapped on  table field: "MetaDataInMetaDocument"."DocumentID".<br/>Table field type characteristics (type, precision, scale, length): BigInt, 19, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Int64 DocumentID
		{
			get { return (System.Int64)GetValue((int)MetaDataInMetaDocumentFieldIndex.DocumentID, true); }
			set	{ SetValue((int)MetaDataInMetaDocumentFieldIndex.DocumentID, value, true); }
		}

		/// <summary> Gets / sets related entity of type 'MetaDataEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/>When set, the related entity is associated with this entity instance<br/><br/></summary>
		[Browsable(false)]
		public virtual MetaDataEntity MetaData
		{
			get
			{
				return GetSingleMetaData(false);
			}
			set
			{
				// During deserialization the item is linked straight away, because the other side
				// may not be fully restored yet to take part in the usual two-way handshake.
				if(IsDeserializing)
				{
					SetupSyncMetaData(value);
				}
				else
				{
					if(value==null)
					{
						if(_metaData != null)
						{
							// Null is passed to the current item, which calls back
							// UnsetRelatedEntity on this row and clears the field through that
							// path.
							_metaData.UnsetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
					else
					{
						// The new item links itself back through SetRelatedEntity, which reaches
						// SetupSyncMetaData, so both sides stay in step.
						if(_metaData!=value)
						{
							value.SetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the lazy loader should always fetch Relateds in MetaData, even when they are already IsFetched. When set to true, relateds will always be refetched from the persistent storage</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaData
		{
			get	{ return _alwaysFetchMetaData; }
			set	{ _alwaysFetchMetaData = value; }
		}

		/// <summary>Gets / sets a value indicating whether MetaData is already fetched. Setting this property to false when MetaData has been fetched
		/// will clear the MetaData property so it will be refetched again.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaData
		{
			get { return _alreadyFetchedMetaData;}
			set 
			{
				// Setting the flag from true to false clears the loaded item, so the next read
				// fetches it again.
				if(_alreadyFetchedMetaData && !value)
				{
					this.MetaData = null;
				}
				_alreadyFetchedMetaData = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether the MetaDataReturnsNewIfNotFound property is set for MetaData. If true, if a related entity is requested of MetaData and it isn't found in the database, it will be return a new instance. 
		/// This doesn't automatically imply the related entity will be assigned.</summary>
		[Browsable(false)]
		public bool MetaDataReturnsNewIfNotFound
		{
			get { return _metaDataReturnsNewIfNotFound;}
			set	{ _metaDataReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets / sets related entity of type 'MetaDocumentEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/>When set, the related entity is associated with this entity instance<br/><br/></summary>
		[Browsable(false)]
		public virtual MetaDocumentEntity MetaDocument
		{
			get
			{
				return GetSingleMetaDocument(false);
			}
			set
			{
				// The document is linked directly during deserialization, as with the metadata
				// item.
				if(IsDeserializing)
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
							// The document links back through SetRelatedEntity, so both sides are
							// updated together.
							value.SetRelatedEntity(this, "MetaDataInMetaDocument");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the lazy loader should always fetch Relateds in MetaDocument, even when they are already IsFetched. When set to true, relateds will always be refetched from the persistent storage</summary>
		[Browsable(false)]
		public bool AlwaysFetchMetaDocument
		{
			get	{ return _alwaysFetchMetaDocument; }
			set	{ _alwaysFetchMetaDocument = value; }
		}

		/// <summary>Gets / sets a value indicating whether MetaDocument is already fetched. Setting this property to false when MetaDocument has been fetched
		/// will clear the MetaDocument property so it will be refetched again.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedMetaDocument
		{
			get { return _alreadyFetchedMetaDocument;}
			set 
			{
				// Going from true to false drops the loaded document, so it is fetched again on
				// the next read.
				if(_alreadyFetchedMetaDocument && !value)
				{
					this.MetaDocument = null;
				}
				_alreadyFetchedMetaDocument = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether the MetaDocumentReturnsNewIfNotFound property is set for MetaDocument. If true, if a related entity is requested of MetaDocument and it isn't found in the database, it will be return a new instance. 
		/// This doesn't automatically imply the related entity will be assigned.</summary>
		[Browsable(false)]
		public bool MetaDocumentReturnsNewIfNotFound
		{
			get { return _metaDocumentReturnsNewIfNotFound;}
			set	{ _metaDocumentReturnsNewIfNotFound = value; }
		}

		/// <summary>Returns true if this entity object is part of an inheritance hierarchy.</summary>
		/// <remarks>this is a templated value.</remarks>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns the type of the inheritance hierarchy which is implemented by the entity object.</summary>
		/// <remarks>This is a templated value. See the enum definition for the values which can be returned by this property. Is not the type for this object but for the whole hierarchy this entity is in.</remarks>
		[Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>An integer value which points to the enum value which defines the type of this Entity. See the enum definition for the enum values.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override System.Int32 LLBLGenProEntityTypeValue
		{
			get {return (System.Int32)ELDETEC.Savant.MetaFramework.EntityType.MetaDataInMetaDocumentEntity; }
		}
		#endregion
		
		#region Custom Entity code

		/// <summary>
		/// Constants for the names of the related members
		/// </summary>
		public static class MemberNames
		{
			/// <summary>Constant for filter MetaData </summary>
			public static readonly string MetaData = "MetaData";
			/// <summary>Constant for filter MetaDocument </summary>
			public static readonly string MetaDocument = "MetaDocument";
		}
		
		#endregion
	}
}
