using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>Base class for the AssignedDefinedFieldPrototypeEntity class.</summary>
	[Serializable]
	public abstract class AssignedDefinedFieldPrototypeEntityBase : CommonEntityBase, ISerializable
	{
		private DefinedFieldPrototypeEntity _definedFieldPrototype;
		private bool	_alwaysFetchDefinedFieldPrototype, _alreadyFetchedDefinedFieldPrototype;
        private bool _definedFieldPrototypeReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name DefinedFieldPrototype</summary>
			public static readonly string DefinedFieldPrototype = "DefinedFieldPrototype";
		}

        static AssignedDefinedFieldPrototypeEntityBase()
        {
            // The custom property tables are filled once per type, before any instance uses them.
            SetupCustomPropertyHashtables();
        }

        /// <summary> CTor</summary>
		public AssignedDefinedFieldPrototypeEntityBase()
		{
			InitClassEmpty(null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">Primary key value: ID</param>
		public AssignedDefinedFieldPrototypeEntityBase(System.Guid iD)
		{
			InitClassFetch(iD, null, null);
		}

        /// <summary> CTor</summary>
        /// <param name="iD">Primary key value: ID</param>
        /// <param name="prefetchPathToUse"> Prefetch path to use. If none apply, specify IPrefetchPath.Empty</param>
        public AssignedDefinedFieldPrototypeEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

        /// <summary> CTor</summary>
        /// <param name="iD">Primary key value: ID</param>
        /// <param name="validator">The custom validator object for this AssignedDefinedFieldPrototypeEntity</param>
        public AssignedDefinedFieldPrototypeEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}
		
		/// <summary>ctor for deserialization</summary>
 		/// <param name="info">ser info</param>
		/// <param name="context">streaming context</param>
		protected AssignedDefinedFieldPrototypeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The keys read here must match the names written in GetObjectData, otherwise
			// deserialization fails.
			_definedFieldPrototype = (DefinedFieldPrototypeEntity)info.GetValue("_definedFieldPrototype", typeof(DefinedFieldPrototypeEntity));
			if(_definedFieldPrototype!=null)
			{
				// The save handler is hooked again because event subscriptions are not restored by
				// deserialization.
				_definedFieldPrototype.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
            _definedFieldPrototypeReturnsNewIfNotFound = info.GetBoolean("_definedFieldPrototypeReturnsNewIfNotFound");
			_alwaysFetchDefinedFieldPrototype = info.GetBoolean("_alwaysFetchDefinedFieldPrototype");
			_alreadyFetchedDefinedFieldPrototype = info.GetBoolean("_alreadyFetchedDefinedFieldPrototype");
			// The fixup runs last, after every private field has been restored.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((AssignedDefinedFieldPrototypeFieldIndex)fieldIndex)
			{
				case AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeID:
					// A changed foreign key makes the loaded template stale. It is dropped without
					// resetting the key just written, and the flag is cleared so the next read
					// loads the template for the new key.
					DesetupSyncDefinedFieldPrototype(true, false);
					_alreadyFetchedDefinedFieldPrototype = false;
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
		
		/// <summary>Performs the fixup actions after the Xml deserialization finished on this entity instance.</summary>
		protected override void PostReadXmlFixups()
		{
			// After Xml deserialization, the template counts as fetched only if it came with the
			// data. This prevents a lazy load from overwriting it.
			_alreadyFetchedDefinedFieldPrototype = (_definedFieldPrototype != null);
		}

		/// <summary>Gets all related data objects. Used by DataBinding for Webforms.</summary>
		/// <returns>a dictionary with as key the name of the datamember to bind and as value the object to bind.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
            // The entry is added even when no template is loaded. It reads the field directly and
            // does not trigger a lazy load.
            toReturn.Add("DefinedFieldPrototype", _definedFieldPrototype);
			return toReturn;
		}

		/// <summary>Returns the relations which are present between this entity and the field specified through parameter fieldName</summary>
		/// <param name="fieldName">Name of the fieldName which is used to look up the relation(s) for</param>
		/// <returns>Relations collection</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName) 
		{
            return GetRelationsForField(fieldName );
		}

		/// <summary>Returns the relations which are present between this entity type and the field specified through parameter fieldName</summary>
		/// <param name="fieldName">Name of the fieldName which is used to look up the relation(s) for</param>
		/// <returns>Relations collection</returns>
		public static RelationCollection GetRelationsForField(string fieldName) 
		{
			RelationCollection toReturn = new RelationCollection();
            switch(fieldName)
			{
                case "DefinedFieldPrototype":
                    toReturn.Add(AssignedDefinedFieldPrototypeEntity.Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID);
                    break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>Performs an actual serialization </summary>
		/// <param name="info">ser info</param>
		/// <param name="context">streaming context</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A template linked to an entity marked for deletion is written as null, so it does
			// not travel with the serialized data.
			info.AddValue("_definedFieldPrototype", (!this.MarkedForDeletion?_definedFieldPrototype:null));
            info.AddValue("_definedFieldPrototypeReturnsNewIfNotFound", _definedFieldPrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchDefinedFieldPrototype", _alwaysFetchDefinedFieldPrototype);
			info.AddValue("_alreadyFetchedDefinedFieldPrototype", _alreadyFetchedDefinedFieldPrototype);

			base.GetObjectData(info, context);
		}
		
		/// <summary>Sets the related entity property to the entity specified. Used when the related entity has been fetched.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		 [EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "DefinedFieldPrototype":
					// The flag is set before the property, so later reads of the property do not
					// start a new lazy fetch.
					_alreadyFetchedDefinedFieldPrototype = true;
					this.DefinedFieldPrototype = (DefinedFieldPrototypeEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of fieldname to set.</param>
		 [EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "DefinedFieldPrototype":
					SetupSyncDefinedFieldPrototype(relatedEntity);
					break;
					
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of fieldname to set.</param>
		/// <param name="signalRelatedEntityManyToOne">bool which is when true signals to a relatedEntity which is 1:1 or 1:m that it should discard this entity as a 'last known fetched related entity'. When false, this behavior is not triggered. Used when calling this method from a related entity.</param>
		 [EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "DefinedFieldPrototype":
					// The related entity is already removing this one, so it is not signalled
					// back, which avoids a loop. The foreign key is reset.
					DesetupSyncDefinedFieldPrototype(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities which have this entity as their focal point.</summary>
		/// <returns>List of found related entities, could be empty</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity entities which this entity depends on, meaning, these entities are focal point to this entity.</summary>
		/// <returns>List of found dependent entities. Can be empty</returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			// The template is listed as a dependency only when one is loaded. The list is empty
			// otherwise.
			if(_definedFieldPrototype != null)
			{
				toReturn.Add(_definedFieldPrototype);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List of member entity collections.</returns>
		public override List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			return toReturn;
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD) 
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, null, null);
		}
		
		/// <summary>Retrieves the entity using a constructed prefetchpath</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse) 
		{
			return FetchUsingPK(iD, prefetchPathToUse, null, null);
		}

		/// <summary>Retrieves the entity using a constructed prefetchpath and the specified context</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for retrieval</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Retrieves the entity using a constructed prefetchpath and the specified context</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for retrieval</param>
		/// <param name="excludedIncludedFields">The ExcludedIncludedFieldsList instance which specifies which fields to include or exclude from the fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

        
        /// <summary>Refetches this entity from the persistent storage using its primary key.</summary>
        /// <returns>true if succeeded, false otherwise</returns>
        public override bool Refetch() 
		{
			// A refetch uses the current ID value, so an ID changed in memory fetches a different
			// row.
			return Fetch(this.ID, null, null, null);
		}

		/// <summary>Tests if the field with the name specified has the NULL value in the database</summary>
		/// <param name="fieldIndex">Field to test</param>
		/// <returns>true if the field is NULL in the db, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests if the field with the name specified has the NULL value in memory. </summary>
		/// <param name="fieldIndex">Field to test</param>
		/// <returns>true if the field is NULL in memory, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(AssignedDefinedFieldPrototypeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Returns all the relations this entity has, grouped in 1 bucket</summary>
		/// <returns>A collection of all the related entities to this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations().GetAllRelations();
		}

		/// <summary> Retrieves the related entity of type 'DefinedFieldPrototypeEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'DefinedFieldPrototypeEntity' which is related to this entity.</returns>
		public DefinedFieldPrototypeEntity GetSingleDefinedFieldPrototype()
		{
			return GetSingleDefinedFieldPrototype(false);
		}
		
		/// <summary> Retrieves the related entity of type 'DefinedFieldPrototypeEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'DefinedFieldPrototypeEntity' which is related to this entity.</returns>
		public virtual DefinedFieldPrototypeEntity GetSingleDefinedFieldPrototype(bool forceFetch)
		{
			// The lazy load runs only when the template is not yet loaded, a refetch is forced, or
			// always-fetch is on. It never runs in design mode or during (de)serialization,
			// because reading the property there must not hit the database.
			if( ( !_alreadyFetchedDefinedFieldPrototype || forceFetch || _alwaysFetchDefinedFieldPrototype) && !base.InDesignMode && !base.IsSerializing && !base.IsDeserializing)
			{
                // If the link is not set, no query is issued. The result then depends only on the
                // returns-new-if-not-found setting below.
                bool relationExists = this.CheckIfLazyLoadingShouldOccur(AssignedDefinedFieldPrototypeEntity.Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID);
                DefinedFieldPrototypeEntity newEntity = new DefinedFieldPrototypeEntity();
				if(base.ParticipatesInTransaction)
				{
					// The probe entity joins this entity's transaction so the fetch reads inside
					// it. If the fetch fails, the entity is removed again further down.
					base.Transaction.Add(newEntity);
				}
                bool fetchResult = false;
                if(relationExists)
				{
                    // The lookup uses the foreign key value currently in memory, which may not be
                    // saved yet.
                    fetchResult = newEntity.FetchUsingPK(this.DefinedFieldPrototypeID);
				}
                
				if(fetchResult)
				{
					if(base.ActiveContext!=null)
					{
						// When a context is active, the context's copy is used, so one database
						// row maps to one in-memory instance across the graph.
						newEntity = (DefinedFieldPrototypeEntity)(base.ActiveContext.Get(newEntity));
					}
					this.DefinedFieldPrototype = newEntity;
				}
                else
				{
                    if(_definedFieldPrototypeReturnsNewIfNotFound)
                    {
                        // On a miss, an existing template is replaced by the empty one only if a
                        // link exists. With no link, a template that is already set stays in
                        // place, so a new entity linked in memory is not lost.
                        if(relationExists || _definedFieldPrototype == null)
                        {
                            this.DefinedFieldPrototype = newEntity;
                        }
                    }
                    else
                    {
                        // With returns-new-if-not-found off, a miss clears the template, so the
                        // getter can return null.
                        this.DefinedFieldPrototype = null;
                    }
				}
				// This flag is set only on a successful fetch. After a miss, the next read queries
				// the database again.
				_alreadyFetchedDefinedFieldPrototype = fetchResult;
                if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _definedFieldPrototype;			
		}
		

		/// <summary>Performs the insert action of a new Entity instance to persistent storage, using the Dao</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)this.CreateDAOInstance();
   			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary>Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
		    	// A template already loaded joins the same context, so both instances are tracked
		    	// together.
		    	if(_definedFieldPrototype!=null)
		    	{
				_definedFieldPrototype.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary>Performs the update action of an existing Entity to the persistent storage, using the Dao</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}
		
		/// <summary>Updates in the persistent storage the Entity of Type AssignedDefinedFieldPrototypeEntity using the passed in updateRestriction filter, using the Dao of this entity. It will update those fields which are in the
		/// passed in IEntityFields object and of which the ReadOnly property is set to false. It won't update
		/// fields which are in the IEntityFields collection which has a readonly or false, or are not in that collection.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.AssignedDefinedFieldPrototypeDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);	
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			base.Fields = CreateFields();
			base.IsNew = true;
			base.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}
        
		/// <summary>Creates a new IEntityFields object which is set up correctly for this Entity.</summary>
		/// <returns>A newly create IEntityFields collection object set up for this Entity</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AssignedDefinedFieldPrototypeEntity);
		}
		
		/// <summary>Creates a new ITransaction object using the passed IsolationLevel value.</summary>
		/// <param name="levelOfIsolation">The desired IsolationLevel of the to create Transaction object.</param>
		/// <param name="name">The name of the transaction.</param>
		/// <returns>A ready to use ITransaction implementation</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.SOLLALOR.Service.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates a new ITypeDefaultValue object</summary>
		/// <returns>A ready to use ITypeDefaultValue implementation</returns>
        protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
        {
            return new TypeDefaultValue();
        }


		/// <summary> Initializes the class with the passed in values.</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="validator">The Validator object for this AssignedDefinedFieldPrototypeEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();

			// In the fetch path the validator and members are set before the fields are created.
			// The fetch result decides IsNew: a missing row leaves the entity new, keyed with the
			// given ID.
			base.Validator = validator;			
			InitClassMembers();
				
			base.Fields = CreateFields();
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			// A key that is not found leaves the entity new. A later save then inserts it with the
			// given ID.
			base.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
            _definedFieldPrototype = null;
            // By default the template getter returns an empty template instead of null when no row
            // is found.
            _definedFieldPrototypeReturnsNewIfNotFound = true;
			_alwaysFetchDefinedFieldPrototype = false;
			_alreadyFetchedDefinedFieldPrototype = false;

			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// Every mapped field gets an empty entry, so field lookups by name find a key even
			// though no custom properties are defined.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefinedFieldPrototypeID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsObligatory", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Index", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultValue", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemAssigned", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _definedFieldPrototype</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncDefinedFieldPrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			// The foreign key field passed here is the one that is reset when resetFKFields is
			// true. The back reference named "AssignedDefinedFieldPrototypes" is signalled only
			// when signalRelatedEntity is true.
			this.PerformDesetupSyncRelatedEntity( _definedFieldPrototype, new PropertyChangedEventHandler( OnDefinedFieldPrototypePropertyChanged ), "DefinedFieldPrototype", AssignedDefinedFieldPrototypeEntity.Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID, true, signalRelatedEntity, "AssignedDefinedFieldPrototypes", resetFKFields, new int[] { (int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeID } );
			_definedFieldPrototype = null;
		}
	
		/// <summary> setups the sync logic for member _definedFieldPrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncDefinedFieldPrototype(IEntity relatedEntity)
		{
            // Assigning the same instance again does nothing. This stops the handlers from being
            // detached and attached again, and stops the foreign key from being reset for no
            // reason.
            if(_definedFieldPrototype!=relatedEntity)
			{		
				// The old template is unhooked first, with its back reference signalled and the
				// foreign key reset. This happens before the field is overwritten so the previous
				// entity's handlers are not left attached.
				DesetupSyncDefinedFieldPrototype(true, true);
				_definedFieldPrototype = (DefinedFieldPrototypeEntity)relatedEntity;
				// The empty array means no fields are copied from the template into this entity.
				// The sync goes through the relation, and the already-fetched flag is updated by
				// reference.
				this.PerformSetupSyncRelatedEntity( _definedFieldPrototype, new PropertyChangedEventHandler( OnDefinedFieldPrototypePropertyChanged ), "DefinedFieldPrototype", AssignedDefinedFieldPrototypeEntity.Relations.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID, true, ref _alreadyFetchedDefinedFieldPrototype, new string[] { } );
			}
		}
		

		/// <summary> Handles property changed events of a related entity of type DefinedFieldPrototypeEntity</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnDefinedFieldPrototypePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch (e.PropertyName)
			{
				default:
					break;
			}
		}
		
		/// <summary>Retrieves the entity using a constructed prefetchpath and the specified context</summary>
		/// <param name="iD">PK value for AssignedDefinedFieldPrototype which data should be fetched into this AssignedDefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for this fetch</param>
		/// <param name="excludedIncludedFields">The ExcludedIncludedFieldsList instance which specifies which fields to include or exclude from the fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
		    try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				// The key is forced in, bypassing validation and change tracking, so the DAO can
				// build its filter from it.
				this.Fields[(int)AssignedDefinedFieldPrototypeFieldIndex.ID].ForcedCurrentValueWrite(iD);

				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields reached the Fetched state. A missing row returns false
				// and does not throw.
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete always runs, even when the DAO throws.
				OnFetchComplete();
			}
		}

		/// <summary> Creates the Dao instance responsible for fetching and saving this entity</summary>
		/// <returns>Requested Dao instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateAssignedDefinedFieldPrototypeDAO();
		}
		
		/// <summary>Creates a new, empty, related EntityFactory which is related to the type of this entity.</summary>
		/// <returns>An EntityFactory ready to produce empty entity objects.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new AssignedDefinedFieldPrototypeEntityFactory();
		}


		#region Class Property Declarations

		/// <summary>Gets the SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection the entities of this type has as SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection instance. A relation collection contains all SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation objects which together form a relation between entities of this entity type and entity type(s) related to this entity type.</summary>
		public static ELDETEC.SOLLALOR.Service.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations Relations
		{
			// Each read returns a new relations object, so changes made to it are not shared.
			get	{ return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.AssignedDefinedFieldPrototypeRelations(); }
		}

		/// <summary>Gets a simple Dictionary with the custom properties available for the entity type. The key is the property name, the value is the value as defined on entity level in the designer.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a PrefetchPathElement instance to fetch the related 'DefinedFieldPrototype' entity and set it on a newly retrieved entity.</summary>
		public static IPrefetchPathElement PrefetchPathDefinedFieldPrototype
		{
			get
			{
				// The element relies on GetRelationsForField("DefinedFieldPrototype") returning
				// exactly one relation at index 0. The relation is many-to-one.
				return new PrefetchPathElement(new ELDETEC.SOLLALOR.Service.Database.CollectionClasses.DefinedFieldPrototypeCollection(),(IEntityRelation)GetRelationsForField("DefinedFieldPrototype")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity, 0, null, null, null, "DefinedFieldPrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		
		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return @"AssignedDefinedFieldPrototypeEntity"; }
		}

		/// <summary> returns a simple Dictionary with the custom properties available for the type of entity (which is not the same as a specific instance).</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string,string> CustomPropertiesOfType
		{
			get { return AssignedDefinedFieldPrototypeEntity.CustomProperties;}
		}

		/// <summary> returns a simple Dictionary with all field custom properties available for this entity type. The key is the field name, the value is a dictionary with the custom properties of that field.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary> Returns a simple Dictionary with the concatenation of all field custom properties available for each existing field of the Entity of Type 'AssignedDefinedFieldPrototype'. The key is the field name, the value is another dictionary which contains the custom properties for that field. Use this Dictionary to retrieve the custom properties of every field in this entity. 
		/// The orientation of the dictionary is similar to the .NET Attribute dictionary model, with Field as the place of the attribute, and the properties as the attributes placed on the field (orientation similar to .NET reflection).</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]		
		public override Dictionary<string, Dictionary<string,string>> FieldsCustomPropertiesOfType
		{
			get { return AssignedDefinedFieldPrototypeEntity.FieldsCustomProperties;}
		}

		/// <summary>Gets or sets the ID field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."ID".</remarks>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.ID, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.ID, value, true);}
		}
		/// <summary>Gets or sets the DefinedFieldPrototypeID field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."DefinedFieldPrototypeID".</remarks>
		public virtual System.Guid DefinedFieldPrototypeID
		{
			get { return (System.Guid)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeID, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeID, value, true);}
		}
		/// <summary>Gets or sets the IsObligatory field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."IsObligatory".</remarks>
		public virtual System.Int32 IsObligatory
		{
			get { return (System.Int32)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsObligatory, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsObligatory, value, true);}
		}
		/// <summary>Gets or sets the Index field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."Index".</remarks>
		public virtual System.Int32 Index
		{
			get { return (System.Int32)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Index, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.Index, value, true);}
		}
		/// <summary>Gets or sets the DefaultValue field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."DefaultValue".</remarks>
		public virtual System.String DefaultValue
		{
			get { return (System.String)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefaultValue, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.DefaultValue, value, true);}
		}
		/// <summary>Gets or sets the IsSystemAssigned field<br/><br/></summary>
		/// <remarks>Mapped on  table field: "AssignedDefinedFieldPrototype"."IsSystemAssigned".</remarks>
		public virtual System.Int32 IsSystemAssigned
		{
			get { return (System.Int32)GetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned, true); }
			set	{ SetValue((int)AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned, value, true);}
		}

		/// <summary>Gets / sets related entity of type 'DefinedFieldPrototypeEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/>A new DefinedFieldPrototypeEntity instance will be returned if the related entity is not set and DefinedFieldPrototypeReturnsNewIfNotFound is true</summary>
        [System.ComponentModel.Browsable(false)]
        public virtual DefinedFieldPrototypeEntity DefinedFieldPrototype
		{
			get	{ return GetSingleDefinedFieldPrototype(false); }
			set
			{
                // During deserialization the related side is rebuilt on its own, so only the local
                // sync is set up. Calling back into the template here would touch a half-built
                // object graph.
                if(this.IsDeserializing)
				{
					SetupSyncDefinedFieldPrototype(value);
				}
				else
				{
					if(value==null)
					{
						if(_definedFieldPrototype != null)
						{
							// Clearing goes through the template, so it removes this entity from
							// its "AssignedDefinedFieldPrototypes" side. That call comes back here
							// through UnsetRelatedEntity to finish the local unhook.
							_definedFieldPrototype.UnsetRelatedEntity(this, "AssignedDefinedFieldPrototypes");
						}
					}
					else
					{
						if(_definedFieldPrototype!=value)
						{
							// Setting also goes through the template, so both ends of the link
							// stay in step. The template calls SetRelatedEntity here, which
							// performs the sync.
							value.SetRelatedEntity(this, "AssignedDefinedFieldPrototypes");
						}
					}		
				}
			}
		}
		/// <summary>Gets / sets a value indicating whether related 'DefinedFieldPrototype' entity should always be fetched/refetched from the persistent storage</summary>
        [System.ComponentModel.Browsable(false)]
        public bool AlwaysFetchDefinedFieldPrototype
		{
			get	{ return _alwaysFetchDefinedFieldPrototype; }
			set	{ _alwaysFetchDefinedFieldPrototype = value; }
		}

		/// <summary>Gets / Sets a value indicating whether the related 'DefinedFieldPrototype' entity has already been fetched. Setting it to false clears the related entity.</summary>
        [System.ComponentModel.Browsable(false)]
        public bool AlreadyFetchedDefinedFieldPrototype
		{
			get	{ return _alreadyFetchedDefinedFieldPrototype;}
			set 
			{
				// Only a change from true to false clears the loaded template, so the next read
				// fetches it again. Setting the flag to true leaves the current template as it is.
				if(_alreadyFetchedDefinedFieldPrototype && !value)
				{
					this.DefinedFieldPrototype = null;
				}

				_alreadyFetchedDefinedFieldPrototype = value;
			}
		}
        
		/// <summary>Gets or sets a value which will control the resultvalue of DefinedFieldPrototype if the eventually related entity LLBLGen Pro CAN'T find a row in the persistent source storage. Default is true</summary>
        [System.ComponentModel.Browsable(false)]
        public bool DefinedFieldPrototypeReturnsNewIfNotFound
		{
			get	{ return _definedFieldPrototypeReturnsNewIfNotFound; }
			set	{ _definedFieldPrototypeReturnsNewIfNotFound = value; }
		}
		
        /// <summary>Gets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Gets the type of the hierarchy this entity is in.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the ELDETEC.SOLLALOR.Service.Database.EntityType enum value for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity;}
		}

		#endregion
	}
}
