using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses
{
    /// <summary>
    /// Entity class which represents the entity 'Item'.<br/><br/>
    /// </summary>
    [global::System.SerializableAttribute()]
    public class ItemEntity : CommonEntityBase, global::System.Runtime.Serialization.ISerializable
    {
        private ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity> _childs;
        private DictionaryEntity _dictionary;
        private ItemEntity _father;
        private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
        private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;
        static ItemEntity()
        {
            // Runs once per type, so the custom property tables are shared by all instances.
            SetupCustomPropertyHashtables();
        }
        /// <summary>
        /// CTor
        /// </summary>
        public ItemEntity() : 
                base("ItemEntity")
        {
            // The parameterless constructors create a fresh field set and mark the entity as new.
            InitClassEmpty(null, CreateFields());
        }
        /// <summary>
        /// CTor
        /// </summary>
        /// <remarks>For framework usage.</remarks>
        public ItemEntity(IEntityFields2 fields) : 
                base("ItemEntity")
        {
            InitClassEmpty(null, fields);
        }
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="validator">The custom validator object for this ItemEntity</param>
        public ItemEntity(IValidator validator) : 
                base("ItemEntity")
        {
            InitClassEmpty(validator, CreateFields());
        }
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="iD">PK value for Item which data should be fetched into this Item object</param>
        public ItemEntity(System.Guid iD) : 
                base("ItemEntity")
        {
            InitClassEmpty(null, CreateFields());
            // The ID is assigned after initialization, because InitClassEmpty replaces the fields;
            // the entity still counts as new until it is fetched.
            this.ID = iD;
        }
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="iD">PK value for Item which data should be fetched into this Item object</param>
        /// <param name="validator">The custom validator object for this ItemEntity</param>
        public ItemEntity(System.Guid iD, IValidator validator) : 
                base("ItemEntity")
        {
            InitClassEmpty(validator, CreateFields());
            this.ID = iD;
        }
        /// <summary> CTor</summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected ItemEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Fast serialization optimization skips these members here, and the matching branch in
            // GetObjectData skips writing them, so the two checks must stay in step or
            // deserialization reads names that were never written.
            if(SerializationHelper.Optimization != SerializationOptimization.Fast)
            {
                this._childs = (ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>)info.GetValue("_childs", typeof(ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>));
                this._dictionary = (DictionaryEntity)info.GetValue("_dictionary", typeof(DictionaryEntity));
                if(this._dictionary!=null)
                {
                    // A deserialized related entity has no subscription to its save event yet;
                    // hooking AfterSave again lets this entity react after the dictionary is
                    // saved.
                    this._dictionary.AfterSave+=new global::System.EventHandler(OnEntityAfterSave);
                }
                this._father = (ItemEntity)info.GetValue("_father", typeof(ItemEntity));
                if(this._father!=null)
                {
                    // The same rewiring as for the dictionary: a deserialized father must raise
                    // AfterSave into this entity again.
                    this._father.AfterSave+=new global::System.EventHandler(OnEntityAfterSave);
                }

                // Runs after all related members are restored, so the field info fixup sees the
                // complete object graph.
                base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance());
            }
        }
        /// <summary> Performs the desync setup when a FK field has been changed.</summary>
        /// <param name="fieldIndex">The fieldindex.</param>
        protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
        {
            // Changing a foreign key field by hand breaks the link to the object it pointed at, so
            // the matching related reference is detached; true signals the related side, false
            // keeps the field value just set.
            switch((ItemFieldIndex)fieldIndex)
            {
                case ItemFieldIndex.FatherID:
                    // The related father is told to drop this entity from its Childs, but FatherID
                    // keeps its new value.
                    DesetupSyncFather(true, false);
                    break;
                case ItemFieldIndex.DictionaryID:
                    DesetupSyncDictionary(true, false);
                    break;
                default:
                    base.PerformDesyncSetupFKFieldChange(fieldIndex);
                    break;
            }
        }
        /// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
        /// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
        protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
        {
            return InheritanceInfoProviderSingleton.GetInstance();
        }
        /// <summary>Sets a related entity property in this entity</summary>
        /// <param name="propertyName">Name of the property to set. For members of related directions, if the direction is many-to-one, it should contain the singular form. </param>
        /// <param name="entity">Entity to set as a related entity.</param>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
        {
            switch(propertyName)
            {
                case "Dictionary":
                    this.Dictionary = (DictionaryEntity)entity;
                    break;
                case "Father":
                    this.Father = (ItemEntity)entity;
                    break;
                case "Childs":
                    // For the collection, the entity is added rather than assigned; adding
                    // triggers the containing-entity sync set in Childs.
                    this.Childs.Add((ItemEntity)entity);
                    break;
            }
        }
        /// <summary>Returns a SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection instance with all relations the fieldname specified is involved in.</summary>
        /// <param name="fieldName">Name of the field to return the relations for.</param>
        /// <returns>SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection instance.</returns>
        public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
        {
            return ItemEntity.GetRelationsForField(fieldName);
        }
        /// <summary>Returns a SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection instance with all relations the fieldname specified is involved in.</summary>
        /// <param name="fieldName">Name of the field to return the relations for.</param>
        /// <returns>SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection instance.</returns>
        public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
        {
            SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
            switch(fieldName)
            {
                case "Dictionary":
                    toReturn.Add(Relations.DictionaryEntityUsingDictionaryID);
                    break;
                case "Father":
                    toReturn.Add(Relations.ItemEntityUsingIDFatherID);
                    break;
                case "Childs":
                    toReturn.Add(Relations.ItemEntityUsingFatherID);
                    break;
                default:
                    break;
            }
            return toReturn;
        }
        /// <summary>Determines which relations have only one-way setup, which is needed for the DataAccessAdapter or Linq provider to work.</summary>
        /// <param name="propertyName">Name of property which to get the relation info for. </param>
        /// <returns>True if the relation for the field which maps onto the property passed is one-way, when both sides are defined or false when the relation isn't one-way, or when the relation or the passed in property aren't found.</returns>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override bool CheckOneWayRelations(string propertyName)
        {
            // No relation of this entity is one-way, so the count stays zero and the answer always
            // comes from the base class.
            int numberOfOneWayRelations = 0;
            switch(propertyName)
            {
                default:
                    break;
            }
            if(numberOfOneWayRelations > 0)
            {
                return true;
            }
            else
            {
                return base.CheckOneWayRelations(propertyName);
            }
        }
        /// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
        /// <param name="relatedEntity">Entity to set as a related entity</param>
        /// <param name="fieldName">Name of the related entity property to set (or add to, in case of a collection)</param>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
        {
            switch(fieldName)
            {
                case "Dictionary":
                    SetupSyncDictionary(relatedEntity);
                    break;
                case "Father":
                    SetupSyncFather(relatedEntity);
                    break;
                case "Childs":
                    this.Childs.Add((ItemEntity)relatedEntity);
                    break;
                default:
                    break;
            }
        }
        /// <summary>Unsets the related entity property with the name and reference specified, including any synchronization</summary>
        /// <param name="relatedEntity">Entity acting as the related entity to unset</param>
        /// <param name="fieldName">Name of the related entity field to unset</param>
        /// <param name="signalRelatedEntityManyToOne">If the related entity should be signaled using a many to one</param>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
        {
            switch(fieldName)
            {
                case "Dictionary":
                    DesetupSyncDictionary(false, true);
                    break;
                case "Father":
                    DesetupSyncFather(false, true);
                    break;
                case "Childs":
                    // Removal from Childs goes through the base helper, which can signal the
                    // removed child to clear its own Father link when signalRelatedEntityManyToOne
                    // is true.
                    PerformRelatedEntityRemoval(this.Childs, relatedEntity, signalRelatedEntityManyToOne);
                    break;
                default:
                    break;
            }
        }
        /// <summary>Gets a list of all entities which depend on this entity, through all depending relations.</summary>
        /// <returns>List with entities that have to be saved after this entity.</returns>
        public override System.Collections.Generic.List<IEntity2> GetDependingRelatedEntities()
        {
            // No entity depends on this one for saving; children reach the save through the
            // collections returned by GetMemberEntityCollections.
            System.Collections.Generic.List<IEntity2> toReturn = new System.Collections.Generic.List<IEntity2>();
            return toReturn;
        }
        /// <summary>Gets a list of all entities which are depended upon by this entity, through all depended upon relations.</summary>
        /// <returns>List with entities that have to be saved prior to this entity.</returns>
        public override System.Collections.Generic.List<IEntity2> GetDependentRelatedEntities()
        {
            System.Collections.Generic.List<IEntity2> toReturn = new System.Collections.Generic.List<IEntity2>();
            // The dictionary and father must be saved before this entity, because their IDs fill
            // DictionaryID and FatherID.
            if(_dictionary!=null)
            {
                toReturn.Add(_dictionary);
            }
            if(_father!=null)
            {
                toReturn.Add(_father);
            }

            return toReturn;
        }
        /// <summary>Gets the datacontainers of all entities which are related to this entity as a list</summary>
        /// <returns>List of data containers for entities which are related to this instance.</returns>
        public override System.Collections.Generic.List<IEntityCollection2> GetMemberEntityCollections()
        {
            System.Collections.Generic.List<IEntityCollection2> toReturn = new System.Collections.Generic.List<IEntityCollection2>();
            toReturn.Add(Childs);
            return toReturn;
        }

        /// <summary>Gets the object data for serialization</summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            if(SerializationHelper.Optimization != SerializationOptimization.Fast)
            {
                // An empty or absent child collection is written as null, and so is every member
                // of an entity marked for deletion, so a deleted entity never carries its related
                // graph through serialization.
                info.AddValue("_childs", ((_childs!=null) && (_childs.Count>0) && !this.MarkedForDeletion)?_childs:null);
                // The many-to-one references are dropped only when the entity is marked for
                // deletion; otherwise they serialize with it.
                info.AddValue("_dictionary", (!this.MarkedForDeletion?_dictionary:null));
                info.AddValue("_father", (!this.MarkedForDeletion?_father:null));
            }
            // The base data is written after the related members in every optimization mode.
            base.GetObjectData(info, context);
        }


        /// <summary>Determines whether the entity field identified by the value stored in the parameter fieldIndex is null</summary>
        /// <param name="fieldIndex">Index of the field to check. Must be one value of the ItemFields enum, other values will result in a runtime error.</param>
        /// <returns>true if the field is null, false otherwise</returns>
        public bool TestOriginalFieldValueForNull(ItemFieldIndex fieldIndex)
        {
            // Reads the stored field's null flag, which reflects the value as fetched, unlike
            // TestCurrentFieldValueForNull.
            return (base.Fields[(int)fieldIndex].IsNull);
        }
        
        /// <summary>Determines whether the entity field identified by the value stored in the parameter fieldIndex has its new value evaluate to null</summary>
        /// <param name="fieldIndex">Index of the field to check. Must be one value of the ItemFields enum, other values will result in a runtime error.</param>
        /// <returns>true if the field's value is null, false otherwise</returns>
        public bool TestCurrentFieldValueForNull(ItemFieldIndex fieldIndex)
        {
            return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
        }

        /// <summary>Gets all relations of this entity.</summary>
        /// <returns>List of all relations of this entity</returns>
        public override System.Collections.Generic.List<IEntityRelation> GetAllRelations()
        {
            return new ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses.ItemRelations().GetAllRelations();
        }

        /// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entities of type 'ItemEntity' to this entity.</summary>
        /// <returns>Ready to use IRelationPredicateBucket instance</returns>
        public virtual IRelationPredicateBucket GetRelationInfoChilds()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            // Selects items whose FatherID equals this ID, i.e. the direct children only, not
            // deeper descendants.
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.ItemFields.FatherID, null, ComparisonOperator.Equal, this.ID));
            return bucket;
        }

        /// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'DictionaryEntity' to this entity.</summary>
        /// <returns>Ready to use IRelationPredicateBucket instance</returns>
        public virtual IRelationPredicateBucket GetRelationInfoDictionary()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.DictionaryFields.ID, null, ComparisonOperator.Equal, this.DictionaryID));
            return bucket;
        }

        /// <summary>Creates a new IRelationPredicateBucket object which contains the predicate expression and relation collection to fetch the related entity of type 'ItemEntity' to this entity.</summary>
        /// <returns>Ready to use IRelationPredicateBucket instance</returns>
        public virtual IRelationPredicateBucket GetRelationInfoFather()
        {
            IRelationPredicateBucket bucket = new RelationPredicateBucket();
            // When FatherID is null this compares against null, so a root item's bucket finds no
            // father.
            bucket.PredicateExpression.Add(new FieldCompareValuePredicate(ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.ItemFields.ID, null, ComparisonOperator.Equal, this.FatherID));
            return bucket;
        }

        /// <summary>Gets the fields of this entity instance</summary>
        /// <returns>IEntityFields2 instance</returns>
        protected virtual IEntityFields2 CreateFields()
        {
            return EntityFieldsFactory.CreateEntityFieldsObject(Savant.Collections.Dictionaries.Database.EntityType.ItemEntity);
        }

        /// <summary> Creates a new ITypeDefaultValue instance which can be used by the DAO to initialize fields new to this instance.</summary>
        /// <returns>A new instance of ITypeDefaultValue.</returns>
        protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
        {
            return new ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.TypeDefaultValue();
        }
        /// <summary>Creates a new Factory instance of the LLBLGen Pro runtime factory for this entity instance</summary>
        /// <returns>Entity Factory instance</returns>
        protected override IEntityFactory2 CreateEntityFactory()
        {
            return EntityFactoryCache2.GetEntityFactory(typeof(ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses.ItemEntityFactory));
        }

        /// <summary>Adds the member EntityCollections of this instance to the collections queue specified.</summary>
        /// <param name="collectionsQueue">queue to enqueue member EntityCollections to</param>
        protected override void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
        {
            base.AddToMemberEntityCollectionsQueue(collectionsQueue);
            // The order of enqueueing must match the order of dequeueing in
            // GetFromMemberEntityCollectionsQueue and of the flags read in
            // CreateMemberEntityCollectionsQueue, with base members first.
            collectionsQueue.Enqueue(this._childs);
        }

        /// <summary>Gets the member EntityCollections of this instance from the collections queue specified.</summary>
        /// <param name="collectionsQueue">queue to dequeue member EntityCollections from</param>
        protected override void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
        {
            base.GetFromMemberEntityCollectionsQueue(collectionsQueue);
            // The queued element may be null, in which case Childs will create a fresh collection
            // on next access.
            this._childs = (ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>)collectionsQueue.Dequeue();
        }
        
        /// <summary>Determines whether this entity has datacontainers for member entities with populated data</summary>
        /// <returns>true if one or more member entity collections has been populated, otherwise false</returns>
        protected override bool HasPopulatedMemberEntityCollections()
        {
            // Only checks that the collection object exists, not that it has items; reading Childs
            // once makes this return true.
            if(this._childs!=null)
            {
                return true;
            }
            return base.HasPopulatedMemberEntityCollections();
        }

        /// <summary>Creates new member EntityCollections required for this instance and enqueues them into the queue specified</summary>
        /// <param name="collectionsQueue">queue to enqueue new member EntityCollections in</param>
        /// <param name="requiredQueue">Queue with booleans indicating which member EntityCollections of this instance are required to create.</param>
        protected override void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
        {
            base.CreateMemberEntityCollectionsQueue(collectionsQueue, requiredQueue);
            // One boolean is consumed from requiredQueue per member collection; a true flag
            // creates an empty Childs collection, false enqueues null to keep positions aligned.
            collectionsQueue.Enqueue((requiredQueue.Dequeue() ? new ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses.ItemEntityFactory))) : null));
        }
        /// <summary> Gets all related data objects, which are related to this entity through 1:1 relations, or m:1 relations where the entity related is the 'one'-side ('FK' side). This means that firstly the called entity is fetched, then the FK's of the resulted entity are used to fetch the data for the related objects.</summary>
        /// <returns>Dictionary with per relation the related entity, referencable by the fieldname this entity has which maps to the relation.</returns>
        public override Dictionary<string, object> GetRelatedData()
        {
            Dictionary<string, object> toReturn = new Dictionary<string, object>();
            toReturn.Add("Dictionary", this._dictionary);
            toReturn.Add("Father", this._father);
            toReturn.Add("Childs", this._childs);
            return toReturn;
        }

        /// <summary>Adds the internals to the active context.</summary>
        protected override void AddInternalsToContext()
        {
            if(this._childs!=null)
            {
                this._childs.ActiveContext = base.ActiveContext;
            }
            if(this._dictionary!=null)
            {
                this._dictionary.ActiveContext = base.ActiveContext;
            }
            if(this._father!=null)
            {
                this._father.ActiveContext = base.ActiveContext;
            }
        }

        
        /// <summary>Initializes the class members</summary>
        protected virtual void InitClassMembers()
        {
            this._childs = null;
            this._dictionary = null;
            this._father = null;
            PerformDependencyInjection();
            OnInitClassMembersComplete();
        }

        /// <summary>Initializes the Hashtables used for the custom property hashtables of this instance and all other instances ofthis type.</summary>
        private static void SetupCustomPropertyHashtables()
        {
            _customProperties = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>>();
            global::System.Collections.Generic.Dictionary<string, string> fieldHashtable;
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            // Every field gets its own empty dictionary so lookups by field name never miss; the
            // names must match the field names used by the fields factory.
            _fieldsCustomProperties.Add("ID", fieldHashtable);
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("FatherID", fieldHashtable);
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("DictionaryID", fieldHashtable);
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("Key", fieldHashtable);
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("Value", fieldHashtable);
            fieldHashtable = new global::System.Collections.Generic.Dictionary<string, string>();
            _fieldsCustomProperties.Add("Flywight", fieldHashtable);

        }

        /// <summary>Removes the sync logic for member _dictionary</summary>
        private void DesetupSyncDictionary(bool signalRelatedEntity, bool resetFKFields)
        {
            // "Items" is the name of the collection on the dictionary side that holds this entity;
            // it must match the member name DictionaryEntity uses, or the reverse side is never
            // updated.
            base.PerformDesetupSyncRelatedEntity( _dictionary, new PropertyChangedEventHandler( OnDictionaryPropertyChanged ), "Dictionary", Relations.DictionaryEntityUsingDictionaryID, true, signalRelatedEntity, "Items", resetFKFields, new int[] { (int)ItemFieldIndex.DictionaryID } );
            // Cleared after the base call, because the base needs the old reference to unhook the
            // handler and signal the related side.
            _dictionary = null;
        }
        
        /// <summary>setups the sync logic for member _dictionary</summary>
        /// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
        private void SetupSyncDictionary(IEntity2 relatedEntity)
        {
            // Setting the same instance again is a no-op, which avoids detaching and reattaching
            // handlers and resetting DictionaryID for nothing.
            if(_dictionary!=relatedEntity)
            {
                // Detaches from any previous dictionary first, signalling it and resetting the
                // foreign key field, before the new one is wired in.
                DesetupSyncDictionary(true, true);
                _dictionary = (DictionaryEntity)relatedEntity;
                base.PerformSetupSyncRelatedEntity( _dictionary, new PropertyChangedEventHandler( OnDictionaryPropertyChanged ), "Dictionary", Relations.DictionaryEntityUsingDictionaryID, true, new string[] {  } );
            }
        }
        
        /// <summary>Event handler for handling a change in a contained relatedEntity</summary>
        private void OnDictionaryPropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            switch(e.PropertyName)
            {
                default:
                    break;
            }
        }

        /// <summary>Removes the sync logic for member _father</summary>
        private void DesetupSyncFather(bool signalRelatedEntity, bool resetFKFields)
        {
            // "Childs" is the collection on the father that holds this entity, so the father's
            // list stays in step when the link is removed; only FatherID is reset when
            // resetFKFields is true.
            base.PerformDesetupSyncRelatedEntity( _father, new PropertyChangedEventHandler( OnFatherPropertyChanged ), "Father", Relations.ItemEntityUsingIDFatherID, true, signalRelatedEntity, "Childs", resetFKFields, new int[] { (int)ItemFieldIndex.FatherID } );
            _father = null;
        }
        
        /// <summary>setups the sync logic for member _father</summary>
        /// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
        private void SetupSyncFather(IEntity2 relatedEntity)
        {
            // Reference comparison: assigning the current father again does nothing.
            if(_father!=relatedEntity)
            {
                // The old father loses this child and FatherID is reset before the new father is
                // attached and its ID synced in.
                DesetupSyncFather(true, true);
                _father = (ItemEntity)relatedEntity;
                base.PerformSetupSyncRelatedEntity( _father, new PropertyChangedEventHandler( OnFatherPropertyChanged ), "Father", Relations.ItemEntityUsingIDFatherID, true, new string[] {  } );
            }
        }
        
        /// <summary>Event handler for handling a change in a contained relatedEntity</summary>
        private void OnFatherPropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            switch(e.PropertyName)
            {
                default:
                    break;
            }
        }
        /// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
        /// <param name="validator">Validator object for this entity</param>
        /// <param name="fields">Fields of this entity</param>
        protected virtual void InitClassEmpty(IValidator validator, IEntityFields2 fields)
        {
            OnInitializing();
            base.Fields = fields;
            // IsNew is set before InitClassMembers so dependency injection and the initialization
            // hooks see a new entity.
            base.IsNew = true;
            base.Validator = validator;
            
            InitClassMembers();

            OnInitialized();
        }

        /// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
        public static ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses.ItemRelations Relations
        {
            // A new relations object is built on every access; callers should not rely on getting
            // the same instance twice.
            get	{ return new ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses.ItemRelations(); }
        }
        
        /// <summary>The custom properties for this entity type.</summary>
        public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
        {
            get { return _customProperties;}
        }

        /// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entities of type 'ItemEntity' for this entity.</summary>
        public static IPrefetchPathElement2 PrefetchPathChilds
        {
            get
            {
                // The relation is taken from GetRelationsForField, so the string "Childs" there
                // must keep its matching case or indexing [0] on an empty collection fails.
                return new PrefetchPathElement2(new EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ItemEntityFactory))),
                        (IEntityRelation)GetRelationsForField("Childs")[0], (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity, (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity, 0, null, null, null, null, "Childs", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
            }
        }
        /// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'DictionaryEntity' for this entity.</summary>
        public static IPrefetchPathElement2 PrefetchPathDictionary
        {
            get
            {
                return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(DictionaryEntityFactory))),
                        (IEntityRelation)GetRelationsForField("Dictionary")[0], (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity, (int)Savant.Collections.Dictionaries.Database.EntityType.DictionaryEntity, 0, null, null, null, null, "Dictionary", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
            }
        }
        /// <summary>Creates a new PrefetchPathElement2 object which contains all the information to prefetch the related entity of type 'ItemEntity' for this entity.</summary>
        public static IPrefetchPathElement2 PrefetchPathFather
        {
            get
            {
                return new PrefetchPathElement2(new EntityCollection(EntityFactoryCache2.GetEntityFactory(typeof(ItemEntityFactory))),
                        (IEntityRelation)GetRelationsForField("Father")[0], (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity, (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity, 0, null, null, null, null, "Father", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
            }
        }

        /// <summary>The custom properties for this entity instance.</summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
        {
            get { return ItemEntity.CustomProperties;}
        }
        /// <summary>Dictionary of the custom properties for the fields of this entity. One bucket per field.</summary>
        public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
        {
            get { return _fieldsCustomProperties;}
        }

        /// <summary>Dictionary of the custom properties for the fields of this entity. One bucket per field.</summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
        {
            get	{ return ItemEntity.FieldsCustomProperties;}
        }


        /// <summary>Represents the field mapped onto PK field 'ID' in database.</summary>
        public virtual System.Guid ID
        {
            // The PK and the other non-nullable properties read with true, FatherID with false,
            // which is why FatherID stays nullable and marks a root item when null.
            get { return (System.Guid)base.GetValue((int)ItemFieldIndex.ID, true); }
            set	{ base.SetValue((int)ItemFieldIndex.ID, value);}
        }
        /// <summary>Represents the field mapped onto field 'FatherID' in database.</summary>
        public virtual Nullable<System.Guid> FatherID
        {
            get { return (Nullable<System.Guid>)base.GetValue((int)ItemFieldIndex.FatherID, false); }
            set	{ base.SetValue((int)ItemFieldIndex.FatherID, value);}
        }
        /// <summary>Represents the field mapped onto field 'DictionaryID' in database.</summary>
        public virtual System.Guid DictionaryID
        {
            get { return (System.Guid)base.GetValue((int)ItemFieldIndex.DictionaryID, true); }
            set	{ base.SetValue((int)ItemFieldIndex.DictionaryID, value);}
        }
        /// <summary>Represents the field mapped onto field 'Key' in database.</summary>
        public virtual System.String Key
        {
            get { return (System.String)base.GetValue((int)ItemFieldIndex.Key, true); }
            set	{ base.SetValue((int)ItemFieldIndex.Key, value);}
        }
        /// <summary>Represents the field mapped onto field 'Value' in database.</summary>
        public virtual System.String Value
        {
            get { return (System.String)base.GetValue((int)ItemFieldIndex.Value, true); }
            set	{ base.SetValue((int)ItemFieldIndex.Value, value);}
        }
        /// <summary>Represents the field mapped onto field 'Flywight' in database.</summary>
        public virtual System.String Flywight
        {
            get { return (System.String)base.GetValue((int)ItemFieldIndex.Flywight, true); }
            set	{ base.SetValue((int)ItemFieldIndex.Flywight, value);}
        }
        /// <summary>Gets the EntityCollection with the related entities of type 'ItemEntity' which are related to this entity via a relation of type '1:n'.</summary>
        [TypeContainedAttribute(typeof(ItemEntity))]
        public virtual ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity> Childs
        {
            get
            {
                // Created lazily, so reading Childs on an entity never fetched with children
                // yields an empty collection, never null.
                if(_childs==null)
                {
                    _childs = new ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity>(EntityFactoryCache2.GetEntityFactory(typeof(ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses.ItemEntityFactory)));
                    // Marks this entity as owner of the collection under the name "Father", so
                    // items added to Childs get their Father reference and FatherID set to this
                    // entity.
                    _childs.SetContainingEntityInfo(this, "Father");
                }
                return _childs;
            }
        }
        /// <summary>Gets / sets related entity of type 'DictionaryEntity'.</summary>
        [Browsable(false)]
        public virtual DictionaryEntity Dictionary
        {
            get
            {
                return _dictionary;
            }
            set 
            { 
                // During deserialization the reverse collections are restored separately, so only
                // this side is wired up, without calling into the related entity.
                if(this.IsDeserializing)
                {
                    SetupSyncDictionary(value);
                }
                else
                {
                    // Assigning null asks the current dictionary to remove this entity from its
                    // Items; that call is the path that clears _dictionary here.
                    if(value==null)
                    {
                        if(_dictionary != null)
                        {
                            // When no dictionary is set, assigning null does nothing.
                            _dictionary.UnsetRelatedEntity(this, "Items");
                        }
                    }
                    else
                    {
                        // A different dictionary adds this entity to its Items collection, which
                        // calls back into SetRelatedEntity and SetupSyncDictionary on this side;
                        // assigning the same instance again changes nothing.
                        if(_dictionary!=value)
                        {
                            value.SetRelatedEntity(this, "Items");
                        }
                    }
                }
            }
        }
        /// <summary>Gets / sets related entity of type 'ItemEntity'.</summary>
        [Browsable(false)]
        public virtual ItemEntity Father
        {
            get
            {
                return _father;
            }
            set 
            { 
                // While deserializing, the link is set up directly so the father's Childs
                // collection, restored on its own, does not get this entity added twice.
                if(this.IsDeserializing)
                {
                    SetupSyncFather(value);
                }
                else
                {
                    // Null detaches through the current father's Childs collection; a non-null
                    // different father adds this entity to its Childs, which in turn calls back to
                    // set _father.
                    if(value==null)
                    {
                        if(_father != null)
                        {
                            _father.UnsetRelatedEntity(this, "Childs");
                        }
                    }
                    else
                    {
                        if(_father!=value)
                        {
                            value.SetRelatedEntity(this, "Childs");
                        }
                    }
                }
            }
        }

        /// <summary>Gets the type of the inheritance hierarchy this entity is in.</summary>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
        {
        	get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
        }

        /// <summary>Returns a value indicating if this object is a subtype in an inheritance structure</summary>
        protected override bool LLBLGenProIsSubType
        {
        	get { return false;}
        }
        /// <summary>Returns the EntityType value of this entity.</summary>
        [XmlIgnore()]
        [Browsable(false)]
        public override int LLBLGenProEntityTypeValue
        {
            get { return (int)Savant.Collections.Dictionaries.Database.EntityType.ItemEntity; }
        }
        /// <summary>Names of the related entity members of this entity.</summary>
        public static class MemberNames
        {
            public static readonly string Dictionary = "Dictionary";
            public static readonly string Father = "Father";
            public static readonly string Childs = "Childs";
        }
    }
}
