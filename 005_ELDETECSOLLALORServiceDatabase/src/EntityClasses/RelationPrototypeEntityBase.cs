using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.DaoClasses;
using ELDETEC.SOLLALOR.Service.Database.RelationClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>
	/// Base class for the RelationPrototypeEntity class which is mapped onto the 'RelationPrototype' table.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class RelationPrototypeEntityBase : CommonEntityBase, ISerializable
	{
		private RelationEdgePrototypeCollection	_relationEdgePrototype;
		private bool	_alwaysFetchRelationEdgePrototype, _alreadyFetchedRelationEdgePrototype;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		static RelationPrototypeEntityBase()
		{
			// The custom property tables are built once per type; every field gets an empty table
			// so lookups by field name never miss.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public RelationPrototypeEntityBase()
		{
			InitClassEmpty(null);
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		public RelationPrototypeEntityBase(System.Guid iD) 
		{
			InitClassFetch(iD, null, null);
		}

	
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RelationPrototypeEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse) 
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

	
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="validator">The validator object for this RelationPrototypeEntity</param>
		public RelationPrototypeEntityBase(System.Guid iD, IValidator validator) 
		{
			InitClassFetch(iD, validator, null);
		}
		
		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RelationPrototypeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Keys must match those written in GetObjectData; the collection may come back null
			// when the entity was marked for deletion at serialization time.
			_relationEdgePrototype = (RelationEdgePrototypeCollection)info.GetValue("_relationEdgePrototype", typeof(RelationEdgePrototypeCollection));
			_alwaysFetchRelationEdgePrototype = info.GetBoolean("_alwaysFetchRelationEdgePrototype");
			_alreadyFetchedRelationEdgePrototype = info.GetBoolean("_alreadyFetchedRelationEdgePrototype");

			// Fixup must run after the base state is restored so field and persistence info are
			// reattached to the deserialized field array.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}


		/// <summary>Performs the desync setup when a fk field has been set, so the normally non-synced related field with the pk field is updated.</summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}


		/// <summary>Gets the inheritance info provide instance of this entity. If this entity doesn't have an inheritance info provider, it will return an empty inheritance info provider</summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		
		/// <summary>Post read Xml processing fixups. This method is called after all Xml has been read into the entity and before PostXmlDeserialization() is called</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML deserialization the fetched flag is not restored directly, so it is
			// inferred from content: a non-empty edge collection counts as already fetched, which
			// stops the next property access from lazily querying again and overwriting the
			// deserialized rows. An empty collection leaves lazy loading enabled.
			_alreadyFetchedRelationEdgePrototype = (_relationEdgePrototype.Count > 0);
		}


		/// <summary> Obtains the relations for the Field Of Type</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>the requested relationcollection</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}


		/// <summary> Obtains the relations for the field</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>the requested relationcollection</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// Unknown field names yield an empty collection rather than an error.
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					relations.Add(Relations.RelationEdgePrototypeEntityUsingRelationPrototypeID);
					break;

				default:
					break;
			}
			return relations;
		}
	

		/// <summary> Gets/sets a value indicating whether this instance should always fetch RelationEdgePrototype on a (large) refetch action</summary>
		[Browsable(false)]
		public bool AlwaysFetchRelationEdgePrototype
		{
			get { return _alwaysFetchRelationEdgePrototype; }
			set	{ _alwaysFetchRelationEdgePrototype = value; }
		}

		/// <summary> Gets/sets a value indicating whether RelationEdgePrototype already has been fetched. Setting this property to false when RelationEdgePrototype has been fetched
		/// will clear the RelationEdgePrototype collection well. Setting this property to true while RelationEdgePrototype hasn't been fetched disables lazy loading for RelationEdgePrototype</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRelationEdgePrototype
		{
			get { return _alreadyFetchedRelationEdgePrototype;}
			set 
			{
				// Clearing only happens on a true to false transition with an existing collection;
				// setting false when nothing was fetched leaves the items alone. Setting true
				// without a fetch just suppresses lazy loading and leaves the collection as it is.
				if(_alreadyFetchedRelationEdgePrototype && !value && (_relationEdgePrototype != null))
				{
					_relationEdgePrototype.Clear();
				}
				_alreadyFetchedRelationEdgePrototype = value;
			}
		}
		
		#region Custom Property Hashtable Setup
        /// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
        private static void SetupCustomPropertyHashtables()
        {
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ActiveName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PassiveName", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemRelation", fieldHashtable);
        }
		#endregion
		
		#region GetObjectData routine
        /// <summary> 
        /// Used by the .NET framework to get all data to serialize for this instance when an object graph is serialized. Only the values
        /// stored in the field array of this entity object and the NEW / dirty state are serialized, other information is
        /// depending on these values.
        /// Custom properties which are serializable and added to the custom properties hashtable are serialized using additional custom logic.
        /// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion serializes a null edge collection, so the related
			// edges are not carried across with a deleted parent. The deserializing constructor
			// reads this same key, so the key names here and there must stay identical.
			info.AddValue("_relationEdgePrototype", (!this.MarkedForDeletion?_relationEdgePrototype:null));
			info.AddValue("_alwaysFetchRelationEdgePrototype", _alwaysFetchRelationEdgePrototype);
			info.AddValue("_alreadyFetchedRelationEdgePrototype", _alreadyFetchedRelationEdgePrototype);
			base.GetObjectData(info, context);
		}
		#endregion
		
		#region Custom IEntity methods

		/// <summary> Sets a related entity property, provided its name and the entity to set to the property. It tests the
		/// type of the entity and throws an Exception if not correct. Is mainly used by the relation properties of the entity. This is an
		/// internal method, and is used by framework code. Do not use. </summary>
		/// <param name="propertyName">Name of the property to set the related entity to</param>
		/// <param name="entity">Entity to set as the related entity of type 'entityType' to the property 'propertyName'.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "RelationEdgePrototype":
					// Framework code calls this while building prefetched results; the collection
					// is marked fetched even when entity is null, so an empty prefetch result does
					// not trigger a lazy query later.
					_alreadyFetchedRelationEdgePrototype = true;
					if(entity!=null)
					{
						// Goes through the property, which with the flag already true returns the
						// collection without fetching.
						this.RelationEdgePrototype.Add((RelationEdgePrototypeEntity)entity);
					}
					break;

				default:
					break;
			}
		}
		

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.  </summary>
		/// <param name="relatedEntity">Entity which is already instantiated, of the type field.ReferencedEntityType. If it's not, the method will fail.</param>
		/// <param name="fieldName">Name of field mapped onto the entity which represents the relation which the 'relatedEntity' has with this entity. </param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					// EntityCollection relation RelationEdgePrototype
					_relationEdgePrototype.Add((RelationEdgePrototypeEntity)relatedEntity);
					break;

				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity from that collection.  </summary>
		/// <param name="relatedEntity">Entity which is to be unset. </param>
		/// <param name="fieldName">Fieldname of the relation to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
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
		




		/// <summary> Gets all related data objects, related to this entity. If the entity doesn't have related entities it returns an empty list </summary>
		/// <returns></returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		
		/// <summary> Gets all dependent data objects, depending on this entity. If the entity doesn't have dependents it returns an empty list</summary>
		/// <returns></returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		
		
		/// <summary> Gets a list of all entity collections stored as member variables in this entity. </summary>
		/// <returns></returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_relationEdgePrototype);

			return toReturn;
		}


		#endregion




		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value of RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>Uses transaction if one is available.</remarks>
		public bool FetchUsingPK(System.Guid iD)
		{
			return FetchUsingPK(iD, (global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath)null, (global::SD.LLBLGen.Pro.ORMSupportClasses.Context)null, (global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value of RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>Uses transaction if one is available.</remarks>
		public bool FetchUsingPK(System.Guid iD, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, (global::SD.LLBLGen.Pro.ORMSupportClasses.Context)null, (global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value of RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context instance. Will be used to limit the lifespan of objects fetched into the optionally supplied prefetch pathes.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>Used by prefetch path logic.</remarks>
		public bool FetchUsingPK(System.Guid iD, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, (global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value of RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context instance. Will be used to limit the lifespan of objects fetched into the optionally supplied prefetch pathes.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance which indicates which fields to exclude or include during fetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>Used by the inheritance logic.</remarks>
		public bool FetchUsingPK(System.Guid iD, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary> Refetches this entity from the persistent storage</summary>
		/// <remarks>ONLY works when this entity has a PK set. Uses transactions if available.</remarks>
		/// <returns>true if successful, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reuses the current ID; on a new entity whose ID was never set this queries
			// with the default Guid.
			return Fetch(this.ID, null, null, null);
		}


		/// <summary>
		/// Determines whether the value for the specified field is null. Used by the databinders.
		/// <param name="fieldIndex">Index of the field to test if that field's value equals null</param>
		/// <returns>true if the field's value equals null, false otherwise</returns>
		/// <remarks>Uses the original field value, not the current field value</remarks>
		/// </summary>
		public bool TestOriginalFieldValueForNull(RelationPrototypeFieldIndex fieldIndex)
		{
			// Reads the field's stored null flag, which reflects the original value, not pending
			// changes.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>
		/// Determines whether the value for the specified field is null. Used by the databinders.
		/// <param name="fieldIndex">Index of the field to test if that field's value equals null</param>
		/// <returns>true if the field's value equals null, false otherwise</returns>
		/// <remarks>Uses the current field value</remarks>
		/// </summary>
		public bool TestCurrentFieldValueForNull(RelationPrototypeFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}


		/// <summary> Gets all relations of this entity, as an array of IEntityRelation objects.</summary>
		/// <returns>Array of IEntityRelation objects with all relations of this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new RelationPrototypeRelations().GetAllRelations();
		}
		/// <summary> Retrieves the related entities of type 'RelationEdgePrototype', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, otherwise it will not load the related data if it's already loaded</param>	
		/// <returns>Collection with related entities</returns>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch)
		{
			return GetMultiRelationEdgePrototype(forceFetch, _relationEdgePrototype.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves the related entities of type 'RelationEdgePrototype', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, otherwise it will not load the related data if it's already loaded</param>
		/// <param name="filter">Extra filter to limit the amount of items fetched.</param>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiRelationEdgePrototype(forceFetch, _relationEdgePrototype.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves the related entities of type 'RelationEdgePrototype', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, otherwise it will not load the related data if it's already loaded</param>	
		/// <param name="entityFactoryToUse"> Override default EntityFactory.</param>
		/// <returns>Collection with related entities</returns>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiRelationEdgePrototype(forceFetch, entityFactoryToUse, null);
		}


		/// <summary> Retrieves the related entities of type 'RelationEdgePrototype', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, otherwise it will not load the related data if it's already loaded</param>	
		/// <param name="filter">Extra filter to limit the amount of items fetched.</param>
		/// <param name="entityFactoryToUse"> Override default EntityFactory.</param>
		/// <returns>Collection with related entities</returns>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection GetMultiRelationEdgePrototype(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Lazy loading runs only when the edges are not yet loaded, or the caller forces it,
			// or AlwaysFetch is set; it is also skipped while serializing, deserializing or in
			// design mode, so that reading the property during those phases never issues a
			// database query. In those cases the current collection is returned as is.
			if( ( !_alreadyFetchedRelationEdgePrototype || forceFetch || _alwaysFetchRelationEdgePrototype) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// only retrieve data if we're not using databinding and the forceFetch bool is set and we're not in designmode
				if(base.ParticipatesInTransaction)
				{
					// When this entity is in a transaction, the collection must join the same
					// transaction before fetching, otherwise the fetch would run on a separate
					// connection and could miss uncommitted rows or block on locks held by the
					// transaction.
					if(!_relationEdgePrototype.ParticipatesInTransaction)
					{
						// entity already participates, but the collection doesn't. Add the collection to the transaction.
						base.Transaction.Add(_relationEdgePrototype);
					}
				}
				// Without forceFetch the collection keeps its existing items during the fetch, so
				// unsaved additions are not discarded; with forceFetch it is cleared and reloaded.
				// The flag is reset to false right after the fetch so later calls on the
				// collection clear normally.
				_relationEdgePrototype.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					// A supplied factory replaces the collection's factory permanently, not just
					// for this call; a null factory keeps the current one.
					_relationEdgePrototype.EntityFactoryToUse = entityFactoryToUse;
				}
				_relationEdgePrototype.GetMultiManyToOne(this, filter);
				_relationEdgePrototype.SuppressClearInGetMulti=false;
				// Set after the fetch so that a failing query throws before the collection is
				// marked loaded and the next access retries.
				_alreadyFetchedRelationEdgePrototype = true;
			}
			return _relationEdgePrototype;
		}

		/// <summary> Sets the collection parameters for the collection for 'RelationEdgePrototype'. These settings will be taken into account
		/// when the property RelationEdgePrototype is requested or GetMultiRelationEdgePrototype is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersRelationEdgePrototype(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Takes effect on the next fetch of the edges, not on data already loaded.
			_relationEdgePrototype.SortClauses=sortClauses;
			_relationEdgePrototype.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Inserts the current state in this object as a new entity in the persistent storage. Will also start a database transaction if allowed.</summary>
		/// <remarks>Uses the current field values for the fields in this object for the insert query.</remarks>
		/// <returns>True if the insert succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			RelationPrototypeDAO dao = (RelationPrototypeDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary> Adds the internals to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Keeps the edge collection in the same context as the entity so fetched edges share
			// object identity.
			_relationEdgePrototype.ActiveContext = base.ActiveContext;
		}


		/// <summary>Updates this entity in the database, if transaction is needed, will create one.</summary>
		/// <returns>True if the update succeeded, false otherwise.</returns>
		/// <remarks>Update uses the current field values.</remarks>
		protected override bool UpdateEntity()
		{
			RelationPrototypeDAO dao = (RelationPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}


		/// <summary>Updates this entity in the database, if transaction is needed, will create one. Uses the predicate expression passed for an extra filter on the update.</summary>
		/// <param name="updateRestriction">Predicate expression used for extra filter on the update.</param>
		/// <returns>True if the update succeeded, false otherwise.</returns>
		/// <remarks>Update uses the current field values.</remarks>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RelationPrototypeDAO dao = (RelationPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}


		/// <summary>Initializes the class members</summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			base.Fields = CreateFields();
			// A fresh entity is new, so saving it issues an insert through InsertEntity.
			base.IsNew = true;
			base.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}


		/// <summary> Creates the Field Array object. For internal use only. The field returned can be assigned to the Fields property.</summary>
		/// <returns>A new EntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RelationPrototypeEntity);
		}


		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new ITypeDefaultValue instance.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary> Gets the related data which is not contained in member variables of this entity but which should be serialized as well.</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("RelationEdgePrototype", _relationEdgePrototype);

			return toReturn;
		}
		/// <summary>Initializes the class with the funcitonality to load an instance. </summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="validator">The IValidator implementation to use for this object.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();

			base.Validator = validator;
			InitClassMembers();
			base.Fields = CreateFields();
			// Members are created before the fetch so the edge collection exists if a prefetch
			// path fills it. A failed fetch leaves the entity marked new, so a later save inserts
			// instead of updating.
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			base.IsNew =  !wasSuccesful;
			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Each instance owns its own edge collection, tagged with this entity so edges added
			// to it get their foreign key synchronised to this entity.
			_relationEdgePrototype = new RelationEdgePrototypeCollection(new RelationEdgePrototypeEntityFactory());
			_relationEdgePrototype.SetContainingEntityInfo(this, "RelationPrototype");
			_alwaysFetchRelationEdgePrototype = false;
			_alreadyFetchedRelationEdgePrototype = false;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
 
		/// <summary>Method which fetches a single entity from the persistent storage using the pkValue specified.</summary>
		/// <param name="iD">PK value for RelationPrototype which data should be fetched into this RelationPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context instance. Will be used to limit the lifespan of the entity where the entity is added to if not already fetched.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance which indicates which fields to exclude or include during fetch</param>
		/// <returns>True if the fetch succeeded, false otherwise </returns>
		/// <remarks>Used by prefetch path logic</remarks>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The key is written with a forced write so it is set even when the field would
				// otherwise refuse a change, for example on a fetched entity; the DAO reads it as
				// the filter.
				base.Fields[(int)RelationPrototypeFieldIndex.ID].ForcedCurrentValueWrite(iD);
				
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state rather than an exception: a missing row
				// leaves the state unchanged and the method returns false.
				return (base.Fields.State == global::SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// Runs even when the fetch throws, so OnFetch and OnFetchComplete always pair up.
				OnFetchComplete();
			}
		}
		/// <summary> Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRelationPrototypeDAO();
		}

		/// <summary> Creates a new and empty entityfactory for this entity</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RelationPrototypeEntityFactory();
		}

		#region Class Property Declarations
		/// <summary>Returns a new relations factory object for this entity.</summary>
		/// <returns></returns>
		public static RelationPrototypeRelations Relations
		{
			// Each access builds a new relations object, so callers should not rely on identity
			// between calls.
			get	{ return new RelationPrototypeRelations(); }
		}

		/// <summary>Returns the custom properties set for this entity which apply to all instances of this entity, not only this instance. The names and values
		/// are defined during code generation</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get	{ return _customProperties;}
		}

		/// <summary> The relationship that exists between RelationPrototype and RelationEdgePrototype over the 1:n relation they have, using the relation between
		/// the fields:
		/// RelationPrototype.ID - RelationEdgePrototype.RelationPrototypeID
		/// </summary>
		public static IPrefetchPathElement PrefetchPathRelationEdgePrototype
		{
			get	
			{ 
				// Index 0 is valid because GetRelationsForField returns exactly one relation for
				// this name; a renamed case would make this throw.
				return new PrefetchPathElement(new RelationEdgePrototypeCollection(), (IEntityRelation)GetRelationsForField("RelationEdgePrototype")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity, 0, null, null, null, "RelationEdgePrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>The LLBLGenProEntityName property of the Entity RelationPrototype<br/><br/></summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "RelationPrototypeEntity"; }
		}
		/// <summary>Returns the custom properties set for this entity which apply to all instances of this entity, not only this instance. The names and values
		/// are defined during code generation</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}
		/// <summary> Returns all custom properties set for this entity, and all of its field. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> Returns all custom properties set for this entity, and all of its field. </summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
		/// <summary> The ID property of the Entity RelationPrototype<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationPrototype"."ID".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)RelationPrototypeFieldIndex.ID, true); }
			set	{ SetValue((int)RelationPrototypeFieldIndex.ID, value, true); }
		}
		/// <summary> The ActiveName property of the Entity RelationPrototype<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationPrototype"."ActiveName".<br/>Table field type characteristics (type, precision, scale, length): VarChar, 0, 0, 64.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.String ActiveName
		{
			get { return (System.String)GetValue((int)RelationPrototypeFieldIndex.ActiveName, true); }
			set	{ SetValue((int)RelationPrototypeFieldIndex.ActiveName, value, true); }
		}
		/// <summary> The PassiveName property of the Entity RelationPrototype<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationPrototype"."PassiveName".<br/>Table field type characteristics (type, precision, scale, length): VarChar, 0, 0, 64.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.String PassiveName
		{
			get { return (System.String)GetValue((int)RelationPrototypeFieldIndex.PassiveName, true); }
			set	{ SetValue((int)RelationPrototypeFieldIndex.PassiveName, value, true); }
		}
		/// <summary> The IsSystemRelation property of the Entity RelationPrototype<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationPrototype"."IsSystemRelation".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 IsSystemRelation
		{
			get { return (System.Int32)GetValue((int)RelationPrototypeFieldIndex.IsSystemRelation, true); }
			set	{ SetValue((int)RelationPrototypeFieldIndex.IsSystemRelation, value, true); }
		}

		/// <summary> Gets the related entities of type 'RelationEdgePrototypeEntity' which have a 1:n relation with this entity.
		/// </summary>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgePrototypeCollection RelationEdgePrototype
		{
			get	{ return GetMultiRelationEdgePrototype(false); }
		}

		/// <summary>Returns whether or not this entity inherits from another entity (so is a subtype)</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}
		/// <summary>Returns in which inheritance hierarchy this entity exists (bottom, middle or top)</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary>Returns the entity type as int value.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity; }
		}
		#endregion

		/// <summary> Models the name of the members provided by this Entity, so they can be used when e.g. constructing a SortExpression. They are assigned
		/// the name as specified in the entity model.</summary>
		public static class MemberNames
		{
			/// <summary> The name used when addressing the member 'RelationEdgePrototype'</summary>
			public static readonly string RelationEdgePrototype = "RelationEdgePrototype";
		}

	}
}
