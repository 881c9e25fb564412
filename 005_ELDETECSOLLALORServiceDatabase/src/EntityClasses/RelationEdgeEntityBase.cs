using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.DaoClasses;
using ELDETEC.SOLLALOR.Service.Database.RelationClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses {
	/// <summary>Entity base class which represents the base class for the entity 'RelationEdge'.<br/><br/></summary>
	[Serializable]
	public abstract class RelationEdgeEntityBase : CommonEntityBase, ISerializable
	{
		private RelationEdgePrototypeEntity _relationEdgePrototype;
		private bool	_alwaysFetchRelationEdgePrototype, _alreadyFetchedRelationEdgePrototype, _relationEdgePrototypeReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static class MemberNames
		{
			/// <summary>Member name RelationEdgePrototype</summary>
			public static readonly string RelationEdgePrototype = "RelationEdgePrototype";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static RelationEdgeEntityBase()
		{
			// Runs once per type, before any instance, so the static tables exist when
			// CustomProperties is read.
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public RelationEdgeEntityBase()
		{
			InitClassEmpty(null);
		}
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		public RelationEdgeEntityBase(System.Guid iD)
		{
			InitClassFetch(iD, null, null);
		}
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RelationEdgeEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="validator">The custom validator object for this RelationEdgeEntity</param>
		public RelationEdgeEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}

		/// <summary>Private CTor, for (des)serialization purposes</summary>
		protected RelationEdgeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads back the prototype written by GetObjectData; it is null when the entity was
			// marked for deletion at serialization time.
			this._relationEdgePrototype = (RelationEdgePrototypeEntity)info.GetValue("_relationEdgePrototype", typeof(RelationEdgePrototypeEntity));
			if(_relationEdgePrototype!=null)
			{
				// Event handlers are not serialized, so the save hook on the prototype is
				// re-attached here by hand.
				_relationEdgePrototype.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_relationEdgePrototypeReturnsNewIfNotFound = info.GetBoolean("_relationEdgePrototypeReturnsNewIfNotFound");
			_alwaysFetchRelationEdgePrototype = info.GetBoolean("_alwaysFetchRelationEdgePrototype");
			_alreadyFetchedRelationEdgePrototype = info.GetBoolean("_alreadyFetchedRelationEdgePrototype");

			// Runs after all members are restored so the field and persistence info is rebuilt for
			// the deserialized state.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Performs the desync setup when a FK field on this instance was changed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PerformDesyncSetupFKFieldChange
			// __LLBLGENPRO_USER_CODE_REGION_END
			switch((RelationEdgeFieldIndex)fieldIndex)
			{
				// Changing the foreign key makes the held prototype stale: it is unlinked
				// (signalling the prototype, keeping the new FK value) and marked unfetched so the
				// next read loads the matching row.
				case RelationEdgeFieldIndex.RelationEdgePrototypeID:
					DesetupSyncRelationEdgePrototype(true, false);
					_alreadyFetchedRelationEdgePrototype = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		/// <summary>Returns the inheritance info provider instance of the actual entity. This method is necessary to support inheritance in entities. It will return the singleton instance of the InheritanceInfoProvider.</summary>
		/// <returns>Inheritance info provider of the actual entity, or an empty reference if the entity isn't in a hierarchy.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <summary>Performs the post deserialization initialization routines. This method is only called for the most derived class. It allows entities to correct / update data which has been prepared by the deserialization routines.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading the loaded flag is derived from whether a prototype object was
			// read, since the flag itself is not part of that data.
			_alreadyFetchedRelationEdgePrototype = (_relationEdgePrototype != null);
		}
		/// <summary>Gets all the relations of this type which exist for the field with the fieldname specified</summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <remarks>Implements IEntity2.GetRelationsForFieldOfType</remarks>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return RelationEdgeEntity.GetRelationsForField(fieldName);
		}
		/// <summary>Gets all the relations of this type which exist for the field with the fieldname specified</summary>
		/// <param name="fieldName">Name of the field to get the relations for</param>
		/// <remarks>Implements IEntity2.GetRelationsForFieldOfType</remarks>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					// Only the "RelationEdgePrototype" name maps to a relation; any other name
					// yields an empty collection, never null.
					toReturn.Add(RelationEdgeEntity.Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeID);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A deleted entity does not carry its prototype into the serialized graph.
			info.AddValue("_relationEdgePrototype", (!this.MarkedForDeletion?_relationEdgePrototype:null));
			info.AddValue("_relationEdgePrototypeReturnsNewIfNotFound", _relationEdgePrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRelationEdgePrototype", _alwaysFetchRelationEdgePrototype);
			info.AddValue("_alreadyFetchedRelationEdgePrototype", _alreadyFetchedRelationEdgePrototype);

			base.GetObjectData(info, context);
		}

		/// <summary>Gets all relations of the RelationEdge entity.</summary>
		/// <returns>A list of all relations of this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new RelationEdgeRelations().GetAllRelations();
		}

		/// <summary>GetsRetrieves the related entity of type 'RelationEdgePrototypeEntity' using relation 'FK_RelationEdge_RelationEdge'</summary>
		/// <remarks>See the overloaded version of this method for more details</remarks>
		public RelationEdgePrototypeEntity GetSingleRelationEdgePrototype()
		{
			return GetSingleRelationEdgePrototype(false);
		}

		/// <summary>Retrieves the related entity of type 'RelationEdgePrototypeEntity' using relation 'FK_RelationEdge_RelationEdge'</summary>
		/// <param name="forceFetch">When set to true, the entity is always refetched directly from the database, instead of using the entity cache.</param>
		/// <returns>A fetched entity of type 'RelationEdgePrototypeEntity' if found.</returns>
		public virtual RelationEdgePrototypeEntity GetSingleRelationEdgePrototype(bool forceFetch)
		{
			// Lazy fetch runs when the prototype was never loaded, a refetch is forced, or
			// AlwaysFetch is set, but never while serializing, deserializing or in design mode, so
			// reading the property mid-serialization cannot trigger a database hit.
			if( ( !_alreadyFetchedRelationEdgePrototype || forceFetch || _alwaysFetchRelationEdgePrototype) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(RelationEdgeEntity.Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeID);
				// A fresh instance is created on every lazy load; it either receives the fetched
				// data or serves as the empty "new if not found" result.
				RelationEdgePrototypeEntity newEntity = new RelationEdgePrototypeEntity();
				// Enlisting the temporary entity lets the fetch read uncommitted rows of the
				// current transaction; it is removed again below when nothing was found.
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.RelationEdgePrototypeID);
				}
				if(fetchResult)
				{
					// With an active context, the context's existing instance for this PK replaces
					// the fetched one, so one prototype row maps to one object in that context.
					if(base.ActiveContext != null)
					{
						newEntity = (RelationEdgePrototypeEntity)base.ActiveContext.Get(newEntity);
					}
					RelationEdgePrototype = newEntity;
				}
				else
				{
					if(_relationEdgePrototypeReturnsNewIfNotFound)
					{
						// When lazy loading was skipped, an already set prototype is kept; only a
						// null one is replaced by the empty instance.
						if(performLazyLoading || _relationEdgePrototype == null)
						{
							RelationEdgePrototype = newEntity;
						}
					}
					else
					{
						// A failed fetch with ReturnsNewIfNotFound off clears the link, so the
						// getter returns null.
						RelationEdgePrototype = null;
					}
				}
				// Only a successful fetch marks the prototype as loaded; after a miss the next
				// read tries the database again.
				_alreadyFetchedRelationEdgePrototype = fetchResult;
				// The unfound temporary entity must leave the transaction, otherwise it would take
				// part in commit or rollback handling.
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _relationEdgePrototype;
		}

		/// <summary>Tests the original value of a field for NULL. </summary>
		/// <returns>True if the original value is null, false otherwise.</returns>
		/// <param name="fieldIndex">Index of the field to test the original value for for NULL.</param>
		public bool TestOriginalFieldValueForNull(RelationEdgeFieldIndex fieldIndex)
		{
			return (Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests the current value of a field for NULL.</summary>
		/// <returns>True if the current value is null, false otherwise.</returns>
		/// <param name="fieldIndex">Index of the field test the current value for for NULL.</param>
		public bool TestCurrentFieldValueForNull(RelationEdgeFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Performs the insert of the entity in the persistent storage. Uses the current transaction.</summary>
		/// <returns>true if the insert succeeded</returns>
		protected override bool InsertEntity()
		{
			// Insert and update run through the entity's current transaction, if any.
			RelationEdgeDAO dao = (RelationEdgeDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		/// <summary>Adds entity dependencies to the passed context.</summary>
		protected override void AddInternalsToContext()
		{
			// The prototype joins the same context, keeping one instance per row in that context.
			if(_relationEdgePrototype!=null) { _relationEdgePrototype.ActiveContext = this.ActiveContext; }
		}

		/// <summary>Performs the save action of the entity to persistent storage, using the current transaction, and if available the updateRestriction.</summary>
		/// <returns>True if succeeded, false if unsuccessful or if optimistic concurrency was used and the save was unsuccessful.</returns>
		protected override bool UpdateEntity()
		{
			RelationEdgeDAO dao = (RelationEdgeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the save action of the entity to persistent storage, using the current transaction, and if available the updateRestriction.</summary>
		/// <param name="updateRestriction">IPredicateExpression containing just the filterclause for the query.</param>
		/// <returns>True if succeeded, false if unsuccessful or if optimistic concurrency was used and the save was unsuccessful.</returns>
		/// <remarks>Do not use this method for entity risky save operations. Use ConcurrencyPredicateFactory to produce a concurrency predicate.</remarks>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RelationEdgeDAO dao = (RelationEdgeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			// A new empty entity starts with fresh fields and IsNew set, so saving it inserts.
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END			
			OnInitialized();
		}
		
		/// <summary>Creates a new Fields object for this entity with the field information initialized in it</summary>
		/// <returns>A reference to the newly created fields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity);
		}
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new transaction object</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new ITypeDefaultValue instance which is used by this entity to retrieve default values.</summary>
		/// <returns>ITypeDefaultValue implementation</returns>
		/// <remarks>Only used by generated code.</remarks>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Generates data which describes which entities are related with the current entity and where the related fields are mapped onto. </summary>
		/// <returns>Dictionary with per name of the sub-entity the related entity, or a collection with related entities.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("RelationEdgePrototype", _relationEdgePrototype);
			return toReturn;
		}

		/// <summary> Initializes the class with the passed in parameters</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="validator">The custom validator object for this RelationEdgeEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			// Members are reset before the fetch so that any prefetch path filling the prototype
			// is not wiped afterwards.
			this.Validator = validator;
			InitClassMembers();

			this.Fields = CreateFields();
			// Fields must exist before Fetch writes the PK into them; a missing row leaves the
			// entity treated as new, so a later save inserts.
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitialized();
		}
	
		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_relationEdgePrototype = null;
			// By default a missing prototype yields an empty new instance rather than null.
			_relationEdgePrototypeReturnsNewIfNotFound = true;
			_alwaysFetchRelationEdgePrototype = false;
			_alreadyFetchedRelationEdgePrototype = false;
			
			// Dependency injection runs after the defaults so injected values are not overwritten
			// by them.
			PerformDependencyInjection();
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			// Every mapped field gets an empty custom-property table, so lookups by any of the
			// five field names always find an entry.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RelationEdgePrototypeID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Active", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Passive", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
		}

		/// <summary>Removes the sync logic for member _relationEdgePrototype</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will reset the FK fields that are mapped to this relation as well.</param>
		private void DesetupSyncRelationEdgePrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			// Unlinks the current prototype, drops the property-changed handler, optionally tells
			// the prototype to remove this edge and optionally resets RelationEdgePrototypeID.
			PerformDesetupSyncRelatedEntity( _relationEdgePrototype, new PropertyChangedEventHandler( OnRelationEdgePrototypePropertyChanged ), "RelationEdgePrototype", RelationEdgeEntity.Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeID, true, signalRelatedEntity, "RelationEdge", resetFKFields, new int[] { (int)RelationEdgeFieldIndex.RelationEdgePrototypeID } );
			// Cleared after the framework call, which still needs the old reference to unhook it.
			_relationEdgePrototype = null;
		}

		/// <summary>Sets up the sync logic for member _relationEdgePrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRelationEdgePrototype(IEntity relatedEntity)
		{
			// Assigning the same instance again is a no-op, so no unhook/rehook churn and no FK
			// reset happens.
			if(_relationEdgePrototype!=relatedEntity)
			{
				// The old prototype is detached with FK reset before the new one is attached; the
				// setup call then writes the new prototype's key into RelationEdgePrototypeID.
				DesetupSyncRelationEdgePrototype(true, true);
				_relationEdgePrototype = (RelationEdgePrototypeEntity)relatedEntity;
				// Passing the loaded flag by reference lets the framework mark the prototype as
				// fetched once linked.
				this.PerformSetupSyncRelatedEntity( _relationEdgePrototype, new PropertyChangedEventHandler( OnRelationEdgePrototypePropertyChanged ), "RelationEdgePrototype", RelationEdgeEntity.Relations.RelationEdgePrototypeEntityUsingRelationEdgePrototypeID, true, ref _alreadyFetchedRelationEdgePrototype, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRelationEdgePrototypePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// No prototype property is mirrored into this entity, so every change notification is
			// ignored.
			switch( e.PropertyName )
			{
				default:
					break;
			}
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
				case "RelationEdgePrototype":
					// Prefetched data counts as loaded, so the getter will not refetch it lazily.
					_alreadyFetchedRelationEdgePrototype = true;
					this.RelationEdgePrototype = (RelationEdgePrototypeEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection. Uses the field name to identify which RelatedEntity property to set (the collection or the single entity).</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field which is mapped onto the property to set.</param>
		/// <remarks>Don't use this method directly, use the generated properties instead.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					SetupSyncRelationEdgePrototype(relatedEntity);
					break;
				default:
					break;
			}
		}
		/// <summary>Unsets the related entity property which has as field name the name specified. Unsets either the single entity or the whole collection.</summary>
		/// <param name="relatedEntity">Entity to unset.</param>
		/// <param name="fieldName">Name of the field which is mapped onto the property to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		/// <remarks>Don't use this method directlym use the generated properties instead.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RelationEdgePrototype":
					// Called from the prototype side, so it is not signalled back; the FK field is
					// reset.
					DesetupSyncRelationEdgePrototype(false, true);
					break;
				default:
					break;
			}
		}
		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields). These entities will have to be persisted after this entity during a recursive save.</summary>
		/// <returns>ArrayList with entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Nothing references this edge, so no entity needs saving after it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields). These entities will have to be persisted first, in order for this entity to be able to be persisted.</summary>
		/// <returns>ArrayList with entities</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The prototype must be saved before this edge, because this edge holds its key as a
			// foreign key.
			if(_relationEdgePrototype!=null)
			{
				toReturn.Add(_relationEdgePrototype);
			}
			return toReturn;
		}
		/// <summary>Gets a List of all entity collections stored as member variables in this entity. </summary>
		/// <returns>A List with references to all the IEntityCollection typed member variables of this entity.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}


		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD) 
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, (Context) null, (ExcludeIncludeFieldsList) null);
		}
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="prefetchPathToUse">A PrefetchPath object tree with the subsequently related entities to fetch in the one query.</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse) 
		{
			return FetchUsingPK(iD, prefetchPathToUse, (Context) null, (ExcludeIncludeFieldsList) null);
		}
	
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="prefetchPathToUse">A PrefetchPath object tree with the subsequently related entities to fetch in the one query.</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as a custom context in a so called 'scoped refetch'</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse) 
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="prefetchPathToUse">A PrefetchPath object tree with the subsequently related entities to fetch in the one query.</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as a custom context in a so called 'scoped refetch'</param>
		/// <param name="excludedIncludedFields">The exclude/include fields list to use for the fetch, which will be translated to a prefetch path to use for the actual query.</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields) 
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary> Refetches this entity from the persistent storage. If the entity doesn't exist anymore in the persistent storage, the entity is called 'dirty'</summary>
		/// <returns>True if refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch uses the current ID; if the row is gone the result is false.
			return Fetch(this.ID, null, null, null);
		}
		
		/// <summary>Fetches info from the persistent storage given the PK of the entity passed. PK has to be set correctly. All fetch code is routed through this method.</summary>
		/// <param name="iD">PK value for RelationEdge which data should be fetched into this RelationEdge object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as a custom context in a so called 'scoped refetch'. If null, no scoped refetch will take place</param>
		/// <param name="excludedIncludedFields">The exclude/include fields list to use for the fetch, which will be translated to a prefetch path to use for the actual query. If not empty, it will take precedence over an manually passed in prefetchpath.</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The PK is written forcibly, bypassing change tracking, so the fetch query can
				// filter on it without marking the entity dirty.
				Fields[(int)RelationEdgeFieldIndex.ID].ForcedCurrentValueWrite(iD);

				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by field state, not the DAO call; a missing row leaves the
				// entity unfetched and this returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, keeping the
				// OnFetch/OnFetchComplete pair balanced.
				OnFetchComplete();
			}
		}
		/// <summary>Gets a new DAO instance so it can be used to persist itself</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRelationEdgeDAO();
		}

		/// <summary>Creates the entity factory for this type of entity</summary>
		/// <returns>A newly created entity factory</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RelationEdgeEntityFactory();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Static property which provides direct access to a hashtable containing the custom properties for this entity.</summary>
		/// <value>Hashtable</value>
		public static Dictionary<string, string> CustomProperties { get { return _customProperties;}}
		#endregion

		#region Field Custom Property Hashtable Setup
		/// <summary> Static property which provides direct access to a hashtable containing the field custom properties for this entity.</summary>
		/// <value>Dictionary</value>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;}}

		#endregion
		
		/// <summary>Gets the relations of this entity with other entities. Also usable for Linq queries: SelfServicing based Linq queries need Relations for the joins to construct.</summary>
		public static RelationEdgeRelations Relations { get { return new RelationEdgeRelations();}}

		/// <summary> Gets the custom properties hashtable per field.</summary>
		/// <value>Dictionary of Dictionaries which represent custom properties on the fields of this entity</value>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return RelationEdgeEntity.FieldsCustomProperties;}}

		/// <summary>Returns a new IPrefetchPathElement object which contains in it the information to prefetch the related entities of the 'RelationEdge' entity type</summary>
		public static IPrefetchPathElement PrefetchPathRelationEdgePrototype { get { return new PrefetchPathElement(new RelationEdgePrototypeCollection(), (IEntityRelation)GetRelationsForField("RelationEdgePrototype")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity, 0, null, null, null, "RelationEdgePrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }

		/// <summary>The ID property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationEdge"."ID".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)RelationEdgeFieldIndex.ID, true); }
			set	{ SetValue((int)RelationEdgeFieldIndex.ID, value, true); }
		}

		/// <summary>The RelationEdgePrototypeID property of the Entity RelationEdge<br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "RelationEdge"."RelationEdgePrototypeID".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Guid RelationEdgePrototypeID
		{
			get { return (System.Guid)GetValue((int)RelationEdgeFieldIndex.RelationEdgePrototypeID, true); }
			set	{ SetValue((int)RelationEdgeFieldIndex.RelationEdgePrototypeID, value, true); }
		}

		/// <summary>The Active property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationEdge"."Active".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Active
		{
			get { return (System.String)GetValue((int)RelationEdgeFieldIndex.Active, true); }
			set	{ SetValue((int)RelationEdgeFieldIndex.Active, value, true); }
		}

		/// <summary>The Passive property of the Entity RelationEdge<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RelationEdge"."Passive".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Passive
		{
			get { return (System.String)GetValue((int)RelationEdgeFieldIndex.Passive, true); }
			set	{ SetValue((int)RelationEdgeFieldIndex.Passive, value, true); }
		}

		/// <summary>The Date property of the Entity RelationEdge<br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "RelationEdge"."Date".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.DateTime> Date
		{
			// Date is nullable in the table, so its getter returns null for a DB null instead of a
			// type default.
			get { return (Nullable<System.DateTime>)GetValue((int)RelationEdgeFieldIndex.Date, false); }
			set	{ SetValue((int)RelationEdgeFieldIndex.Date, value, true); }
		}

		/// <summary>Gets / sets related entity of type 'RelationEdgePrototypeEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual RelationEdgePrototypeEntity RelationEdgePrototype
		{
			get
			{
				return GetSingleRelationEdgePrototype(false);
			}
			set
			{
				// During deserialization only this side is linked; the prototype's side is
				// restored by its own deserialization.
				if(this.IsDeserializing)
				{
					SetupSyncRelationEdgePrototype(value);
				}
				else
				{
					// Setting null asks the prototype to drop this edge, which calls back into
					// UnsetRelatedEntity and clears the reference and FK here.
					if(value==null)
					{
						if(_relationEdgePrototype!=null)
						{
							_relationEdgePrototype.UnsetRelatedEntity(this, "RelationEdge");
						}
					}
					else
					{
						// The prototype adds this edge on its side and calls back
						// SetRelatedEntity, which links this side and copies the key.
						if(_relationEdgePrototype!=value)
						{
							value.SetRelatedEntity(this, "RelationEdge");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity of property RelationEdgePrototype is always fetched when the property is accesed (so forced fetch).</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRelationEdgePrototype
		{
			get	{ return _alwaysFetchRelationEdgePrototype; }
			set	{ _alwaysFetchRelationEdgePrototype = value; }
		}

		/// <summary>Gets / sets value indicating if the related entity of property RelationEdgePrototype is already fetched. Setting to false, will force a refetch the next time the property is accessed (if not null).</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRelationEdgePrototype
		{
			get { return _alreadyFetchedRelationEdgePrototype;}
			set 
			{
				// Resetting the flag from true to false also drops the held prototype, so the next
				// read fetches it again.
				if(_alreadyFetchedRelationEdgePrototype && !value)
				{
					this.RelationEdgePrototype = null;
				}
				_alreadyFetchedRelationEdgePrototype = value;
			}
		}

		/// <summary>Gets / sets value indicating if the related entity of property RelationEdgePrototype will return a new instance if the related entity isn't found in the database if the related entity is NULL in this instance. If false, the related entity will not be fetched and it will remain NULL if there is no related entity found in the database.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool RelationEdgePrototypeReturnsNewIfNotFound
		{
			get { return _relationEdgePrototypeReturnsNewIfNotFound; }
			set { _relationEdgePrototypeReturnsNewIfNotFound = value; }
		}

		/// <summary>Returns true if this entity is participating in an entity hierarchy</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Returns the inheritance hierarchy type this instance is in, using the entity type code (ModelInfoProviderSingleton.RelationEdgeEntity) defined for the private field used for inheritance state. </summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the custom properties hashtable which contains custom properties for the entity. Method is necessary because if you make a subclass of an LLBLGen Pro entity class, the static hashtable
		/// is NOT inherited.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get
			{
				return RelationEdgeEntity.CustomProperties;
			}
		}
		/// <summary>Returns the value of the entity discriminator field used for inheritance scenarios (see as well LLBLGenProIsInHierarchyOfType)</summary>
		/// <remarks>Used by the core library in TargetPerEntity projections.</remarks>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity; }
		}
		
		/// <summary>Returns the value of the Entity Name field. If a hierarchy exists, it still always returns the name defined for this type of entity, regardless of the actual entity type.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName { get { return "RelationEdgeEntity";}}
		
		#region Included code

		#endregion
	}
}
