namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>Base class for the RelationPrototypeEntity class.</summary>
	[global::System.Serializable]
	public abstract partial class RelationPrototypeEntityBase : CommonEntityBase, global::System.Runtime.Serialization.ISerializable
	{
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection	_relationEdgePrototype;
		private bool	_alwaysFetchRelationEdgePrototype, _alreadyFetchedRelationEdgePrototype;
		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name RelationEdgePrototype</summary>
			public static readonly string RelationEdgePrototype = "RelationEdgePrototype";
		}

		/// <summary>RelationEdgePrototypeEntity which has a 1:n relation to this entity. Will completely read the related elements.</summary>
		/// <returns>Collection with the related entities</returns>
		/// <remarks>It will execute a new db query if the collection wasn't fetched yet or if forceFetch is true</remarks>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch)
		{
			// The collection's own current factory is passed back in, so this overload keeps
			// whatever factory an earlier call installed.
			return GetMultiRelationEdgePrototype(forceFetch, _relationEdgePrototype.EntityFactoryToUse, null);
		}

		/// <summary>RelationEdgePrototypeEntity which has a 1:n relation to this entity. Will read the related elements given by the predicate.</summary>
		/// <returns>Collection with the related entities</returns>
		/// <remarks>It will execute a new db query if the collection wasn't fetched yet or if forceFetch is true</remarks>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiRelationEdgePrototype(forceFetch, _relationEdgePrototype.EntityFactoryToUse, filter);
		}

		/// <summary>RelationEdgePrototypeEntity which has a 1:n relation to this entity. Will completely read the related elements using the entity factory passed in.</summary>
		/// <returns>Collection with the related entities</returns>
		/// <remarks>It will execute a new db query if the collection wasn't fetched yet or if forceFetch is true</remarks>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			return GetMultiRelationEdgePrototype(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>RelationEdgePrototypeEntity which has a 1:n relation to this entity. Will read the related elements given by the predicate using the entity factory passed in.</summary>
		/// <returns>Collection with the related entities</returns>
		/// <remarks>It will execute a new db query if the collection wasn't fetched yet or if forceFetch is true</remarks>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// The lazy fetch runs when the collection was never fetched, when forceFetch is set,
			// or when AlwaysFetch is on, but never while serializing, deserializing or in design
			// mode, so a serialization pass cannot trigger database queries and the cached
			// collection is returned as is.
			if(( !_alreadyFetchedRelationEdgePrototype || forceFetch || _alwaysFetchRelationEdgePrototype) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				// When this entity is inside a transaction, the related collection is enlisted in
				// it first so the lazy query runs on the same connection and sees uncommitted rows
				// of that transaction.
				if (this.ParticipatesInTransaction)
				{
					if (!_relationEdgePrototype.ParticipatesInTransaction)
					{
						this.Transaction.Add(_relationEdgePrototype);
					}
				}
				// With forceFetch false the existing items are kept and the fetched rows are
				// merged in; with forceFetch true the collection is cleared before the query so
				// only the fresh result remains.
				_relationEdgePrototype.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					// A null factory leaves the factory already on the collection in place; a
					// non-null one replaces it for this and all later fetches.
					_relationEdgePrototype.EntityFactoryToUse = entityFactoryToUse;
				}
				_relationEdgePrototype.GetMultiManyToOne(this, filter);
				// The suppress flag is reset straight after the fetch so that later GetMulti calls
				// made directly on the collection clear it as usual.
				_relationEdgePrototype.SuppressClearInGetMulti=false;
				// Marking the collection as fetched stops the next property read from querying
				// again, unless forceFetch or AlwaysFetch asks for it.
				_alreadyFetchedRelationEdgePrototype = true;
			}
			return _relationEdgePrototype;
		}

		/// <summary> Sets the collection parameters for the collection for 'RelationEdgePrototype'. These settings will be taken into account
		/// when the property RelationEdgePrototype is requested or GetMultiRelationEdgePrototype is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return upon retrieval or the next GetMulti</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null to ignore. If left to null, any previously set value is reset</param>
		public virtual void SetCollectionParametersRelationEdgePrototype(long maxNumberOfItemsToReturn, global::SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			_relationEdgePrototype.SortClauses=sortClauses;
			// These settings stay on the collection and apply to every later lazy or forced fetch
			// until changed; a null sort clears any earlier sort.
			_relationEdgePrototype.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		static RelationPrototypeEntityBase()
		{
			// The static constructor fills both custom property tables once per type, before any
			// instance or static property can read them.
			SetupCustomPropertyHashtables();
			}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>>();
			global::System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			// Each field gets its own empty dictionary, so lookups by field name find an entry
			// instead of failing on a missing key.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ActiveName", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("PassiveName", fieldHashtable);
			fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemRelation", fieldHashtable);
		}
		#endregion

		/// <summary> CTor</summary>
		public RelationPrototypeEntityBase() :base()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor which will initialize this instance of the entity with the data to read from the database pointed to by the passed in primary key field values.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		public RelationPrototypeEntityBase(System.Guid id):base()
		{
			InitClassFetch(id, null, null);
		}
		
		/// <summary> CTor which will initialize this instance of the entity with the data to read from the database pointed to by the passed in primary key field values.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch.</param>
		public RelationPrototypeEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse):base()
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
		
		/// <summary> CTor which will initialize this instance of the entity with the data to read from the database pointed to by the passed in primary key field values.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="validator">The custom validator object for this RelationPrototypeEntity</param>
		public RelationPrototypeEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator):base()
		{
			InitClassFetch(id, validator, null);
		}

		/// <summary> Protected constructor for deserialization.</summary>
		protected RelationPrototypeEntityBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
			// The key names and read order here must match the values written in GetObjectData,
			// otherwise deserialization throws or restores the wrong flags.
			this._relationEdgePrototype = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection)info.GetValue("_relationEdgePrototype", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection));
			this._alwaysFetchRelationEdgePrototype = info.GetBoolean("_alwaysFetchRelationEdgePrototype");
			this._alreadyFetchedRelationEdgePrototype = info.GetBoolean("_alreadyFetchedRelationEdgePrototype");

			// Field and persistence info are not part of the serialized data and are reattached
			// from the singletons after the base state is restored.
			FixupDeserialization(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance(), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field has been changed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		
		/// <summary>Returns the inheritance info provider instance.</summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Method which is called after the entity is de-serialized from XML. It marks the related collection as fetched if it contains entities.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML deserialization the collection counts as fetched only if it came back with
			// items; an empty collection will be lazily queried again on first access.
			_alreadyFetchedRelationEdgePrototype = (_relationEdgePrototype.Count > 0);
		}

		/// <summary>Returns a new collection of IEntityRelations which represent the relations for the field mentioned.</summary>
		/// <param name="fieldName">Fieldname to obtain the relations for.</param>
		/// <returns>Collection with all related entity types, for fieldname use the property name.</returns>
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Returns a new collection of IEntityRelations which represent the relations for the field mentioned. </summary>
		/// <param name="fieldName">Fieldname to obtain the relations for.</param>
		/// <returns>Collection with all related entity types, for fieldname use the property name.</returns>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					toReturn.Add(Relations.RelationEdgePrototypeEntityUsingRelationPrototypeId);
					break;
				default:
					break;
			}
			// An unknown field name yields an empty collection, not an exception.
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// An entity marked for deletion serializes a null collection, so its related edge
			// templates are not carried along in the stream.
			info.AddValue("_relationEdgePrototype", (!this.MarkedForDeletion?_relationEdgePrototype:null));
			info.AddValue("_alwaysFetchRelationEdgePrototype", _alwaysFetchRelationEdgePrototype);
			info.AddValue("_alreadyFetchedRelationEdgePrototype", _alreadyFetchedRelationEdgePrototype);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "RelationEdgePrototype":
					// The collection is marked as fetched before the add, so reading
					// RelationEdgePrototype here returns the current collection instead of running
					// a lazy query; a null entity only sets the flag.
					_alreadyFetchedRelationEdgePrototype = true;
					if(entity!=null)
					{
						this.RelationEdgePrototype.Add((RelationEdgePrototypeEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					_relationEdgePrototype.Add((RelationEdgePrototypeEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					this.PerformRelatedEntityRemoval(_relationEdgePrototype, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}

		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}

		/// <summary> Gets a List of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			toReturn.Add(_relationEdgePrototype);
			return toReturn;
		}

		/// <summary>Gets all related data objects, by performing a recursive breadth-first algorithm on all related fields.</summary>
		/// <returns>A dictionary with per field name the related data object, only for those fields with related data.</returns>
		public override global::System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			global::System.Collections.Generic.Dictionary<string, object> dictionaryToAdd = new global::System.Collections.Generic.Dictionary<string, object>();
			dictionaryToAdd.Add("RelationEdgePrototype", _relationEdgePrototype);
			return dictionaryToAdd;
		}

		/// <summary> Refetches this entity from the persistent storage and discards any changes currently made to this entity.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.Id, null, null, null);
		}

		/// <summary>Retrieves in this Entity Instance the Entity from the persistent storage using a PK value.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary>Retrieves in this Entity Instance the Entity from the persistent storage using a PK value.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary>Retrieves in this Entity Instance the Entity from the persistent storage using a PK value.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch. </param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary>Retrieves in this Entity Instance the Entity from the persistent storage using a PK value.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch. </param>
		/// <param name="excludedIncludedFields">The IExcludeIncludeFieldsList instance which will indicate which fields to exclude or to include in the fetch, can be null</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(RelationPrototypeFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(RelationPrototypeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has.</returns>
		public override global::System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationPrototypeRelations().GetAllRelations();
		}

		/// <summary> Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary> Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			_relationEdgePrototype.ActiveContext = this.ActiveContext;
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary> Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.RelationPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>
		/// Creates the Fields collection object and initializes it. 
		/// </summary>
		protected virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The Isolationlevel of the transaction.</param>
		/// <param name="name">The (debug) name for this transaction.</param>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(global::System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>
		/// Creates the typed value default value provider object for this entity based on the used typed value default factory and returns it.
		/// </summary>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary> Initializes the the entity and fetches the data related to the entity in this entity.</summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="validator">The validator object for this RelationPrototypeEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// Unlike InitClassEmpty, members are initialized before Fields are created here, and
			// the fetch needs both in place.
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// If no row with this id exists, the entity stays new, so a later save inserts it
			// instead of updating it.
			this.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Every init path builds a fresh empty collection with the edge factory and links it
			// back to this entity under the name RelationPrototype, so
			// GetMultiRelationEdgePrototype can always read its factory without a null check.
			_relationEdgePrototype = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.RelationEdgePrototypeEntityFactory());
			_relationEdgePrototype.SetContainingEntityInfo(this, "RelationPrototype");
			_alwaysFetchRelationEdgePrototype = false;
			_alreadyFetchedRelationEdgePrototype = false;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="id">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">prefetch path to use</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">The IExcludeIncludeFieldsList instance which will indicate which fields to exclude or to include in the fetch, can be null</param>
		/// <returns>true if successfull</returns>
		private bool Fetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				global::SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				// The primary key is forced into the field even when it is read-only, because the
				// DAO builds its filter from this field's current value.
				this.Fields[(int)RelationPrototypeFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means only that the fields reached the Fetched state; a missing row
				// yields false rather than an exception.
				return (this.Fields.State == global::SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs in the finally block, so it is called even when the DAO
				// throws.
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns>
		/// DAO instance ready for use.
		/// </returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateRelationPrototypeDAO();
		}

		/// <summary>Creates the entity factory for the entity type. Is used in entity collections.</summary>
		/// <returns> Entity Factory for the current entity.</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.RelationPrototypeEntityFactory();
		}
		
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationPrototypeRelations Relations
		{
			// Each read builds a new relations object, so callers never share state through it.
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.RelationPrototypeRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'RelationEdgePrototypeEntity' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathRelationEdgePrototype
		{
			get
			{
				// The relation is taken as item 0 of GetRelationsForField, so that method must
				// keep the edge relation at the first place for this name.
				return new global::SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection(), (global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("RelationEdgePrototype")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity, 0, null, null, null, "RelationEdgePrototype", global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets / sets the lazy loading flag for the 1:n related RelationEdgePrototypeEntity.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRelationEdgePrototype 
		{ 
			get { return _alwaysFetchRelationEdgePrototype; }
			set 
			{ 
				_alwaysFetchRelationEdgePrototype = value; 
			}
		}

		/// <summary>Gets / Sets the lazy loading flag if the collection was already fetched. Setting it to false clears the collection.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRelationEdgePrototype 
		{ 
			get { return _alreadyFetchedRelationEdgePrototype; }
			set 
			{ 
				// Turning the flag from true to false clears the collection, so the next access
				// reloads it from the database; setting it to true keeps the items as they are.
				if(_alreadyFetchedRelationEdgePrototype && !value && (_relationEdgePrototype != null))
				{
					_relationEdgePrototype.Clear();
				}
				_alreadyFetchedRelationEdgePrototype = value;
			}
		}

		/// <summary>Returns the value of the 'Id' field.</summary>
		public virtual global::System.Guid Id
		{
			get
			{
				return (global::System.Guid)GetValue((int)RelationPrototypeFieldIndex.Id, true);
			}
			set	{ SetValue((int)RelationPrototypeFieldIndex.Id, value, true); }
		}

		/// <summary>Returns the value of the 'ActiveName' field.</summary>
		public virtual string ActiveName
		{
			get
			{
				return (string)GetValue((int)RelationPrototypeFieldIndex.ActiveName, true);
			}
			set	{ SetValue((int)RelationPrototypeFieldIndex.ActiveName, value, true); }
		}

		/// <summary>Returns the value of the 'PassiveName' field.</summary>
		public virtual string PassiveName
		{
			get
			{
				return (string)GetValue((int)RelationPrototypeFieldIndex.PassiveName, true);
			}
			set	{ SetValue((int)RelationPrototypeFieldIndex.PassiveName, value, true); }
		}

		/// <summary>Returns the value of the 'IsSystemRelation' field.</summary>
		public virtual int IsSystemRelation
		{
			get
			{
				// The system-relation flag is stored as an int, so any value other than 0 and 1 is
				// kept as given.
				return (int)GetValue((int)RelationPrototypeFieldIndex.IsSystemRelation, true);
			}
			set	{ SetValue((int)RelationPrototypeFieldIndex.IsSystemRelation, value, true); }
		}

		/// <summary>Gets the RelationEdgePrototypeEntity collection for the navigator.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgePrototypeCollection RelationEdgePrototype
		{
			get	{ return GetMultiRelationEdgePrototype(false); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return CustomProperties; }
		}

		/// <summary>The custom properties for the fields of this entity type.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{ 
			get { return FieldsCustomProperties; }
		}

		/// <summary>Returns true if this entity is a subtype in a hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{ 
			get { return false;}
		}
		
		/// <summary>
		/// Gets the type of the inheritance hierarchy this entity is in.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}
		
		/// <summary>
		/// The EntityType value for this Entity. Used for persistence storage.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity;}
		}

		/// <summary>
		/// The LLBLGenProEntityName property returns the real name of the entity represented by this instance. This can be different than the actual type in cases of entity type hierarchies. 
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			get { return "RelationPrototypeEntity";}
		}
		#endregion
	}
}
