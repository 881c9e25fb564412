using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'MetaDocument'.<br/><br/>
	/// 
	/// <br/>
	/// Generated code.
	/// </summary>
	[Serializable]
	public abstract class MetaDocumentEntityBase : CommonEntityBase, ISerializable
	{
		private global::ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection	_metaDataInMetaDocument;
		private bool	_alwaysFetchMetaDataInMetaDocument, _alreadyFetchedMetaDataInMetaDocument;
		private global::ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection	_descendantDocuments;
		private bool	_alwaysFetchDescendantDocuments, _alreadyFetchedDescendantDocuments;
		private global::ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection	_metaDatas;
		private bool	_alwaysFetchMetaDatas, _alreadyFetchedMetaDatas;
		private MetaDocumentEntity _originalDocument;
		private bool	_alwaysFetchOriginalDocument, _alreadyFetchedOriginalDocument, _originalDocumentReturnsNewIfNotFound;

		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		#region Statics
		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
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
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static MetaDocumentEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		public MetaDocumentEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary>Initializes the class for entity 'MetaDocument' which can be fetched using a constructor.</summary>
		/// <param name="id">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		public MetaDocumentEntityBase(System.Int64 id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary>Initializes the class for entity 'MetaDocument' which can be fetched using a constructor.</summary>
		/// <param name="id">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public MetaDocumentEntityBase(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary>Initializes the class for entity 'MetaDocument'  which can be fetched using a constructor.</summary>
		/// <param name="id">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDocumentEntity</param>
		public MetaDocumentEntityBase(System.Int64 id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}

		/// <summary>Returns the relations the concrete entity has with other entities for the field specified.</summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Returns the relations the concrete entity has with other entities for the field specified.</summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "OriginalDocument":
					// OriginalDocument is the many-to-one side of the self-relation on RootId;
					// DescendantDocuments is its one-to-many inverse.
					relations.Add(MetaDocumentEntity.Relations.MetaDocumentEntityUsingIdRootId);
					break;					
				case "MetaDataInMetaDocument":
					relations.Add(MetaDocumentEntity.Relations.MetaDataInMetaDocumentEntityUsingDocumentId);
					break;					
				case "DescendantDocuments":
					relations.Add(MetaDocumentEntity.Relations.MetaDocumentEntityUsingRootId);
					break;					
				case "MetaDatas":
					// The aliases chain the two joins: the link table is "MetaDataInMetaDocument_"
					// in both relations, and the document side is "MetaDocumentEntity__", the
					// alias the MetaDatas filter uses.
					relations.Add(MetaDocumentEntity.Relations.MetaDataInMetaDocumentEntityUsingDocumentId, "MetaDocumentEntity__", "MetaDataInMetaDocument_", JoinHint.None);
					relations.Add(MetaDataInMetaDocumentEntity.Relations.MetaDataEntityUsingMetadataId, "MetaDataInMetaDocument_", string.Empty, JoinHint.None);
					break;
 				default:
					break;
			}
			return relations;
		}

		/// <summary>
		/// Protected constructor for deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDocumentEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this._metaDataInMetaDocument = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection)info.GetValue("_metaDataInMetaDocument", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection));
			_alwaysFetchMetaDataInMetaDocument = info.GetBoolean("_alwaysFetchMetaDataInMetaDocument");
			_alreadyFetchedMetaDataInMetaDocument = info.GetBoolean("_alreadyFetchedMetaDataInMetaDocument");

			this._descendantDocuments = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection)info.GetValue("_descendantDocuments", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection));
			_alwaysFetchDescendantDocuments = info.GetBoolean("_alwaysFetchDescendantDocuments");
			_alreadyFetchedDescendantDocuments = info.GetBoolean("_alreadyFetchedDescendantDocuments");

			this._metaDatas = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection)info.GetValue("_metaDatas", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection));
			_alwaysFetchMetaDatas = info.GetBoolean("_alwaysFetchMetaDatas");
			_alreadyFetchedMetaDatas = info.GetBoolean("_alreadyFetchedMetaDatas");
			this._originalDocument = (MetaDocumentEntity)info.GetValue("_originalDocument", typeof(MetaDocumentEntity));
			// The original document's AfterSave is wired up again after deserialization, because
			// event subscriptions are not carried through serialization.
			if(_originalDocument!=null)
			{
				_originalDocument.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_originalDocumentReturnsNewIfNotFound = info.GetBoolean("_originalDocumentReturnsNewIfNotFound");
			_alwaysFetchOriginalDocument = info.GetBoolean("_alwaysFetchOriginalDocument");
			_alreadyFetchedOriginalDocument = info.GetBoolean("_alreadyFetchedOriginalDocument");
			// The field fixup runs last, after all members are restored from the serialization
			// info.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Performs the desync setup when the FK field fieldIndex is changed. It will desync the relations with entity types which are referenced
		/// by the fk and for which a reference is present.</summary>
		/// <param name="fieldIndex">Index of the field which value was changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((MetaDocumentFieldIndex)fieldIndex)
			{
				// Changing RootId detaches the cached OriginalDocument without resetting the FK
				// again, and clears the fetched flag so the next read loads the document for the
				// new RootId.
				case MetaDocumentFieldIndex.RootId:
					DesetupSyncOriginalDocument(true, false);
					_alreadyFetchedOriginalDocument = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
		    return InheritanceInfoProviderSingleton.GetInstance();          
		}
				
		/// <summary>Performs post-XML-read fixups, like field/reference initialization, subtype fixups etc.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading, a collection counts as fetched only if it holds items, so an
			// empty collection is lazily loaded again on first access.
			_alreadyFetchedMetaDataInMetaDocument = (_metaDataInMetaDocument.Count > 0);
			_alreadyFetchedDescendantDocuments = (_descendantDocuments.Count > 0);
			_alreadyFetchedMetaDatas = (_metaDatas.Count > 0);
			_alreadyFetchedOriginalDocument = (_originalDocument != null);
		}

		/// <summary> Gets all related entities, by walking the in-memory objects.</summary>
		/// <returns>contains all related entities for this entity, related to this entity.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("OriginalDocument", _originalDocument);
			toReturn.Add("MetaDataInMetaDocument", _metaDataInMetaDocument);
			toReturn.Add("DescendantDocuments", _descendantDocuments);
			toReturn.Add("MetaDatas", _metaDatas);
			return toReturn;
		}


		/// <summary> Performs the initialization of the entity. Initializes object members, sets defaults, sets fields which are mandatory to dirty so they
		/// will be saved, etc.</summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}
		
		/// <summary>Creates the one to zero or one side Fields objects used by this instance. 
		/// This method is used when new instances of this class are created. Derived classes
		/// should override this method to supply a different entity fields object.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.MetaDocumentEntity);
		}

		/// <summary>Creates a new Transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates the type default value provider instance to use for entities of this type. Override method in child class to provide</summary>
		/// <returns>the type defatul value provider instance to use for entities of this type.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Performs the fetch of an existing entity. It will apply the prefetch path to use to build related entities as well.</summary>
		/// <param name="id">PK value of the entity to fetch</param>
		/// <param name="validator">The validator to use.</param>
		/// <param name="prefetchPathToUse">the prefetch path</param>
		protected virtual void InitClassFetch(System.Int64 id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Here members are initialized before the fields are created, the reverse of
			// InitClassEmpty; the related collections must exist before Fetch, because a prefetch
			// path fills them during the fetch.
			this.InitClassMembers();
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// IsNew is the inverse of the fetch result, so constructing with an id that has no row
			// yields a new, unsaved entity that still carries that id in its PK field.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
        	// collections and relations
			this._metaDataInMetaDocument = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection((IEntityFactory)new MetaDataInMetaDocumentEntityFactory());
			_metaDataInMetaDocument.SetContainingEntityInfo(this, "MetaDocument");
			_alwaysFetchMetaDataInMetaDocument = false;
			_alreadyFetchedMetaDataInMetaDocument = false;

			this._descendantDocuments = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection((IEntityFactory)new MetaDocumentEntityFactory());
			// The descendants collection is tied to this entity under "OriginalDocument", the
			// reference each child uses to point back here.
			_descendantDocuments.SetContainingEntityInfo(this, "OriginalDocument");
			_alwaysFetchDescendantDocuments = false;
			_alreadyFetchedDescendantDocuments = false;
			// The MetaDatas collection gets no containing-entity info, since it is reached through
			// the link table rather than a direct FK.
			this._metaDatas = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection((IEntityFactory)new MetaDataEntityFactory());
			_alwaysFetchMetaDatas = false;
			_alreadyFetchedMetaDatas = false;
			_originalDocument = null;
			// By default a missing original document yields a new empty entity instead of null.
			_originalDocumentReturnsNewIfNotFound = true;
			_alwaysFetchOriginalDocument = false;
			_alreadyFetchedOriginalDocument = false;

			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary> Removes the sync logic for member _originalDocument</summary>
		private void DesetupSyncOriginalDocument(bool signalRelatedEntity, bool resetFKFields)
		{
			// The trailing array lists RootId as the FK field that is reset when resetFKFields is
			// true; "DescendantDocuments" is the inverse member that is signalled on the related
			// entity.
			this.PerformDesetupSyncRelatedEntity( _originalDocument, new PropertyChangedEventHandler( OnOriginalDocumentPropertyChanged ), "OriginalDocument", Relations.MetaDocumentEntityUsingIdRootId, true, signalRelatedEntity, "DescendantDocuments", resetFKFields, new int[] { (int)MetaDocumentFieldIndex.RootId } );
			_originalDocument = null;
		}
		/// <summary> setups the sync logic for member _originalDocument</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncOriginalDocument(IEntity relatedEntity)
		{
			// Re-setting the same instance does nothing, so no extra desync or FK reset happens.
			if(_originalDocument!=relatedEntity)
			{
				// The old reference is detached with FK reset before the new one is attached, so
				// RootId never points at the previous document in between.
				DesetupSyncOriginalDocument(true, true);
				_originalDocument = (MetaDocumentEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _originalDocument, new PropertyChangedEventHandler( OnOriginalDocumentPropertyChanged ), "OriginalDocument", Relations.MetaDocumentEntityUsingIdRootId, true, ref _alreadyFetchedOriginalDocument, new string[] {  } );
			}
		}
		/// <summary>Handles property change notifications for NotifyPropertyChanged events</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOriginalDocumentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// There are no cases, so no property change on the original document causes an action
			// here.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		

		/// <summary> Fetches the entity using the PK value specified</summary>>
		/// <param name="id">Specifies the PK to use to extract the entity to fetch</param>>
		/// <returns>true if the entity was succesfully fetched, false if not.</returns>
		public bool FetchUsingPK(System.Int64 id)
		{
			return FetchUsingPK(id, null, null, null);
		}


		/// <summary> Fetches the entity using the PK value specified</summary>>
		/// <param name="id">Specifies the PK to use to extract the entity to fetch</param>>
		/// <param name="prefetchPathToUse">Specify a prefetch path to load related entities. If not specified, all related entities will be lazy loaded instead.</param>>
		/// <returns>true if the entity was succesfully fetched, false if not.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}


		/// <summary> Fetches the entity using the PK value specified</summary>>
		/// <param name="id">Specifies the PK to use to extract the entity to fetch</param>>
		/// <param name="prefetchPathToUse">Specify a prefetch path to load related entities. If not specified, all related entities will be lazy loaded instead.</param>>
		/// <param name="contextToUse">Context to use for retry logic and exception logic. If not specified, the DefaultContext is used.</param>>
		/// <returns>true if the entity was succesfully fetched, false if not.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the entity using the PK value specified</summary>>
		/// <param name="id">Specifies the PK to use to extract the entity to fetch</param>>
		/// <param name="prefetchPathToUse">Specify a prefetch path to load related entities. If not specified, all related entities will be lazy loaded instead.</param>>
		/// <param name="contextToUse">Context to use for retry logic and exception logic. If not specified, the DefaultContext is used.</param>>
		/// <param name="excludedIncludedFields">Exclusions/ inclusions of fields in query. Exclusions are active if the passed in object is of type ExcludeFieldsList</param>>
		/// <returns>true if the entity was succesfully fetched, false if not.</returns>
		public bool FetchUsingPK(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

	
		/// <summary>Refetches this entity from the persistent storage. Will reset any made changes to fields of this instance.</summary>
		/// <returns>true if entity is found and succesfully refetched, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">When the refetch query failed to execute, e.q. because of a Foreign Key violation</exception>
		public override bool Refetch()
		{
			return Fetch(this.Id, null, null, null);
		}

		/// <summary>
		/// Determines whether the specified field's original value is null. If there is no original value for this fieldIndex, it will return false;
		/// It does not check if the field is actually defined in the Entity.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>
		///		<c>true</c> if the field's original value is null; otherwise, <c>false</c>.
		/// </returns>
		public bool TestOriginalFieldValueForNull(MetaDocumentFieldIndex fieldIndex)
		{
			// This reads the IsNull flag of the field as currently stored in Fields.
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>
		/// Determines whether the specified field's current value is null. If there is no current value for this fieldIndex, it will return false;
		/// It does not check if the field is actually defined in the Entity.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>
		///		<c>true</c> if the field's current value is null; otherwise, <c>false</c>.
		/// </returns>
		public bool TestCurrentFieldValueForNull(MetaDocumentFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

				

		/// <summary> code which is called from the base class when it is serializing an object. </summary>
		/// <param name="info">Data Serialization Info</param>
		/// <param name="context">Streaming Context</param>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// When this entity is marked for deletion, its related collections and reference are
			// serialized as null so the deleted graph is not carried along.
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

			// The base data is written after this class's members; the deserialization constructor
			// reads the same keys by name, so the two lists must stay in step.
			base.GetObjectData(info, context);
		}


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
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
					// Null entities still mark the member as fetched but add nothing, so an empty
					// prefetch result is not fetched again lazily.
					if(entity!=null)
				{
					this.MetaDatas.Add((MetaDataEntity)entity);
				}
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "OriginalDocument":
					SetupSyncOriginalDocument(relatedEntity);
					break;
				// MetaDatas has no case here or in UnsetRelatedEntity; it is filled only through
				// SetRelatedEntityProperty and GetMultiMetaDatas.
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

		/// <summary>Unsets the related entity property by the entity specified.</summary>
		/// <remarks>Used by deletes. Deletes don't automatically remove the entities from the entity references of any
		/// related entities to the deleted entity.</remarks>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "OriginalDocument":
					// On unset the related entity is not signalled back, because the call comes
					// from that entity.
					DesetupSyncOriginalDocument(false, true);
					break;
				case "MetaDataInMetaDocument":
					this.PerformRelatedEntityRemoval(_metaDataInMetaDocument, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "DescendantDocuments":
					this.PerformRelatedEntityRemoval(_descendantDocuments, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}


		/// <summary>Gets a list of all entities which have to be deleted, either because they will be orphaned by the deletion of this entity,
		/// or because of Cascade Delete.</summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// No dependent entities are listed, so deleting a document cascades nothing from this
			// side.
			List<IEntity> toReturn  = new List<IEntity>();
			return toReturn;
		}


		/// <summary>Gets a list of all entities which are depending on the current instance, either directly or indirectly. </summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn  = new List<IEntity>();
			// The original document is returned as a dependency because this entity's RootId
			// refers to it and it must be saved first.
			if(_originalDocument!=null)
			{
				toReturn.Add(_originalDocument);
			}
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity. </summary>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn  = new List<IEntityCollection>();
			// MetaDatas is left out of the member collections because it is read through the link
			// table.
			toReturn.Add(_metaDataInMetaDocument);
			toReturn.Add(_descendantDocuments);
			return toReturn;
		}

		/// <summary> Gets a list of all relations the concrete entity supports. This method will generate a full new list of IEntityRelation objects, so it can 
		/// safely be modified.
		/// If you need to modify existing relation definitions, override this method in the entity it refers to (e.g. IndividualEntityBase). If you can to modify
		/// all entity's relations, override this method in this class (e.g., EntityBase) to modify all relations from the complete entity hierarchy.</summary>
		/// <remarks>This method is only usefull for entity fetches.</remarks>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MetaDocumentRelations().GetAllRelations();
		}

		/// <summary> Fetches the entity from the persistent storage. Refetch simply reads the entity back from the persistent storage using the PK value specified.</summary>
		/// <param name="id">PK value of the entity to fetch</param>
		/// <param name="prefetchPathToUse">the prefetch path to use to fetch related entities</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful.</param>
		/// <param name="excludedIncludedFields">Exclusions/ inclusions of fields in query.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Int64 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The PK field is written with ForcedCurrentValueWrite before the DAO call because
				// FetchExisting reads the key from this entity's own Id field; setting it through
				// the Id property would mark the field changed instead.
				base.Fields[(int)MetaDocumentFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the resulting field state, not by an exception: a missing
				// row leaves the state other than Fetched and the method returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs in the finally block so the fetch hooks stay paired even
				// when the DAO throws.
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMetaDocumentDAO();
		}
		
		/// <summary> Creates the entity factory for this type.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new MetaDocumentEntityFactory();
		}

		/// <summary> Inserts the entity into the persistent storage. Is called by the GeneralDAO.Save() method.</summary>
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO)CreateDAOInstance();
			bool toReturn = dao.AddNew(this.Fields, this.Transaction);
			return toReturn;
		}

		/// <summary> Passes the active context of this entity on to its member collections and related entities.</summary>
		protected override void AddInternalsToContext()
		{
			_metaDataInMetaDocument.ActiveContext = this.ActiveContext;
			_descendantDocuments.ActiveContext = this.ActiveContext;
			_metaDatas.ActiveContext = this.ActiveContext;
			// The original document reference may be null, unlike the collections, which always
			// exist after InitClassMembers.
			if(_originalDocument!=null)
			{
				_originalDocument.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary> Updates the entity into the persistent storage using the Dao. Is called by the GeneralDAO.Save() method.</summary>
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO)CreateDAOInstance();
			bool toReturn = dao.UpdateExisting(this.Fields, this.Transaction);
			return toReturn;
		}

		/// <summary> Updates the entity into the persistent storage using the DAO, but applying the filter specified in updateRestriction. Is called by the GeneralDAO.Save() method.</summary>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.MetaDocumentDAO)CreateDAOInstance();
			bool toReturn = dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
			return toReturn;
		}

		
		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Every field gets an empty custom-property table, so lookups by field name always
			// find an entry.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RootId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PrimaryType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecondaryType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Priority", fieldHashtable);
        }
		#endregion

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static MetaDocumentRelations Relations
		{
			// A new relations object is created on every access, so callers may modify what they
			// get without affecting others.
			get	{ return new MetaDocumentRelations(); }
		}

		/// <summary>Returns the name of this entity type.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName {  get { return "MetaDocumentEntity"; } }
		/// <summary>Returns a hashtable with custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties; } }
		/// <summary>Returns a hashtable with custom properties for the fields of this entity instance. The outer hashtable is keyed on fieldname.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties; } }


		/// <summary> The custom properties for this entity type.</summary>
        public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary> The custom properties for the fields of this entity type. The returned hashtable contains per fieldname a hashtable of the properties and their values.</summary>
        public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		
		/// <summary> Creates an empty IPrefetchPathElement instance, targeting a related entity collection </summary>
		public static IPrefetchPathElement PrefetchPathMetaDataInMetaDocument
		{
			get { return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection(), (IEntityRelation)GetRelationsForField("MetaDataInMetaDocument")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataInMetaDocumentEntity, 0, null, null, null, "MetaDataInMetaDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } 
		}
			
		/// <summary> Creates an empty IPrefetchPathElement instance, targeting a related entity collection </summary>
		public static IPrefetchPathElement PrefetchPathDescendantDocuments
		{
			get { return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection(), (IEntityRelation)GetRelationsForField("DescendantDocuments")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, 0, null, null, null, "DescendantDocuments", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } 
		}
			
		/// <summary> Creates an empty IPrefetchPathElement instance, targeting a related entity collection </summary>
		public static IPrefetchPathElement PrefetchPathMetaDatas
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.MetaDataInMetaDocumentEntityUsingDocumentId;
				// The intermediate relation is aliased to match the link-table alias used by
				// GetRelationsForField("MetaDatas"). Relations returns a new object on each
				// access, so this change does not affect other callers.
				intermediateRelation.SetAliases(string.Empty, "MetaDataInMetaDocument_");
				return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection(), intermediateRelation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDataEntity, 0, null, null, GetRelationsForField("MetaDatas"), "MetaDatas", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}
			
		/// <summary> Creates an empty IPrefetchPathElement instance, targeting a related entity </summary>
		public static IPrefetchPathElement PrefetchPathOriginalDocument
		{
			get { return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection(), (IEntityRelation)GetRelationsForField("OriginalDocument")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.MetaDocumentEntity, 0, null, null, null, "OriginalDocument", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } 
		}

		/// <summary> Determines whether this entity is a subType</summary>
		protected override bool LLBLGenProIsSubType	{ get { return false; } }


		/// <summary>Determines in which type hierarchy the instance is of</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }

		/// <summary> Returns the EntityType enum value of this entity.</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)EntityType.MetaDocumentEntity; } }

		#region Custom entity Code
		
		#endregion
		
		#endregion

		#region Class Property Declarations

		/// <summary>Gets or sets the MetaDocumentId field. 
		/// <br/><br/></summary>
		public virtual System.Int64 Id
		{
			get { return (System.Int64)GetValue((int)MetaDocumentFieldIndex.Id, true); }
			set { SetValue((int)MetaDocumentFieldIndex.Id, value, true); }
		}

		/// <summary>Gets or sets the RootId field. 
		/// <br/><br/></summary>
		public virtual Nullable<System.Int64> RootId
		{
			// The getter is called with false, unlike Id, so a null RootId comes back as null
			// rather than a type default.
			get { return (Nullable<System.Int64>)GetValue((int)MetaDocumentFieldIndex.RootId, false); }
			set { SetValue((int)MetaDocumentFieldIndex.RootId, value, true); }
		}

		/// <summary>Gets or sets the PrimaryType field. 
		/// <br/><br/></summary>
		public virtual Nullable<System.Int32> PrimaryType
		{
			get { return (Nullable<System.Int32>)GetValue((int)MetaDocumentFieldIndex.PrimaryType, false); }
			set { SetValue((int)MetaDocumentFieldIndex.PrimaryType, value, true); }
		}

		/// <summary>Gets or sets the SecondaryType field. 
		/// <br/><br/></summary>
		public virtual System.String SecondaryType
		{
			get { return (System.String)GetValue((int)MetaDocumentFieldIndex.SecondaryType, true); }
			set { SetValue((int)MetaDocumentFieldIndex.SecondaryType, value, true); }
		}

		/// <summary>Gets or sets the Priority field. 
		/// <br/><br/></summary>
		public virtual System.Int32 Priority
		{
			get { return (System.Int32)GetValue((int)MetaDocumentFieldIndex.Priority, true); }
			set { SetValue((int)MetaDocumentFieldIndex.Priority, value, true); }
		}

		/// <summary>Gets/sets whether the related entity(s) of the type 'MetaDataInMetaDocument' have to be refetched when this entity is refetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchMetaDataInMetaDocument
		{
			get	{ return _alwaysFetchMetaDataInMetaDocument; }
			set	{ _alwaysFetchMetaDataInMetaDocument = value; }
		}

		/// <summary>Gets/sets whether the related entity(s) of the type 'MetaDataInMetaDocument' have already been fetched. Setting this property to false when they have been fetched
		/// will clear the contents of the collection when it is retrieved again.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedMetaDataInMetaDocument
		{
			get	{ return _alreadyFetchedMetaDataInMetaDocument;	}
			set	
			{ 
				// Clearing happens only on a true-to-false change, so setting false on an
				// unfetched collection leaves its contents alone.
				if(_alreadyFetchedMetaDataInMetaDocument && !value && (_metaDataInMetaDocument != null))
				{
					_metaDataInMetaDocument.Clear();
				}
				_alreadyFetchedMetaDataInMetaDocument = value; 
			}
		}

		/// <summary>Returns the collection with related entities of type 'MetaDataInMetaDocument', using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///  Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'MetaDataInMetaDocument': 1:n (MetaDocument 1 -&gt; n MetaDataInMetaDocumentCollection)
		/// <br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection MetaDataInMetaDocument { get { return GetMultiMetaDataInMetaDocument(false); } } 
		/// <summary>Gets/sets whether the related entity(s) of the type 'DescendantDocuments' have to be refetched when this entity is refetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchDescendantDocuments
		{
			get	{ return _alwaysFetchDescendantDocuments; }
			set	{ _alwaysFetchDescendantDocuments = value; }
		}

		/// <summary>Gets/sets whether the related entity(s) of the type 'DescendantDocuments' have already been fetched. Setting this property to false when they have been fetched
		/// will clear the contents of the collection when it is retrieved again.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedDescendantDocuments
		{
			get	{ return _alreadyFetchedDescendantDocuments;	}
			set	
			{ 
				if(_alreadyFetchedDescendantDocuments && !value && (_descendantDocuments != null))
				{
					_descendantDocuments.Clear();
				}
				_alreadyFetchedDescendantDocuments = value; 
			}
		}

		/// <summary>Returns the collection with related entities of type 'DescendantDocuments', using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///  Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'DescendantDocuments': 1:n (MetaDocument 1 -&gt; n MetaDocumentCollection)
		/// <br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection DescendantDocuments { get { return GetMultiDescendantDocuments(false); } } 
		/// <summary>Gets/sets whether the related entity(s) of the type 'MetaDatas' have to be refetched when this entity is refetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchMetaDatas
		{
			get	{ return _alwaysFetchMetaDatas; }
			set	{ _alwaysFetchMetaDatas = value; }
		}

		/// <summary>Gets/sets whether the related entity(s) of the type 'MetaDatas' have already been fetched. Setting this property to false when they have been fetched
		/// will clear the contents of the collection when it is retrieved again.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedMetaDatas
		{
			get	{ return _alreadyFetchedMetaDatas;	}
			set	
			{ 
				if(_alreadyFetchedMetaDatas && !value && (_metaDatas != null))
				{
					_metaDatas.Clear();
				}
				_alreadyFetchedMetaDatas = value; 
			}
		}

		/// <summary>Returns the collection with related entities of type 'MetaData', using the navigator properties of the referenced entities. PrefetchPath of caller is inherited.
		///  Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/></summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection MetaDatas { get { return GetMultiMetaDatas(false); } } 

		/// <summary>Gets/sets navigator property related entity. 
		///  Must be called when the Fields of this instance which represents the PK are set.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual MetaDocumentEntity OriginalDocument
		{
			get	{ return GetSingleOriginalDocument(false); }
			set
			{
				// During deserialization the sync is set up directly; otherwise the change goes
				// through the other document's DescendantDocuments side, which calls back into
				// SetRelatedEntity or UnsetRelatedEntity here.
				if(this.IsDeserializing)
				{
					SetupSyncOriginalDocument(value);
				}
				else
				{
					if(value==null)
					{
						if(_originalDocument != null)
						{
							// Setting null only has an effect when a reference is held; with none
							// held, nothing is changed.
							_originalDocument.UnsetRelatedEntity(this, "DescendantDocuments");
						}
					}
					else
					{
						if(_originalDocument!=value)
						{
							value.SetRelatedEntity(this, "DescendantDocuments");
						}
					}
				}
			}
		}


		/// <summary>Gets/sets whether the related entity of the type 'MetaDocument' has to be refetched when this entity is refetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchOriginalDocument
		{
			get	{ return _alwaysFetchOriginalDocument; }
			set	{ _alwaysFetchOriginalDocument = value; }
		}

		/// <summary>Gets/sets whether the related entity of type 'MetaDocument' has already been fetched. Setting this property to false when the entity
		/// has been fetched will make setting the related entity reset to null</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedOriginalDocument
		{
			get	{ return _alreadyFetchedOriginalDocument;	}
			set	
			{ 
				// Resetting the flag from true to false also drops the current OriginalDocument
				// reference through the property setter.
				if(_alreadyFetchedOriginalDocument && !value)
				{
					this.OriginalDocument = null;
				}
				_alreadyFetchedOriginalDocument = value;
			}
		}
		/// <summary>Gets/sets whether the related entity of type 'MetaDocument' is always required to be created (when it's null). The it is created with default values</summary>
		[System.ComponentModel.Browsable(false)]
		public bool OriginalDocumentReturnsNewIfNotFound
		{
			get { return _originalDocumentReturnsNewIfNotFound; }
			set	{ _originalDocumentReturnsNewIfNotFound = value; }	
		}



		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'MetaDataInMetaDocument': 1:n (MetaDocument 1 -&gt; n MetaDataInMetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDataInMetaDocumentEntity objects.</param>
		/// <returns>A collection with all related instances of type 'MetaDataInMetaDocument'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'MetaDataInMetaDocument': 1:n (MetaDocument 1 -&gt; n MetaDataInMetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDataInMetaDocumentEntity objects.</param>
		/// <param name="filter">A predicate to apply when fetching the elements from the database.</param>
		/// <returns>A collection with all related instances of type 'MetaDataInMetaDocument'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, _metaDataInMetaDocument.EntityFactoryToUse, filter);
		}
		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'MetaDataInMetaDocument': 1:n (MetaDocument 1 -&gt; n MetaDataInMetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDataInMetaDocumentEntity objects.</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory. If not specified (null) the entityfactory defined in the related entity will be used</param>
		/// <returns>A collection with all related instances of type 'MetaDataInMetaDocument'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiMetaDataInMetaDocument(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataInMetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'MetaDataInMetaDocument': 1:n (MetaDocument 1 -&gt; n MetaDataInMetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDataInMetaDocumentEntity objects.</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory. If not specified (null) the entityfactory defined in the related entity will be used</param>
		/// <param name="filter">A predicate to apply when fetching the elements from the database.</param>
		/// <returns>A collection with all related instances of type 'MetaDataInMetaDocument'</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataInMetaDocumentCollection GetMultiMetaDataInMetaDocument(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch runs when the collection was never loaded, when the caller forces it, or
			// when AlwaysFetch is set; otherwise the cached collection is returned as is.
			if( ( !_alreadyFetchedMetaDataInMetaDocument || forceFetch || _alwaysFetchMetaDataInMetaDocument) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDataInMetaDocument.ParticipatesInTransaction)
					{
						this.Transaction.Add(_metaDataInMetaDocument);
					}
				}
				// Without forceFetch the collection is not cleared first, so unsaved entities
				// already in it survive the reload; the suppression is reset right after so later
				// GetMulti calls clear as usual.
				_metaDataInMetaDocument.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDataInMetaDocument.EntityFactoryToUse = entityFactoryToUse;
				}
				// The first argument is null and this entity is passed second, selecting this
				// document as the related side of the link-table rows.
				_metaDataInMetaDocument.GetMultiManyToOne(null, this, filter);
				_metaDataInMetaDocument.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDataInMetaDocument = true;
			}
			return _metaDataInMetaDocument;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'MetaDataInMetaDocument'. These settings will be taken into account
		/// when the property MetaDataInMetaDocument is requested or GetMultiMetaDataInMetaDocument is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the order in which the items are sorted. String.Empty for no specific ordering.</param>
		public virtual void SetCollectionParametersMetaDataInMetaDocument(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and limitation values.
			_metaDataInMetaDocument.SortClauses=sortClauses;
			_metaDataInMetaDocument.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves in the current instance all related entities of type 'MetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'DescendantDocuments': 1:n (MetaDocument 1 -&gt; n MetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDocumentEntity objects.</param>
		/// <returns>A collection with all related instances of type 'DescendantDocuments'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch)
		{
			return GetMultiDescendantDocuments(forceFetch, _descendantDocuments.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves in the current instance all related entities of type 'MetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'DescendantDocuments': 1:n (MetaDocument 1 -&gt; n MetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDocumentEntity objects.</param>
		/// <param name="filter">A predicate to apply when fetching the elements from the database.</param>
		/// <returns>A collection with all related instances of type 'DescendantDocuments'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiDescendantDocuments(forceFetch, _descendantDocuments.EntityFactoryToUse, filter);
		}
		/// <summary> Retrieves in the current instance all related entities of type 'MetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'DescendantDocuments': 1:n (MetaDocument 1 -&gt; n MetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDocumentEntity objects.</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory. If not specified (null) the entityfactory defined in the related entity will be used</param>
		/// <returns>A collection with all related instances of type 'DescendantDocuments'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiDescendantDocuments(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves in the current instance all related entities of type 'MetaDocumentEntity' using a relation of type '1:n'. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>
		/// Relation to return instances of type 'DescendantDocuments': 1:n (MetaDocument 1 -&gt; n MetaDocumentCollection)
		/// <br/></summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDocumentEntity objects.</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory. If not specified (null) the entityfactory defined in the related entity will be used</param>
		/// <param name="filter">A predicate to apply when fetching the elements from the database.</param>
		/// <returns>A collection with all related instances of type 'DescendantDocuments'</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDocumentCollection GetMultiDescendantDocuments(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedDescendantDocuments || forceFetch || _alwaysFetchDescendantDocuments) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_descendantDocuments.ParticipatesInTransaction)
					{
						this.Transaction.Add(_descendantDocuments);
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
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the order in which the items are sorted. String.Empty for no specific ordering.</param>
		public virtual void SetCollectionParametersDescendantDocuments(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and limitation values.
			_descendantDocuments.SortClauses=sortClauses;
			_descendantDocuments.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataEntity' using the navigator properties of the referenced entities. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>This method will clear the currently loaded collection first (in the current instance!).</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDatas collection.</param>
		/// <returns>A collection with all related instances of type 'MetaData'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection GetMultiMetaDatas(bool forceFetch)
		{
			return GetMultiMetaDatas(forceFetch, _metaDatas.EntityFactoryToUse);
		}

		/// <summary> Retrieves in the current instance all related entities of type 'MetaDataEntity' using the navigator properties of the referenced entities. PrefetchPath of caller is inherited.
		///	Must be called when the Fields of this instance which represents the PK are set: Id, otherwise an exception will be thrown.
		/// <br/><br/>This method will clear the currently loaded collection first (in the current instance!).</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related MetaDatas collection.</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory. If not specified (null) the entityfactory defined in the related entity will be used</param>
		/// <returns>A collection with all related instances of type 'MetaData'</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.MetaDataCollection GetMultiMetaDatas(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedMetaDatas || forceFetch || _alwaysFetchMetaDatas) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_metaDatas.ParticipatesInTransaction)
					{
						this.Transaction.Add(_metaDatas);
					}
				}
				// The many-to-many fetch filters on this document's Id through the alias
				// "MetaDocumentEntity__", which must match the alias given to the first relation
				// in GetRelationsForField("MetaDatas"); renaming one without the other breaks the
				// join.
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDocumentFields.Id, ComparisonOperator.Equal, this.Id, "MetaDocumentEntity__"));
				_metaDatas.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_metaDatas.EntityFactoryToUse = entityFactoryToUse;
				}
				// The relations from GetRelationsForField join this document to MetaData through
				// the link table MetaDataInMetaDocument.
				_metaDatas.GetMulti(filter, GetRelationsForField("MetaDatas"));
				_metaDatas.SuppressClearInGetMulti=false;
				_alreadyFetchedMetaDatas = true;
			}
			return _metaDatas;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'MetaDatas'. These settings will be taken into account
		/// when the property MetaDatas is requested or GetMultiMetaDatas is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the order in which the items are sorted. String.Empty for no specific ordering.</param>
		public virtual void SetCollectionParametersMetaDatas(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and limitation values.
			_metaDatas.SortClauses=sortClauses;
			_metaDatas.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Retrieves in the current instance the related entity of type 'MetaDocumentEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public MetaDocumentEntity GetSingleOriginalDocument()
		{
			return GetSingleOriginalDocument(false);
		}
		
		/// <summary> Retrieves in the current instance the related entity of type 'MetaDocumentEntity', using a relation of type 'n:1'. Prefetch Path logic is used.</summary>
		/// <returns>A fetched entity of type 'MetaDocumentEntity' which is related to this entity.</returns>
		public virtual MetaDocumentEntity GetSingleOriginalDocument(bool forceFetch)
		{
			// Lazy loading is skipped while serializing, deserializing or in design mode, so
			// reading OriginalDocument then only returns the current reference and triggers no
			// query.
			if( ( !_alreadyFetchedOriginalDocument || forceFetch || _alwaysFetchOriginalDocument) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				// When the lazy-loading check says no fetch should occur, fetchResult stays false
				// and the not-found branch decides the result.
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(Relations.MetaDocumentEntityUsingIdRootId);
				// A fresh entity is always created, even when no fetch happens, because it may
				// become the returned placeholder when nothing is found.
				MetaDocumentEntity newEntity = new MetaDocumentEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					// A null RootId is turned into 0 by GetValueOrDefault, so the lookup then runs
					// with key 0.
					fetchResult = newEntity.FetchUsingPK(RootId.GetValueOrDefault());
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						// With an active context the context's existing instance for this key
						// replaces the freshly fetched one, keeping one object per row inside that
						// context.
						newEntity = (MetaDocumentEntity)this.ActiveContext.Get(newEntity);
					}
					OriginalDocument = newEntity;
				}
				else
				{
					if(_originalDocumentReturnsNewIfNotFound)
					{
						// After a real fetch attempt that found nothing, the placeholder always
						// replaces the reference; without an attempt, it is used only when no
						// reference is held yet, so an existing in-memory OriginalDocument is
						// kept.
						if(shouldProcessFetch || (!shouldProcessFetch && _originalDocument == null))
						{
							OriginalDocument = newEntity;
						}
					}
					else
					{
						OriginalDocument = null;
					}
				}
				// The flag becomes true only on a successful fetch; after a miss it stays false,
				// so the next read tries the database again.
				_alreadyFetchedOriginalDocument = fetchResult;
				if(this.ParticipatesInTransaction && (!fetchResult))
				{
					// The placeholder was enlisted in the transaction above; it is removed again
					// when nothing was fetched so the transaction does not carry an unfetched
					// entity.
					this.Transaction.Remove(newEntity);
				}
			}
			return _originalDocument;
		}

		#endregion

		#region Custom Entity Methods
		
		#endregion

		#region Included Code

		#endregion
	}
}
