namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Data;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

    /// <summary>
    /// Base class for the RelationEdgePrototypeEntity class which is an entity in the database
    /// <br/><br/>
    /// <b>General Remarks</b><br/>
    /// Please see the section "General Entity Remarks" in the Help File.
    /// </summary>
    [Serializable]
    public abstract class RelationEdgePrototypeEntityBase : CommonEntityBase, ISerializable
    {
        #region Class Member Declarations
        private RelationEdgeCollection _relationEdge;
        private bool _alwaysFetchRelationEdge, _alreadyFetchedRelationEdge;
        private RelationPrototypeEntity _relationPrototype;
        private bool _alwaysFetchRelationPrototype, _alreadyFetchedRelationPrototype, _relationPrototypeReturnsNewIfNotFound;
        private static Dictionary<string, string> _customProperties;
        private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
        
        #region Custom Property Hashtables Setup
        /// <summary>
        /// Fills the lookup hashtables
        /// </summary>
        static RelationEdgePrototypeEntityBase()
        {
            // Runs once per type before first use, so the static dictionaries are filled before
            // any instance or static accessor reads them.
            SetupCustomPropertyHashtables();
        }

        /// <summary>
        /// Fills the custom properties hashtables
        /// </summary>
        private static void SetupCustomPropertyHashtables()
        {
            _customProperties = new Dictionary<string, string>();
            _fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> fieldHashtable = null;
            fieldHashtable = new Dictionary<string, string>();
            // Each field gets its own empty dictionary; keys must match the field names used by
            // the validator lookup, and adding a name twice would throw in the static constructor.
            _fieldsCustomProperties.Add("Id", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("RelationPrototypeId", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("ActiveType", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("PassiveType", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("DateField", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            _fieldsCustomProperties.Add("IsSystemEdge", fieldHashtable);
        }
        #endregion
        #endregion

        #region Class Constants
        /// <summary>
        /// The names of the members of this entity which hold related entities or related collections.
        /// </summary>
        public static class MemberNames
        {
            public static readonly string RelationPrototype = "RelationPrototype";
            public static readonly string RelationEdge = "RelationEdge";
        }
        #endregion	

        #region Constructors, initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="RelationEdgePrototypeEntityBase"/> class.
        /// </summary>
        public RelationEdgePrototypeEntityBase()
        {
            InitClassEmpty(null);
        }

        /// <summary> CTor
        /// Initializes a new instance of the <see cref="RelationEdgePrototypeEntityBase"/> class.
        /// </summary>
        /// <param name="id">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
        public RelationEdgePrototypeEntityBase(System.Guid id)
        {
            InitClassFetch(id, null, null);
        }

        /// <summary> CTor
        /// Initializes a new instance of the <see cref="RelationEdgePrototypeEntityBase"/> class.
        /// </summary>
        /// <param name="id">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        public RelationEdgePrototypeEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
        {
            InitClassFetch(id, null, prefetchPathToUse);
        }
            
        /// <summary> CTor
        /// Initializes a new instance of the <see cref="RelationEdgePrototypeEntityBase"/> class.
        /// </summary>
        /// <param name="id">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
        /// <param name="validator">The custom validator object for this RelationEdgePrototypeEntity</param>
        public RelationEdgePrototypeEntityBase(System.Guid id, IValidator validator)
        {
            InitClassFetch(id, validator, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RelationEdgePrototypeEntityBase"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected RelationEdgePrototypeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Field names read here must match the keys written in GetObjectData exactly, or
            // deserialization throws.
            this._relationEdge= (RelationEdgeCollection)info.GetValue("_relationEdge", typeof(RelationEdgeCollection));
            _alwaysFetchRelationEdge = info.GetBoolean("_alwaysFetchRelationEdge");
            _alreadyFetchedRelationEdge = info.GetBoolean("_alreadyFetchedRelationEdge");

            this._relationPrototype = (RelationPrototypeEntity)info.GetValue("_relationPrototype", typeof(RelationPrototypeEntity));
            // Only the prototype gets its save handler re-attached here; handlers are not
            // serialized, so after deserialization the link to OnEntityAfterSave would otherwise
            // be lost.
            if(this._relationPrototype!=null)
            {
                this._relationPrototype.AfterSave+=new EventHandler(OnEntityAfterSave);
            }
            _relationPrototypeReturnsNewIfNotFound = info.GetBoolean("_relationPrototypeReturnsNewIfNotFound");
            _alwaysFetchRelationPrototype = info.GetBoolean("_alwaysFetchRelationPrototype");
            _alreadyFetchedRelationPrototype = info.GetBoolean("_alreadyFetchedRelationPrototype");

			// Runs after all members are restored so the base can re-bind field and persistence
			// info, which are not carried in the stream.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>
		/// Performs the desync setup when a FK field has been set. For od-mapping based entities this means that the referenced entity is dereferenced, for real FK mapped entities this means that also the objects mapped to the field are set to null if there are any. Default behavior of LLBLGen Pro's generated code. Can be overriden to adjust behavior specific to some entity.
		/// </summary>
		/// <param name="fieldIndex">Index of the field for which the FK relation is handled.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((RelationEdgePrototypeFieldIndex)fieldIndex)
			{
				// When the FK value changes directly, the held prototype no longer matches it, so
				// it is dropped and marked unfetched; the field itself is not reset (resetFKFields
				// false) because it holds the new value.
				case RelationEdgePrototypeFieldIndex.RelationPrototypeId:
					// signalRelatedEntity true lets the old prototype remove this entity from its
					// own side.
					DesetupSyncRelationPrototype(true, false);
					_alreadyFetchedRelationPrototype = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>
		/// Gets the relations which are specific for this type, so not the hierarchy relations, but the relations defined specifically for 
		/// this type.
		/// </summary>
		/// <param name="fieldName">Name of the field for which the relations have to be collected.</param>
		/// <returns>RelationCollection with the relations</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return RelationEdgePrototypeEntity.GetRelationsForField(fieldName);
		}

		/// <summary>
		/// Static access to get all relations.
		/// </summary>
		/// <param name="fieldName">Name of the field for which the relations have to be collected.</param>
		/// <returns>RelationCollection with the relations</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "RelationPrototype":
					toReturn.Add(RelationEdgePrototypeEntityBase.Relations.RelationPrototypeEntityUsingRelationPrototypeId);
					break;
				case "RelationEdge":
					toReturn.Add(RelationEdgePrototypeEntityBase.Relations.RelationEdgeEntityUsingRelationEdgePrototypeId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// Obtains the inheritance info provider, which is used to control inheritance information for this type
		/// </summary>
		/// <returns>Implementation of IInheritanceInfoProvider</returns>
        protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
        { 
		    return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>
		/// Marks the related data as fetched when it was read from XML.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading, a non-empty collection or non-null prototype counts as loaded, so
			// the getters do not overwrite read data with a database fetch. An empty collection
			// still counts as unloaded and will be fetched.
			_alreadyFetchedRelationEdge = (_relationEdge.Count > 0);
			_alreadyFetchedRelationPrototype = (_relationPrototype != null);
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Populates the SerializationInfo instance with the data of this entity instance, so it can be serialized
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// An entity marked for deletion drops its related graph from the stream, so a deleted
			// record does not drag its children or parent along.
			info.AddValue("_relationEdge", (!this.MarkedForDeletion?_relationEdge:null));
			info.AddValue("_alwaysFetchRelationEdge", _alwaysFetchRelationEdge);
			info.AddValue("_alreadyFetchedRelationEdge", _alreadyFetchedRelationEdge);
			info.AddValue("_relationPrototype", (!this.MarkedForDeletion?_relationPrototype:null));
			info.AddValue("_relationPrototypeReturnsNewIfNotFound", _relationPrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRelationPrototype", _alwaysFetchRelationPrototype);
			info.AddValue("_alreadyFetchedRelationPrototype", _alreadyFetchedRelationPrototype);

            base.GetObjectData(info, context);
		}
		#endregion

		/// <summary>
		/// Sets the related entity property to the entity specified. 
		/// </summary>
		/// <param name="propertyName">The property to set the related entity of.</param>
		/// <param name="entity">The entity to set as the related entity of the property specified.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
        {
			switch(propertyName)
			{
				case "RelationPrototype":
					_alreadyFetchedRelationPrototype = true;
					this.RelationPrototype = (RelationPrototypeEntity)entity;
					break;
				case "RelationEdge":
					// Marked as fetched even when entity is null, so prefetch of an empty set
					// still suppresses a later lazy load.
					_alreadyFetchedRelationEdge = true;
					if(entity!=null)
					{
						this.RelationEdge.Add((RelationEdgeEntity)entity);
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Sets the related entity property to the entity specified. This method is used for creating self-referencing memberships, and will look at the IEntityRelation object to identify which property 
		/// to set based on the foreign key that represents the relationship
		/// </summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">The name of the field that represents the foreign key</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
        {
			switch(fieldName)
			{
				case "RelationPrototype":
					SetupSyncRelationPrototype(relatedEntity);
					break;
				case "RelationEdge":
					_relationEdge.Add((RelationEdgeEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Unsets (sets to null) a related entity property to the entity specified. This method is used for creating self-referencing memberships, and will look at the IEntityRelation object to identify which property 
		/// to unset based on the foreign key that represents the relationship
		/// </summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">The name of the field that represents the foreign key</param>
		/// <param name="signalRelatedEntityManyToOne">Determines whether to signal (or set to null) the related entity itself</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
        {
			switch(fieldName)
			{
				case "RelationPrototype":
					// Called from the prototype's side, so it is not signalled back (would
					// recurse), and the FK field is reset to match the now empty reference.
					DesetupSyncRelationPrototype(false, true);
					break;
				case "RelationEdge":
					base.PerformRelatedEntityRemoval(_relationEdge, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		#region Custom Entity property which only needs to be defined on the entityclass and which has to be deserialized.


		/// <summary>
		/// This method will return all related data with which the entity instance depends on, e.g. a OrderEntity->Customer.
		/// So these are entities which have to be saved in advance.
		/// </summary>
		/// <returns>List with dependent related entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}


		/// <summary>
		/// This method will return all related data which depend on the entity instance, e.g. CustomerEntity->Orders.
		/// So these are entities which have to be saved afterwards. Effectively this is everything which is not returned in the GetDependingRelatedEntities() method.
		/// </summary>
		/// <returns>List with dependent related entities</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// The prototype is listed as dependent (saved after this entity) rather than
			// depending, so a recursive save treats it as saved afterwards.
			List<IEntity> toReturn = new List<IEntity>();
			if(_relationPrototype!=null)
			{
				toReturn.Add(_relationPrototype);
			}
			return toReturn;
		}

		/// <summary>
		/// This method will return all collections referenced by this entity with this entity as the parent of the collection.
		/// </summary>
		/// <returns>Collection of IEntityCollection objects.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// The collection is always non-null after InitClassMembers or deserialization, so it
			// is added without a check.
			toReturn.Add(_relationEdge);

			return toReturn;
		}
		#endregion
		
		#region Class Property Declarations

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public  static RelationEdgePrototypeRelations Relations
		{
			// A new relations object is created on each access; the static property keeps no
			// shared instance.
			get	{ return new RelationEdgePrototypeRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary> Returns a prefetch path element which contains the definition of the object graph needed to load related data directly or through a path for the RelationEdge collection</summary>
		public static IPrefetchPathElement PrefetchPathRelationEdge
		{
			// Index [0] relies on GetRelationsForField returning exactly one relation for this
			// name; an unknown name would give an empty collection and throw.
			get	{ return new PrefetchPathElement(new RelationEdgeCollection(), RelationEdgePrototypeEntity.GetRelationsForField("RelationEdge")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgeEntity, 0, null, null, null, "RelationEdge", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary> Returns a prefetch path element which contains the definition of the object graph needed to load related data directly or through a path for the RelationPrototype entity</summary>
		public static IPrefetchPathElement PrefetchPathRelationPrototype
		{
			get	{ return new PrefetchPathElement(new RelationPrototypeCollection(), RelationEdgePrototypeEntity.GetRelationsForField("RelationPrototype")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationPrototypeEntity, 0, null, null, null, "RelationPrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets the name of the entity.</summary>
		[Browsable(false), XmlIgnore()]
		public override string LLBLGenProEntityName
		{
			get { return "RelationEdgePrototypeEntity";}
		}

		
		/// <summary>Returns the custom properties hashtable of this entity type. Used by the validator in every derived class in the hierarchy, which has its own set of Custom Properties</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return RelationEdgePrototypeEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get {	return _fieldsCustomProperties;	}
		}

		/// <summary>Returns the custom properties hashtable of this entity type's fields. Used by the validator in every derived class in the hierarchy, which has its own set of Custom Properties</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get {	return RelationEdgePrototypeEntity.FieldsCustomProperties;}
		}
		
		/// <summary> Gets / sets the value of the Id property<br/><br/></summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)RelationEdgePrototypeFieldIndex.Id, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.Id, value, true); }
		}

		/// <summary> Gets / sets the value of the RelationPrototypeId property<br/><br/></summary>
		public virtual System.Guid RelationPrototypeId
		{
			get { return (System.Guid)GetValue((int)RelationEdgePrototypeFieldIndex.RelationPrototypeId, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.RelationPrototypeId, value, true); }
		}
		
		/// <summary> Gets / sets the value of the ActiveType property<br/><br/></summary>
		public virtual System.Int32 ActiveType
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.ActiveType, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.ActiveType, value, true); }
		}
		
		/// <summary> Gets / sets the value of the PassiveType property<br/><br/></summary>
		public virtual System.Int32 PassiveType
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.PassiveType, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.PassiveType, value, true); }
		}
		
		/// <summary> Gets / sets the value of the DateField property<br/><br/></summary>
		public virtual System.Int32 DateField
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.DateField, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.DateField, value, true); }
		}
		
		/// <summary> Gets / sets the value of the IsSystemEdge property<br/><br/></summary>
		public virtual System.Int32 IsSystemEdge
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.IsSystemEdge, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.IsSystemEdge, value, true); }
		}
		/// <summary> Gets the RelationEdgeCollection object which was fetched through
		/// the related entity's foreign key field.<br/><br/> Retrieved RelationEdgeCollection is published through a singleton, so
		/// cyclic fetches are prevented (infinite loop). For example CustomerEntity knowns OrderCollection, which knows an CustomerEntity when
		/// the full prefetch save is in progress.</summary>
		public virtual RelationEdgeCollection RelationEdge
		{
			get { return GetMultiRelationEdge(false); }
		}

		/// <summary> Sets the collection parameters for the collection for 'RelationEdge'. These settings will be taken into account
		/// when the property RelationEdge is requested or GetMultiRelationEdge is called.</summary>
		public virtual void SetCollectionParametersRelationEdge(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_relationEdge.SortClauses=sortClauses;
			_relationEdge.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary> Gets a value indicating whether the 'RelationEdge' collection should always be refetched from the database when the collection is
		/// requested through the property RelationEdge or GetMultiRelationEdge.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRelationEdge
		{
			get { return _alwaysFetchRelationEdge; }
			set { _alwaysFetchRelationEdge = value; }
		}
		/// <summary> Gets a value indicating whether the RelationEdge collection is already fetched (is loaded).</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRelationEdge
		{
			get { return _alreadyFetchedRelationEdge;}
			set
			{
				// Switching from loaded to not loaded empties the collection so the next getter
				// access refills it rather than appending to stale rows.
				if(_alreadyFetchedRelationEdge && !value && (_relationEdge != null))
				{
					_relationEdge.Clear();
				}
				_alreadyFetchedRelationEdge = value;
			}
		}

		/// <summary> Gets a RelationPrototypeEntity object. </summary>
		/// <remarks>Will return null if RelationPrototypeReturnsNewIfNotFound property is false and the field RelationPrototypeId is NULL, or
		/// if RelationPrototypeReturnsNewIfNotFound is true it will return a new empty entity instance.</remarks>
		[Browsable(false)]
		public virtual RelationPrototypeEntity RelationPrototype
		{
			get { return GetSingleRelationPrototype(false); }
			set	
			{
				// During deserialization the other side is not yet fully rebuilt, so sync is set
				// up locally without calling back into the prototype.
				if(base.IsDeserializing)
				{
					SetupSyncRelationPrototype(value);
				}
				else
				{
					if(value==null)
					{
						if(_relationPrototype != null)
						{
							// The change is routed through the prototype, which calls back into
							// UnsetRelatedEntity here; the local reference is cleared by that
							// callback, not by this setter.
							_relationPrototype.UnsetRelatedEntity(this, "RelationEdgePrototype");
						}
					}
					else
					{
						// Assigning the instance already held does nothing, which avoids a
						// needless desync/resync round trip.
						if(_relationPrototype!=value)
						{
							// The prototype adds this entity on its side and calls back into
							// SetRelatedEntity, which sets _relationPrototype and the FK sync.
							value.SetRelatedEntity(this, "RelationEdgePrototype");
						}
					}
				}	
			}
		}
		
		/// <summary> Gets or sets a value indicating whether the 'RelationPrototype' property should always be refetched from the persistent storage when asked for.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRelationPrototype
		{
			get { return _alwaysFetchRelationPrototype; }
			set { _alwaysFetchRelationPrototype = value; }
		}

		/// <summary> Gets a value indicating whether the RelationPrototype instance was already fetched by fetching this entity in a prior action.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRelationPrototype
		{
			get { return _alreadyFetchedRelationPrototype;}
			set
			{
				// Clearing the flag also drops the cached prototype so the next read goes to the
				// database; setting it to true keeps the reference.
				if(_alreadyFetchedRelationPrototype && !value)
				{
					this.RelationPrototype = null;
				}
				_alreadyFetchedRelationPrototype = value;
			}
		}

		/// <summary> Gets a value indicating whether the RelationPrototype instance will be created by itself when no related entity is referenced. If false and the 
		/// referenced entity is not available, it will return null in RelationPrototype. When true, it will always return an (in memory) instance. If a reference is available,
		/// a new instance will be returned into RelationPrototype</summary>
		[Browsable(false)]
		public bool RelationPrototypeReturnsNewIfNotFound
		{
			get { return _relationPrototypeReturnsNewIfNotFound; }
			set { _relationPrototypeReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false), XmlIgnore()]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the EntityType enum value for this entity.</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RelationEdgePrototypeEntity;}
		}

		#endregion

		#region Custom Methods
		
		/// <summary>
		/// Checks if the original field value of the field specified by its index is NULL
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>
		/// Checks if the current field value of the field specified by its index is NULL
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the field's value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		#endregion

		#region IEntity members
	
		/// <summary> Gets a list of all the relations in which the entity identified by this class is a related entity in. </summary>
		/// <returns>Relations in which this entity has a role in.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new RelationEdgePrototypeRelations().GetAllRelations();
		}

		#endregion

		#region Fetch methods
		/// <summary>Fetches the entity with the PK specified in the argument id from the persistent storage. </summary>
		/// <param name="id">PK value for RelationEdgePrototype to fetch. </param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}
		
		/// <summary>Fetches the entity with the PK specified in the argument id from the persistent storage</summary>
		/// <param name="id">PK value for RelationEdgePrototype to fetch. </param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}
		
		/// <summary>Fetches the entity with the PK specified in the argument id from the persistent storage</summary>
		/// <param name="id">PK value for RelationEdgePrototype to fetch. </param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <param name="contextToUse">The context to use for fetching and subsequent further fetches when Lazy Loading is used.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, (ExcludeIncludeFieldsList)null);

		}

		/// <summary>Fetches the entity with the PK specified in the argument id from the persistent storage</summary>
		/// <param name="id">PK value for RelationEdgePrototype to fetch. </param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <param name="contextToUse">The context to use for fetching and subsequent further fetches when Lazy Loading is used.</param>
		/// <param name="excludedIncludedFields">The object holding the information about which fields are to be fetched from the db or which ones are to be skipped. If not specified, all fields are fetched.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		/// <summary> Refetches this entity from the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reloads only the entity's fields by its current Id, with no prefetch path or
			// context.
			return Fetch(this.Id, null, null, null);
		}

		#region Custom Entity Collection Associations
		/// <summary> Gets a collection of RelationEdgeEntity instances related to this entity using the relation RelationEdgeEntity.RelationEdgePrototypeId - RelationEdgePrototypeEntity.Id (m:1)</summary>
		/// <returns>Filled collection of RelationEdgeEntity instances if there are any available</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch)
		{
			return GetMultiRelationEdge(forceFetch, _relationEdge.EntityFactoryToUse, null);
		}

		/// <summary> Gets a collection of RelationEdgeEntity instances related to this entity using the relation RelationEdgeEntity.RelationEdgePrototypeId - RelationEdgePrototypeEntity.Id (m:1)</summary>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of RelationEdgeEntity instances if there are any available</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiRelationEdge(forceFetch, _relationEdge.EntityFactoryToUse, filter);
		}
		/// <summary> Gets a collection of RelationEdgeEntity instances related to this entity using the relation RelationEdgeEntity.RelationEdgePrototypeId - RelationEdgePrototypeEntity.Id (m:1)</summary>
		/// <param name="forceFetch">when true, it will discard any changes currently in the active context for the marked for deletion entities to be fetched and will always fetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use when creating the instances. Full graph is fetched into the default factory specified in the generated code. Use this factory parameter if you want your graph to be
		/// loaded using another factory</param>
		/// <returns>Filled collection of RelationEdgeEntity instances if there are any available</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiRelationEdge(forceFetch, entityFactoryToUse, null);
		}
		/// <summary> Gets a collection of RelationEdgeEntity instances related to this entity using the relation RelationEdgeEntity.RelationEdgePrototypeId - RelationEdgePrototypeEntity.Id (m:1)</summary>
		/// <param name="forceFetch">when true, it will discard any changes currently in the active context for the marked for deletion entities to be fetched and will always fetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use when creating the instances. Full graph is fetched into the default factory specified in the generated code. Use this factory parameter if you want your graph to be
		/// loaded using another factory</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of RelationEdgeEntity instances if there are any available</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Lazy-load gate: refetch only when not yet loaded, when forced, or when AlwaysFetch
			// is set, and never while serializing, deserializing or in design mode, because a
			// database hit there would run inside the formatter or the designer.
			if( ( !_alreadyFetchedRelationEdge || forceFetch || _alwaysFetchRelationEdge) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// When this entity is enlisted in a transaction, the child collection must be
				// enlisted too so its fetch runs on the same connection and sees uncommitted rows.
				if(base.ParticipatesInTransaction)
				{
					if(!_relationEdge.ParticipatesInTransaction)
					{
						base.Transaction.Add(_relationEdge);
					}
				}
				// When forceFetch is false the collection is not cleared before GetMulti, so
				// entities already held (including unsaved ones) are kept alongside the fetched
				// rows; a forced fetch clears first.
				_relationEdge.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_relationEdge.EntityFactoryToUse = entityFactoryToUse;
				}
				_relationEdge.GetMultiManyToOne(this, filter);
				// Reset right after the fetch so later GetMulti calls on the same collection clear
				// it by default again.
				_relationEdge.SuppressClearInGetMulti=false;
				_alreadyFetchedRelationEdge = true;
			}
			return _relationEdge;
		}

		/// <summary> Gets an instance of the RelationPrototypeEntity object related to this entity using the relation RelationEdgePrototypeEntity.RelationPrototypeId - RelationPrototypeEntity.Id (m:1)</summary>
		/// <returns>null, if no instances were available for this entity</returns>
		public RelationPrototypeEntity GetSingleRelationPrototype()
		{
			return GetSingleRelationPrototype(false);
		}
		

		/// <summary> Gets an instance of the RelationPrototypeEntity object related to this entity using the relation RelationEdgePrototypeEntity.RelationPrototypeId - RelationPrototypeEntity.Id (m:1).</summary>
		/// <returns>Null if related entity wasn't found</returns>
		public virtual RelationPrototypeEntity GetSingleRelationPrototype(bool forceFetch)
		{
			RelationPrototypeEntity toReturn = null;
			// Same gate as the collection getter; when it is skipped the cached _relationPrototype
			// is returned as is, which may be null.
			if( ( !_alreadyFetchedRelationPrototype || forceFetch || _alwaysFetchRelationPrototype) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
 			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(RelationEdgePrototypeEntity.Relations.RelationPrototypeEntityUsingRelationPrototypeId);
				// The new instance doubles as the "returns new if not found" value, so it is
				// created before the fetch is known to succeed.
				toReturn = new RelationPrototypeEntity();
				if(base.ParticipatesInTransaction)
				{
					// Enlisted before fetching so the lookup uses this entity's transaction; it is
					// removed again below if the fetch fails.
					base.Transaction.Add(toReturn);
				}
				bool fetchResult=false;
				if(performLazyLoading)
				{
					fetchResult = toReturn.FetchUsingPK(RelationPrototypeId);
				}
				if(fetchResult)
				{
					// With an active context, the fetched instance is swapped for the one the
					// context already tracks for the same PK, so one row maps to one object within
					// the context.
					if(base.ActiveContext!=null)
					{
						toReturn = (RelationPrototypeEntity)base.ActiveContext.Get(toReturn);
					}
					RelationPrototype = toReturn;
				}
				else
				{
					if(RelationPrototypeReturnsNewIfNotFound)
					{
						// Without lazy loading, an already set prototype is kept and only a
						// missing one is replaced by the empty instance.
						if(performLazyLoading || (!performLazyLoading && _relationPrototype==null))
						{
							RelationPrototype = toReturn;
						}
					}
					else
					{
						// Clearing through the property also unhooks the previous prototype's sync
						// via UnsetRelatedEntity.
						RelationPrototype = null;
					}
				}
				// Recorded as fetched only on a real hit, so a miss or a placeholder instance
				// triggers another lookup on the next get.
				_alreadyFetchedRelationPrototype = fetchResult;
				// The placeholder was never loaded from the database, so it must not stay enlisted
				// and be saved with the transaction.
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(toReturn);
				}
			}
			return _relationPrototype;			
		}

		#endregion
		#endregion


		#region Transaction methods

		/// <summary>Inserts this instance into the persistent storage</summary>
		protected override bool InsertEntity()
		{
			RelationEdgePrototypeDAO dao = (RelationEdgePrototypeDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>Sets the ActiveContext on the related collection and the related entity referenced by this entity.</summary>
		protected override void AddInternalsToContext()
		{
			// The child collection always joins the context; the prototype only when one is held.
			this._relationEdge.ActiveContext = base.ActiveContext;
			if(this._relationPrototype != null)
			{
				this._relationPrototype.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Updates this instance's data to the persistent storage</summary>
		protected override bool UpdateEntity()
		{
			RelationEdgePrototypeDAO dao = (RelationEdgePrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates this instance's data to the persistent storage, using the update restriction passed in.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RelationEdgePrototypeDAO dao = (RelationEdgePrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		#endregion

		#region Init methods
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Method which creates a new IEntityFields implementing object for this entity type.</summary>
		/// <returns>Implementation of IEntityFields.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RelationEdgePrototypeEntity);
		}

		/// <summary>Creates a new Transaction object.</summary>
		/// <param name="levelOfIsolation">The requested isolation level.</param>
		/// <param name="name">The requested name for the transaction.</param>
		/// <returns>A new instance of Transaction</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		/// <summary>Creates the type default value provider for this entity instance. Is used to set the default values of the entity's fields if necessary.
		/// </summary>
		/// <returns>Instance of the type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>
		/// Returns a Dictionary with the names (keys) and objects (values) related to this instance. Typically, related entities are obtained using a relation, like Entity1.Entity2. When used like this,
		/// the name would be 'Entity2'. The name/value pairs are added to the Dictionary.
		/// </summary>
		/// <returns>Dictionary with name like property name (no property syntax allowed) and value the related object</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("RelationPrototype", _relationPrototype);
			toReturn.Add("RelationEdge", _relationEdge);
			return toReturn;
		}

		/// <summary>Initializes the class for loading the entity with the PK specified.</summary>
		/// <param name="validator">The validator object for this RelationEdgePrototypeEntity</param>
		/// <param name="id">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Members are created before Fields here but after Fields in InitClassEmpty; both run
			// before any fetch or sync logic touches them.
			InitClassMembers();
			this.Fields = CreateFields();
			// IsNew ends up true when no row matched the id, so a later save inserts instead of
			// updating.
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			this.IsNew =  !wasSuccesful;
			OnInitialized();
		}


		/// <summary>Initializes the member collections and related members of this entity.</summary>
		private void InitClassMembers()
		{
			_relationEdge = new RelationEdgeCollection(new RelationEdgeEntityFactory());
			_relationEdge.SetContainingEntityInfo(this, "RelationEdgePrototype");
			_alwaysFetchRelationEdge = false;
			_alreadyFetchedRelationEdge = false;
			_relationPrototype = null;
			// Defaults to true, so by default RelationPrototype returns an empty in-memory
			// instance rather than null when nothing is found.
			_relationPrototypeReturnsNewIfNotFound = true;
			_alwaysFetchRelationPrototype = false;
			_alreadyFetchedRelationPrototype = false;


			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		#endregion

		#region Entity Relation Handling Methods
		#region DesetupSyncRelationPrototype
		/// <summary> Removes the sync logic for member _relationPrototype</summary>
		private void DesetupSyncRelationPrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _relationPrototype, new PropertyChangedEventHandler( OnRelationPrototypePropertyChanged ), "RelationPrototype", RelationEdgePrototypeEntity.Relations.RelationPrototypeEntityUsingRelationPrototypeId, true, signalRelatedEntity, "RelationEdgePrototype", resetFKFields, new int[] { (int)RelationEdgePrototypeFieldIndex.RelationPrototypeId } );		
			_relationPrototype = null;
		}

		/// <summary> setups the sync logic for member _relationPrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRelationPrototype(IEntity relatedEntity)
		{
			// Re-setting the same instance is skipped so event handlers are not subscribed twice.
			if(_relationPrototype!=relatedEntity)
			{
				// The old prototype is detached first, with its FK field reset, before the new one
				// is wired, so the handler is never attached to two instances at once.
				DesetupSyncRelationPrototype(true, true);
				_relationPrototype = (RelationPrototypeEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _relationPrototype, new PropertyChangedEventHandler( OnRelationPrototypePropertyChanged ), "RelationPrototype", RelationEdgePrototypeEntity.Relations.RelationPrototypeEntityUsingRelationPrototypeId, true, ref _alreadyFetchedRelationPrototype, new string[] {  } );
			}
		}
		/// <summary>Handles property changed events of related entity.</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event args</param>
		private void OnRelationPrototypePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
		#endregion

		#endregion
		
		
		/// <summary>Fetches the entity from the persistent storage. Database version.</summary>
		/// <param name="id">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as the context for the resultset entity as well as for entity graphs fetched through prefetch paths</param>
		/// <param name="excludedIncludedFields">The object holding the information about which fields are to be fetched from the db or which ones are to be skipped. If not specified, all fields are fetched.</param> 
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			bool wasSuccesful = false;
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The PK is written with a forced write so it is set as the current value without
				// change tracking, since the DAO reads the key from the fields.
				this.Fields[(int)RelationEdgePrototypeFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the DAO left the fields in the Fetched state; no matching row
				// leaves them otherwise and returns false without throwing.
				wasSuccesful = (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
			return wasSuccesful;
		}
		
		#region Create DAO and entity factory instances
		/// <summary>Creates a DAO instance so code can fetch entity data.</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRelationEdgePrototypeDAO();
		}

		/// <summary>Creates a new IEntityFactory instance and returns that instance</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RelationEdgePrototypeEntityFactory();
		}
		#endregion

	}
}
