namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Base class for the RelationEdgeEntity class.</summary>
	[System.Serializable]
	public abstract class RelationEdgeEntityBase : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private RelationEdgePrototypeEntity _relationEdgePrototype;
		private bool	_alwaysFetchRelationEdgePrototype, _alreadyFetchedRelationEdgePrototype, _relationEdgePrototypeReturnsNewIfNotFound;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is fully constructed.</summary>
		static RelationEdgeEntityBase()
		{
			// The per-field dictionaries are filled once per type before any instance exists.
			// Every instance shares them through the static properties.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public RelationEdgeEntityBase() 
		{
			InitClassEmpty(null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		public RelationEdgeEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RelationEdgeEntityBase(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this RelationEdgeEntity</param>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		public RelationEdgeEntityBase(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}

		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected RelationEdgeEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The stored field order must match the names written in GetObjectData. The AfterSave
			// handler is re-attached by hand because event handlers are deliberately not
			// serialized.
			this._relationEdgePrototype = (RelationEdgePrototypeEntity)info.GetValue("_relationEdgePrototype", typeof(RelationEdgePrototypeEntity));
			if(this._relationEdgePrototype!=null)
			{
				this._relationEdgePrototype.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			this._relationEdgePrototypeReturnsNewIfNotFound = info.GetBoolean("_relationEdgePrototypeReturnsNewIfNotFound");
			this._alwaysFetchRelationEdgePrototype = info.GetBoolean("_alwaysFetchRelationEdgePrototype");

			this._alreadyFetchedRelationEdgePrototype = info.GetBoolean("_alreadyFetchedRelationEdgePrototype");
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			base.FixupDeserialization(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance(), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructorEnd
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Performs the desync setup required when the subtype FK fields are changed on this instance.Inheritors should override this method and perform the required setup of the private members holding pointers to FK related entities.</summary>
		/// <param name="fieldIndex">The fieldindexof subtype field which points to the related entity.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((RelationEdgeFieldIndex)fieldIndex)
			{
				case RelationEdgeFieldIndex.RelationEdgePrototypeId:
				{
					// A changed foreign key makes the loaded prototype stale. The prototype is
					// signalled, but the foreign key is not reset because it holds the new value.
					DesetupSyncRelationEdgePrototype(true, false);
					// Forces the next RelationEdgePrototype read to load the entity matching the
					// new key.
					_alreadyFetchedRelationEdgePrototype = false;
					break;
				}
				default:
				{
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
				}
			}
		}

		/// <summary>Returns back the instance of the inheritance info provider which is associated with this instance</summary>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Will perform post-ReadXml actions</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML read, a prototype that came in with the data counts as fetched, so it is
			// not lazily reloaded over the deserialized copy.
			_alreadyFetchedRelationEdgePrototype = (_relationEdgePrototype != null);
		}
		

		/// <summary>Gets the SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection for the navigator represented by the
		/// field which is mapped onto the field with the name specified. The fieldname is the name of the field of the
		/// entity of type EntityType, not the actual fieldname in the database.</summary>
		/// <param name="fieldName">Name of the field of type entity</param>
		/// <returns>
		/// The RelationCollection or empty RelationCollection if the specified field doesn't exist.
		/// </returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			// Unknown field names yield an empty collection rather than an exception.
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					toReturn.Add(Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">info object to write to.</param>
		/// <param name="context">context of the serialization.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// An entity marked for deletion serializes without its prototype, so the deleted
			// entity's graph is not carried across.
			info.AddValue("_relationEdgePrototype", (!this.MarkedForDeletion ? _relationEdgePrototype : null));
			info.AddValue("_relationEdgePrototypeReturnsNewIfNotFound", _relationEdgePrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRelationEdgePrototype", _alwaysFetchRelationEdgePrototype);
			info.AddValue("_alreadyFetchedRelationEdgePrototype", _alreadyFetchedRelationEdgePrototype);

			base.GetObjectData(info, context);
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
				
		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection. </summary>
		/// <remarks> Used by prefetch path logic.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "RelationEdgePrototype":
					// Set before the assignment so that the property setter and the sync code
					// treat the prefetched entity as loaded and do not lazily refetch it.
					_alreadyFetchedRelationEdgePrototype = true;
					this.RelationEdgePrototype = (RelationEdgePrototypeEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection. </summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field of type entity for which the property fieldName</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		// __LLBLGENPRO_USER_CODE_REGION_START CustomSetRelatedEntity1
		// __LLBLGENPRO_USER_CODE_REGION_END
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomSetRelatedEntity2
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(fieldName)
			{
				case "RelationEdgePrototype":
				{
					SetupSyncRelationEdgePrototype(relatedEntity);
					break;
				}
				default:
				{
					break;
				}
			}
			// __LLBLGENPRO_USER_CODE_REGION_START CustomSetRelatedEntity
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Unsets the related entity property to null. If the property is a collection, it will remove the entity specified to that collection.</summary>
		/// <remarks>Doesn't fire events.</remarks>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field of type entity for which the property fieldName </param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		// __LLBLGENPRO_USER_CODE_REGION_START CustomUnsetRelatedEntity1
		// __LLBLGENPRO_USER_CODE_REGION_END
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomUnsetRelatedEntity2
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(fieldName)
			{
				case "RelationEdgePrototype":
				{
					// The related side initiated this, so it is not signalled back; that would
					// recurse. The foreign key is reset because the link is gone.
					DesetupSyncRelationEdgePrototype(false, true);
					break;
				}
				default:
				{
					break;
				}
			}
			// __LLBLGENPRO_USER_CODE_REGION_START CustomUnsetRelatedEntity
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary> Gets a list of all entities which depend (directly or indirectly)on the entity of this type.</summary>
		/// <returns>List with entities which should be saved before this entity could be saved</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>	toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependingRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary> Gets a list of all entities which are depending (directly or indirectly) on the entity of this type</summary>
		/// <returns>List with entities which should be saved after this entity or otherwise this entity cannot be saved.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			// The prototype is the primary key side, so it must be saved before this edge for its
			// Id to exist as the foreign key target.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>	toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			if(this._relationEdgePrototype!=null)
			{
				toReturn.Add(this._relationEdgePrototype);
			}
			// __LLBLGENPRO_USER_CODE_REGION_START GetDependentRelatedEntities
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}

		/// <summary>Gets a list of all member entity collections (1:n relations) for this instance.</summary>
		/// <returns>List of all member entity collections this entity contains. </returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			// __LLBLGENPRO_USER_CODE_REGION_START GetMemberEntityCollections
			// __LLBLGENPRO_USER_CODE_REGION_END
			return toReturn;
		}
		

		/// <summary> Fetches the contents of this Entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		/// <returns>true if succeeded, false otherwise. Succeeded is true when the entity was found and loaded, otherwise false. If false is returned the object is reset.</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the contents of this Entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		/// <returns>true if succeeded, false otherwise. Succeeded is true when the entity was found and loaded, otherwise false. If false is returned the object is reset.</returns>
		/// <remarks>Uses no transaction or alternative connection.</remarks>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this Entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for fetch, for context-based entity preloading</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		/// <returns>true if succeeded, false otherwise. Succeeded is true when the entity was found and loaded, otherwise false. If false is returned the object is reset.</returns>
		/// <remarks>Uses no transaction or alternative connection.</remarks>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this Entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for fetch, for context-based entity preloading</param>
		/// <param name="excludedIncludedFields">The excluded included fields.</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		/// <returns>true if succeeded, false otherwise. Succeeded is true when the entity was found and loaded, otherwise false. If false is returned the object is reset.</returns>
		/// <remarks>Uses no transaction or alternative connection.</remarks>
		public bool FetchUsingPK(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Performs the re-fetch of this entity instance, using the values of foreign keys to be able to determine the new related entity instances.</summary>
		/// <returns>
		/// True if re-fetch was successful, false otherwise
		/// </returns>
		public override bool Refetch()
		{
			return Fetch(this.Id, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(RelationEdgeFieldIndex fieldIndex)
		{
			// This reads the flag that the field value was NULL when read from storage. It does
			// not look at the current value.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(RelationEdgeFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		

		/// <summary>Gets the relations of this entity, with the entity type 'RelationEdgeEntity'</summary>
		/// <returns>List with the relation objects of this entity.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationEdgeRelations().GetAllRelations();
		}

		
		/// <summary> Gets the related entity of type 'RelationEdgePrototypeEntity' which is related to this entity.</summary> 
		/// <returns>A fetched entity of type 'RelationEdgePrototypeEntity' which is related to this entity.</returns>
		public RelationEdgePrototypeEntity GetSingleRelationEdgePrototype()
		{
			return GetSingleRelationEdgePrototype(false);
		}


		/// <summary> Gets the related entity of type 'RelationEdgePrototypeEntity' which is related to this entity.</summary> 
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'RelationEdgePrototypeEntity' which is related to this entity.</returns>
		public virtual RelationEdgePrototypeEntity GetSingleRelationEdgePrototype(bool forceFetch)
		{
			// Lazy loading runs only when the prototype is not yet fetched, a refetch is forced,
			// or AlwaysFetch is on. It never runs while serializing, deserializing or in design
			// mode, so walking the object graph cannot trigger database reads.
			if( ( !_alreadyFetchedRelationEdgePrototype || forceFetch || _alwaysFetchRelationEdgePrototype) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeId);
				RelationEdgePrototypeEntity newEntity = new RelationEdgePrototypeEntity();
				// The new entity joins this entity's transaction before fetching, so the lazy read
				// uses the same connection and sees its uncommitted rows.
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					// The fetch is keyed on the current foreign key value, and
					// RelationEdgePrototypeId is not nullable. An entity whose key was never set
					// still issues a lookup, which simply fails to find a row.
					fetchResult = newEntity.FetchUsingPK(this.RelationEdgePrototypeId);
				}
				if(fetchResult)
				{
					// With an active context, the instance already tracked for this key is used
					// instead of the fresh copy, so one prototype row maps to one object inside
					// the context.
					if(base.ActiveContext != null)
					{
						newEntity = (RelationEdgePrototypeEntity)base.ActiveContext.Get(newEntity);
					}
					// __LLBLGENPRO_USER_CODE_REGION_START GetSingleRelationEdgePrototype
					// __LLBLGENPRO_USER_CODE_REGION_END
					this.RelationEdgePrototype = newEntity;
				}
				else
				{
					if(_relationEdgePrototypeReturnsNewIfNotFound)
					{
						// When ReturnsNewIfNotFound is on, a failed lazy load replaces the current
						// prototype with an empty new entity. If lazy loading was skipped, an
						// already set in-memory prototype is kept and the empty entity is used
						// only when nothing was set.
						if(performLazyLoading || (!performLazyLoading && (_relationEdgePrototype == null)))
						{
							this.RelationEdgePrototype = newEntity;
						}
					}
					else
					{
						this.RelationEdgePrototype = null;
					}
				}
				// The flag follows the fetch result, so a miss stays unfetched and the next
				// property read tries the database again.
				_alreadyFetchedRelationEdgePrototype = fetchResult;
				// The temporary entity was enlisted in the transaction before the fetch. It is
				// removed again on a miss, so the transaction does not hold an entity that was
				// never loaded.
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _relationEdgePrototype;
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO)CreateDAOInstance();
			return dao.AddNew(Fields, this.Transaction);
		}
		
		/// <summary> Adds the internals (the related entities) in the InObjectMemory to the context specified. It uses the graph
		/// of the entity to do this, so it will traverse all related entities and add them to the context, using the right PK <-> FK values.</summary>
		protected override void AddInternalsToContext()
		{
			if(_relationEdgePrototype != null)
			{
				// Only the directly held prototype joins the context; this edge has no collections
				// to walk.
				_relationEdgePrototype.ActiveContext = this.ActiveContext;
			}
		}
		
		
		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction);
		}
		

		/// <summary>Performs the update action of an existing Entity to the persistent storage, restricted by the predicate specified.</summary>
		/// <param name="updateRestriction">Predicate Expression to update only specific entities based on one or more predicates.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationEdgeDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction, updateRestriction);
		}
		

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			OnInitializing();
			// IsNew is set after the fields exist, so the first save inserts the entity.
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
		
	
			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Creates entity fields object for this entity.</summary>
		/// <returns>empty set of entity fields for this entity</returns>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity);
		}

		/// <summary>Creates a new SD.LLBLGen.Pro.ORMSupportClasses.ITransaction object.</summary>
		/// <returns>new instance implementing  SD.LLBLGen.Pro.ORMSupportClasses.ITransaction</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new instance of the ITypeDefaultValue object.</summary>
		/// <returns>new instance implementing ITypeDefaultValue</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets all related data objects</summary>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData() 
		{ 
			var toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("RelationEdgePrototype", _relationEdgePrototype);
			return toReturn;
		}

		/// <summary> Initializes the class with the passed in id</summary>
		/// <param name="id">PK Value with which to initialize the class</param>
		/// <param name="validator"></param>
		protected virtual void InitClassFetch(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
	

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetchManual
			// __LLBLGENPRO_USER_CODE_REGION_END
			this.Fields = CreateFields();
			bool fetchResult = Fetch(id, prefetchPathToUse, null, null);
			// When no row matches the id, the instance becomes a new entity. A later save then
			// inserts it instead of updating.
			this.IsNew = !fetchResult;

			OnInitialized();
		}	

		/// <summary> Initializes the members, after a clone or fetch.</summary>
		private void InitClassMembers()
		{
			_relationEdgePrototype = null;
			// By default a prototype that cannot be found yields an empty new entity, not null.
			_relationEdgePrototypeReturnsNewIfNotFound = true;
			_alwaysFetchRelationEdgePrototype = false;
			_alreadyFetchedRelationEdgePrototype = false;

			PerformDependencyInjection();
		
			OnInitClassMembersComplete();
		}
				/// <summary> Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();

			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("RelationEdgePrototypeId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Active", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Passive", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _relationEdgePrototype</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRelationEdgePrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			// Unhooks the property-changed handler and the relation bookkeeping from the current
			// prototype. Whether the prototype is notified and whether the foreign key field is
			// cleared depends on the two flags.
			base.PerformDesetupSyncRelatedEntity( _relationEdgePrototype, new System.ComponentModel.PropertyChangedEventHandler( OnRelationEdgePrototypePropertyChanged ), "RelationEdgePrototype", Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeId, true, signalRelatedEntity, "RelationEdge", resetFKFields, new int[] { (int)RelationEdgeFieldIndex.RelationEdgePrototypeId } );
			// Cleared after the base call because that call needs the old reference to unhook it.
			_relationEdgePrototype = null;
		}
		
		/// <summary>Sets up the sync logic for member _relationEdgePrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRelationEdgePrototype(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Reassigning the instance already held is ignored. Otherwise the old link is torn
			// down first, with a signal to the related side and a foreign key reset, before the
			// new one takes over and its key is synced.
			if(_relationEdgePrototype!=relatedEntity)
			{		
				DesetupSyncRelationEdgePrototype(true, true);
				_relationEdgePrototype = (RelationEdgePrototypeEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _relationEdgePrototype, new System.ComponentModel.PropertyChangedEventHandler( OnRelationEdgePrototypePropertyChanged ), "RelationEdgePrototype", Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeId, true, ref _alreadyFetchedRelationEdgePrototype, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications of the related entities</summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event args</param>
		// __LLBLGENPRO_USER_CODE_REGION_START CustomSyncPropertyChangedEventHandler
		// __LLBLGENPRO_USER_CODE_REGION_END
		private void OnRelationEdgePrototypePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START CustomSyncCode
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Fetches the contents of this Entity from the persistent storage.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <exception cref="SD.LLBLGen.Pro.ORMSupportClasses.ORMQueryExecutionException">In case of a failure.</exception>
		/// <returns>true if succeeded, false otherwise. Succeeded is true when the entity was found and loaded, otherwise false. If false is returned the object is reset.</returns>
		private bool Fetch(System.Guid id, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				// The key is written with a forced write so that it lands even on a fetched or
				// read-only field set. The DAO then reads the row by this value.
				this.Fields[(int)RelationEdgeFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the DAO left the fields in the Fetched state. A missing row
				// returns false and leaves the entity reset.
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// Runs whether the fetch succeeds or throws, so OnFetch and OnFetchComplete always
				// pair up.
				OnFetchComplete();
			}
		}
		
		/// <summary> Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Returns a new DAO instance</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateRelationEdgeDAO();
		}
		
		/// <summary> Creates a new entity factory for Entities of type RelationEdgeEntity</summary>
		/// <returns>Returns a new factory for this type of entity.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.RelationEdgeEntityFactory();
		}
		/// <summary>Gets the singleton of the RelationEdgeRelations relations instance which can be used to code relations to related objects.</summary>
		/// <returns>Relations collection which has all relations this type of entity has.</returns>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationEdgeRelations Relations
		{
			// A new relations object is created on every access, so callers must not rely on
			// reference identity.
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationEdgeRelations(); }
		}
		/// <summary>The custom properties for this entity type.</summary>
		/// <remarks>The dictionary returned is read-only, it can't be modified by callers.</remarks>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'RelationEdgePrototype' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathRelationEdgePrototype
		{
			// This relies on GetRelationsForField returning exactly one relation for
			// "RelationEdgePrototype". Index 0 would throw if that case were removed.
			get { return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection(), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("RelationEdgePrototype")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity, 0, null, null, null, "RelationEdgePrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		#region Custom Property Hashtable Setup
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The dictionary returned is read-only, it can't be modified by callers.</remarks>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return RelationEdgeEntityBase.CustomProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>The dictionary returned is read-only, it can't be modified by callers.</remarks>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		/// <remarks>The dictionary returned is read-only, it can't be modified by callers.</remarks>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return RelationEdgeEntityBase.FieldsCustomProperties;}
		}
		
		/// <summary>The Id property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on field: "RelationEdge.Id"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)RelationEdgeFieldIndex.Id, true); }
			set	
			{ 
				if(SetValue((int)RelationEdgeFieldIndex.Id, value, true))
				{
					// __LLBLGENPRO_USER_CODE_REGION_START Id_Set
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>The RelationEdgePrototypeId property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on field: "RelationEdge.RelationEdgePrototypeId"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false<br/>Referenced table field: "RelationEdgePrototype"."Id" (1:n)</remarks>
		public virtual System.Guid RelationEdgePrototypeId
		{
			get { return (System.Guid)GetValue((int)RelationEdgeFieldIndex.RelationEdgePrototypeId, true); }
			set	{ SetValue((int)RelationEdgeFieldIndex.RelationEdgePrototypeId, value, true); }
		}

		/// <summary>The Active property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on field: "RelationEdge.Active"</remarks>
		public virtual System.String Active
		{
			get { return (System.String)GetValue((int)RelationEdgeFieldIndex.Active, true); }
			set	
			{ 
				if(SetValue((int)RelationEdgeFieldIndex.Active, value, true))
				{
					// __LLBLGENPRO_USER_CODE_REGION_START Active_Set
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>The Passive property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on field: "RelationEdge.Passive"</remarks>
		public virtual System.String Passive
		{
			get { return (System.String)GetValue((int)RelationEdgeFieldIndex.Passive, true); }
			set	
			{ 
				if(SetValue((int)RelationEdgeFieldIndex.Passive, value, true))
				{
					// __LLBLGENPRO_USER_CODE_REGION_START Passive_Set
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}

		/// <summary>The Date property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on field: "RelationEdge.Date"<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.Nullable<System.DateTime> Date
		{
			// The second argument is false here, unlike the non-nullable fields, so a database
			// NULL comes back as null rather than a type default.
			get { return (System.Nullable<System.DateTime>)GetValue((int)RelationEdgeFieldIndex.Date, false); }
			set	
			{ 
				if(SetValue((int)RelationEdgeFieldIndex.Date, value, true))
				{
					// __LLBLGENPRO_USER_CODE_REGION_START Date_Set
					// __LLBLGENPRO_USER_CODE_REGION_END
				}
			}
		}
			
		/// <summary>Gets / sets related entity of type 'RelationEdgePrototypeEntity'.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual RelationEdgePrototypeEntity RelationEdgePrototype
		{
			get	{ return GetSingleRelationEdgePrototype(false); }
			set
			{
				// During deserialization only the internal sync is set up. The notifying path
				// below would call SetRelatedEntity on a prototype that may itself be only half
				// restored.
				if(base.IsDeserializing)
				{
					SetupSyncRelationEdgePrototype(value);
				}
				else
				{
					if(value==null)
					{
						if(_relationEdgePrototype != null)
						{
							// Clearing goes through the prototype side, which calls back into
							// UnsetRelatedEntity here. That way both ends of the association drop
							// the link together.
							_relationEdgePrototype.UnsetRelatedEntity(this, "RelationEdge");
						}
					}
					else
					{
						// Assigning the same instance again is a no-op. A different instance
						// registers through the prototype, which calls SetRelatedEntity on this
						// entity and syncs the foreign key.
						if(_relationEdgePrototype!=value)
						{
							value.SetRelatedEntity(this, "RelationEdge");
						}
					}
				}
			}
		}

		/// <summary>Sets/gets a boolean to indicate whether the property RelationEdgePrototype should always be fetched from the database, even if it's already in memory.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRelationEdgePrototype
		{
			get { return _alwaysFetchRelationEdgePrototype; }
			set	{ _alwaysFetchRelationEdgePrototype = value; }
		}

		/// <summary>Sets/gets a boolean to indicate whether the property RelationEdgePrototype already has been fetched.
		///  Setting it to false will cause the next call to RelationEdgePrototype to (re) fetch the entity from the database. Setting it to true will
		///  prevent that. Be aware that field synchronization is performed when the Foreign Key fields are set so it's possible the entity
		///  has been set already but has not been fetched yet.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRelationEdgePrototype
		{
			get { return _alreadyFetchedRelationEdgePrototype; }
			set
			{
				// Turning the flag from true to false also drops the loaded prototype, so the next
				// read refetches instead of returning stale data. Turning it from false to true
				// only sets the flag.
				if(_alreadyFetchedRelationEdgePrototype && !value)
				{
					this.RelationEdgePrototype = null;
				}
				_alreadyFetchedRelationEdgePrototype = value;
			}
		}

		/// <summary>Sets/gets a boolean to indicate that the related entity property RelationEdgePrototype will return a new entity if it wasn't fetched yet. If false and the entity property isn't set it will return null.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool RelationEdgePrototypeReturnsNewIfNotFound
		{
			get { return _relationEdgePrototypeReturnsNewIfNotFound; }
			set
			{
				_relationEdgePrototypeReturnsNewIfNotFound = value;
			}
		}

		/// <summary> Returns true if this entity is a subType of another entity.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get {return false;}
		}
		
		/// <summary>Returns the type of the hierarchy this type is in. If it's not in a hierarchy, it returns InheritanceHierarchyType.None.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get {return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns the EntityType enum value for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get	{return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity;}
		}

		/// <summary>Returns the name of the entity</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get{ return "RelationEdgeEntity";}
		}
		#endregion

		/// <summary>Member names</summary>
		public static class MemberNames
		{
			/// <summary>Member name RelationEdgePrototype</summary>
			public static readonly string RelationEdgePrototype = "RelationEdgePrototype";
		}
	}
}
