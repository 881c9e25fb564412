namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
	using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
	using ELDETEC.SOLLALOR.Service.Database.RelationClasses;
	
	/// <summary>
	/// Base class for the RelationEdgePrototypeEntity class.
	/// </summary>
	[Serializable]
	public abstract class RelationEdgePrototypeEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection	_relationEdge;
		private bool	_alwaysFetchRelationEdge, _alreadyFetchedRelationEdge;
		private RelationPrototypeEntity _relationPrototype;
		private bool	_alwaysFetchRelationPrototype, _alreadyFetchedRelationPrototype, _relationPrototypeReturnsNewIfNotFound;

		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is referenced.</summary>
		static RelationEdgePrototypeEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>
		/// All names of fields mapped onto a relation.
		/// </summary>
		public static class MemberNames
		{
			/// <summary> Member name RelationPrototype</summary>
			public static readonly string RelationPrototype = "RelationPrototype";
			/// <summary> Member name RelationEdge</summary>
			public static readonly string RelationEdge = "RelationEdge";
		}

		/// <summary> CTor</summary>
		public RelationEdgePrototypeEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		public RelationEdgePrototypeEntityBase(System.Guid iD)
		{
			InitClassFetch(iD, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RelationEdgePrototypeEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="validator">The custom validator object for this RelationEdgePrototypeEntity</param>
		public RelationEdgePrototypeEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}

		/// <summary>Protected CTor for deserialization</summary>
		protected RelationEdgePrototypeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_relationEdge = (ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection)info.GetValue("_relationEdge", typeof(ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection));
			_alwaysFetchRelationEdge = info.GetBoolean("_alwaysFetchRelationEdge");
			_alreadyFetchedRelationEdge = info.GetBoolean("_alreadyFetchedRelationEdge");

			_relationPrototype = (RelationPrototypeEntity)info.GetValue("_relationPrototype", typeof(RelationPrototypeEntity));
			if(_relationPrototype!=null)
			{
				_relationPrototype.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_relationPrototypeReturnsNewIfNotFound = info.GetBoolean("_relationPrototypeReturnsNewIfNotFound");
			_alwaysFetchRelationPrototype = info.GetBoolean("_alwaysFetchRelationPrototype");
			_alreadyFetchedRelationPrototype = info.GetBoolean("_alreadyFetchedRelationPrototype");

			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

			/// <summary>Performs the desync setup when a FK field has been changed. This method will desync the current related entity and depending on the fieldIndex specified will sync with a new related entity.</summary>
			/// <param name="fieldIndex">Index of the field which value changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((RelationEdgePrototypeFieldIndex)fieldIndex)
			{
				case RelationEdgePrototypeFieldIndex.RelationPrototypeID:
					DesetupSyncRelationPrototype(true, false);
					_alreadyFetchedRelationPrototype = false;
					break;

				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is a shortcut for DataAccessAdapterBase.InheritanceInfoProviderInstance</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>
		/// Post read xml fixups. This routine is called when an entity has been read from an XML file. This routine sets all the internal flags
		/// so it's clear which data has been loaded. 
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedRelationEdge = (_relationEdge.Count > 0);
			_alreadyFetchedRelationPrototype = (_relationPrototype != null);
		}

		/// <summary> Gets the relations the entity with the specified fieldname has with other entities. Use the static Relations classes in the
		/// DaoClasses namespace.</summary>
		/// <returns>RelationCollection with the relations the entity has.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relations the entity with the specified fieldname has with other entities. Use the static Relations classes in the
		/// DaoClasses namespace.</summary>
		/// <returns>RelationCollection with the relations the entity has.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "RelationPrototype":
					toReturn.Add(Relations.RelationPrototypeEntityUsingRelationPrototypeID);
					break;
				case "RelationEdge":
					toReturn.Add(Relations.RelationEdgeEntityUsingRelationEdgePrototypeID);
					break;
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Gets all related data objects, stored in the property store of this instance, and their currently set related entities</summary>
		/// <returns>A dictionary with per key (the property name of the referencing property) a Dictionary with the key the related entities property name, and as value the referenced entity.</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("RelationPrototype", _relationPrototype);
			toReturn.Add("RelationEdge", _relationEdge);
			return toReturn;
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>The data returned should not be modified in any way</remarks>
		[XmlIgnore]
		[Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties;}}

		#if !CF
		[EditorBrowsable(EditorBrowsableState.Never)]
		#endif
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_relationEdge", (!this.MarkedForDeletion?_relationEdge:null));
			info.AddValue("_alwaysFetchRelationEdge", _alwaysFetchRelationEdge);
			info.AddValue("_alreadyFetchedRelationEdge", _alreadyFetchedRelationEdge);
			info.AddValue("_relationPrototype", (!this.MarkedForDeletion?_relationPrototype:null));
			info.AddValue("_relationPrototypeReturnsNewIfNotFound", _relationPrototypeReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRelationPrototype", _alwaysFetchRelationPrototype);
			info.AddValue("_alreadyFetchedRelationPrototype", _alreadyFetchedRelationPrototype);
			
			base.GetObjectData(info, context);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		#if !CF
		[EditorBrowsable(EditorBrowsableState.Never)]
		#endif
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "RelationPrototype":
					_alreadyFetchedRelationPrototype = true;
					this.RelationPrototype = (RelationPrototypeEntity)entity;
					break;
				case "RelationEdge":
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

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field.</param>
		#if !CF
		[EditorBrowsable(EditorBrowsableState.Never)]
		#endif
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
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal a N:1 relation between both entities for each entity set.</param>
		#if !CF
		[EditorBrowsable(EditorBrowsableState.Never)]
		#endif
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "RelationPrototype":
					DesetupSyncRelationPrototype(false, true);
					break;
				case "RelationEdge":
					base.PerformRelatedEntityRemoval(_relationEdge, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of all the entities this entity instance has a depending relationship with. With depending relationship is meant that this entity entity is dependent on the returned entities, for example because those entities hold FK fields to this entity. </summary>
		/// <returns>Collection of all the related entities which are depending on this entity, thus are dependent on this entity.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}


		/// <summary>Gets a collection of all the entities this entity instance has a depedent relationship with. With dependent relationship is meant that this entity is depending on the returned entities, for example because this entity has FK fields to those entities.</summary>
		/// <returns>Collection of all the related entities which are depending on this entity, thus this entity is dependent on those entities.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_relationPrototype!=null)
			{
				toReturn.Add(_relationPrototype);
			}
			return toReturn;
		}


		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This methods is used by DataAccessAdapter recursive delete and save methods.</summary>
		/// <returns>List with typed ArrayLists with entities, one per related entity collection available.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_relationEdge);
			return toReturn;
		}


		/// <summary> Fetches the entity from the persistent storage using the PK specified as argument</summary>
		/// <returns>Fetch succeeded</returns>
		public bool FetchUsingPK(System.Guid iD) 
		{
			return FetchUsingPK( iD, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the entity from the persistent storage using the PK specified as argument</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>Fetch succeeded</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse) 
		{
			return FetchUsingPK( iD, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the entity from the persistent storage using the PK specified as argument</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context instance. Will be used as the context to fetch the entity into.</param>
		/// <returns>Fetch succeeded</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse) 
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the entity from the persistent storage using the PK specified as argument</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context instance. Will be used as the context to fetch the entity into.</param>
		/// <param name="excludedIncludedFields">Optional list of fields which have to be excluded or included in the query to fetch the entity.</param>
		/// <returns>Fetch succeeded</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields) 
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		
		public override bool Refetch()
		{
			return Fetch(this.ID, null, null, null);
		}

			/// <summary>Tests if the value for the fieldindex specified is NULL. </summary>
			/// <param name="fieldIndex">Index of the field to test if it equals null</param>
			/// <returns>true if the value is null, false otherwise. It returns also false
			/// if the field doesn't exist in the entity. </returns>
		public bool TestOriginalFieldValueForNull(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary>Tests if the current value for the fieldindex specified is NULL. </summary>
		/// <param name="fieldIndex">Index of the field to test if it equals null</param>
		/// <returns>true if the value is null, false otherwise. It returns also false
		/// if the field doesn't exist in the entity. </returns>
		public bool TestCurrentFieldValueForNull(RelationEdgePrototypeFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of this entity, as well as the relations of entities this entity has a dependent relation with (so the relations in directions they're marked dependent)</summary>
		/// <returns>IEntityRelation objects which together form the dependency tree for this object</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.RelationEdgePrototypeRelations().GetAllRelations();
		}

		#region Custom Relatem Related Entities code
		/// <summary> Retrieves in a collection (RelationEdgeCollection) all related entities of type 'RelationEdgeEntity'. If they are not loaded, they will be fetched from the persistent storage. The resultset is limited to entities relatable to this entity only. </summary>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch)
		{
			return GetMultiRelationEdge(forceFetch, _relationEdge.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves in a collection (RelationEdgeCollection) all related entities of type 'RelationEdgeEntity'. If they are not loaded, they will be fetched from the persistent storage. The resultset is filtered as the passed filter specifies.</summary>
		/// <param name="filter">Additional filter to limit the resultset below the set limit as specified in the relation between RelationEdgeEntity and RelationEdgePrototypeEntity in the casing of the related entity being a subtype. If the QueryStartingPoint has a QueryTarget which isn't the same as the one set in the relation, the one in the relation will be changed into the one specified in the QueryStartingPoint object.</param>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiRelationEdge(forceFetch, _relationEdge.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in a collection (RelationEdgeCollection) all related entities of type 'RelationEdgeEntity'. If they are not loaded, they will be fetched from the persistent storage. Subtype constraintst are defined by the passed entityFactory to use.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use while fetching the related entities. By passing a different factory, the entities can both be fetched here using their type as well as all subtypes of that type</param>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiRelationEdge(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves in a collection (RelationEdgeCollection) all related entities of type 'RelationEdgeEntity'. If they are not loaded, they will be fetched from the persistent storage. Subtype constraintst are defined by the passed entityFactory to use.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use while fetching the related entities. By passing a different factory, the entities can both be fetched here using their type as well as all subtypes of that type</param>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection GetMultiRelationEdge(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedRelationEdge || forceFetch || _alwaysFetchRelationEdge) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				// not already fetched, still not loaded and fetch required. Fetch the data.
				if(this.ParticipatesInTransaction)
				{
					if(!_relationEdge.ParticipatesInTransaction)
					{
						base.Transaction.Add(_relationEdge);
					}
				}

				_relationEdge.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_relationEdge.EntityFactoryToUse = entityFactoryToUse;
				}
				_relationEdge.GetMultiManyToOne(this, filter);
				_relationEdge.SuppressClearInGetMulti=false;
				_alreadyFetchedRelationEdge = true;
			}
			return _relationEdge;
		}

		/// <summary> Sets the collection parameters for the collection for 'RelationEdge'. These settings will be taken into account
		/// when the property RelationEdge is requested or GetMultiRelationEdge is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clause to use when fetching the collection 'RelationEdge'.</param>
		public virtual void SetCollectionParametersRelationEdge(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_relationEdge.SortClauses=sortClauses;
			_relationEdge.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		#endregion

		#region Custom Relone Related Entity code
		/// <summary> Retrieves in a per-instance fetched entity all related entities of type 'RelationPrototypeEntity'. If it is not loaded, it will be fetched from the persistent storage. When the instance was not fetched and no related entity is found in the database, the behavior depends on the setting of the property 'RelationPrototypeReturnsNewIfNotFound'. The resultset is filtered as the passed filter specifies.</summary>
		public RelationPrototypeEntity GetSingleRelationPrototype()
		{
			return GetSingleRelationPrototype(false);
		}
		
		/// <summary> Retrieves in a per-instance fetched entity all related entities of type 'RelationPrototypeEntity'. If it is not loaded, it will be fetched from the persistent storage. When the instance was not fetched and no related entity is found in the database, the behavior depends on the setting of the property 'RelationPrototypeReturnsNewIfNotFound'.</summary>
		public virtual RelationPrototypeEntity GetSingleRelationPrototype(bool forceFetch)
		{
			if( ( !_alreadyFetchedRelationPrototype || forceFetch || _alwaysFetchRelationPrototype) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.RelationPrototypeEntityUsingRelationPrototypeID);
				RelationPrototypeEntity relatedEntity = new RelationPrototypeEntity();			
				if(this.ParticipatesInTransaction)
				{
					base.Transaction.Add(relatedEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = relatedEntity.FetchUsingPK(this.RelationPrototypeID);
				}
				if(fetchResult)
				{
					if(base.ActiveContext!=null)
					{
						relatedEntity = (RelationPrototypeEntity)base.ActiveContext.Get(relatedEntity);
					}
					this.RelationPrototype = relatedEntity;
				}
				else
				{
					if(_relationPrototypeReturnsNewIfNotFound)
					{
						if(performLazyLoading || (!performLazyLoading && _relationPrototype==null))
						{
							this.RelationPrototype = relatedEntity;
						}
					}
					else
					{
						this.RelationPrototype = null;
					}
				}
				_alreadyFetchedRelationPrototype = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(relatedEntity);
				}
			}
			return _relationPrototype;
		}
		#endregion


		/// <summary>Inserts this entity in the persistent storage. </summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO)this.CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}
		
		/// <summary>
		/// Adds the internal objects of this entity to the context specified.
		/// </summary>
		protected override void AddInternalsToContext()
		{
			_relationEdge.ActiveContext = base.ActiveContext;
			if(_relationPrototype!=null)
			{
				_relationPrototype.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Updates this entity in the persistent storage. </summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary>Updates this entity in the persistent storage with the filter specified. </summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO dao = (ELDETEC.SOLLALOR.Service.Database.DaoClasses.RelationEdgePrototypeDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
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

		
		/// <summary>Creates the fields collection for this entity. Is also used by the CTor.</summary>
		/// <returns>A ready to use IEntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity);
		}

		/// <summary> Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.SOLLALOR.Service.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates a new ITypeDefaultValue instance</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.SOLLALOR.Service.Database.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary> Initializes the class for fetching the entity with the PK specified.</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="validator">The Validator object for this RelationEdgePrototypeEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// create fields
			this.Fields = CreateFields();
			
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;
			OnInitialized();
		}


		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_relationEdge = new ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection( new ELDETEC.SOLLALOR.Service.Database.FactoryClasses.RelationEdgeEntityFactory());
			_relationEdge.SetContainingEntityInfo(this, "RelationEdgePrototype");
			_alwaysFetchRelationEdge = false;
			_alreadyFetchedRelationEdge = false;
			_relationPrototype = null;
			_relationPrototypeReturnsNewIfNotFound = true;
			_alwaysFetchRelationPrototype = false;
			_alreadyFetchedRelationPrototype = false;
			this.PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RelationPrototypeID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ActiveType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PassiveType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DateField", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemEdge", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _relationPrototype</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRelationPrototype(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _relationPrototype, new PropertyChangedEventHandler( OnRelationPrototypePropertyChanged ), "RelationPrototype", Relations.RelationPrototypeEntityUsingRelationPrototypeID, true, signalRelatedEntity, "RelationEdgePrototype", resetFKFields, new int[] { (int)RelationEdgePrototypeFieldIndex.RelationPrototypeID } );
			_relationPrototype = null;
		}
		
		/// <summary> Sets up the sync logic for member _relationPrototype</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRelationPrototype(IEntity relatedEntity)
		{
			if(_relationPrototype!=relatedEntity)
			{
				DesetupSyncRelationPrototype(true, true);
				_relationPrototype = (RelationPrototypeEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _relationPrototype, new PropertyChangedEventHandler( OnRelationPrototypePropertyChanged ), "RelationPrototype", Relations.RelationPrototypeEntityUsingRelationPrototypeID, true, ref _alreadyFetchedRelationPrototype, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRelationPrototypePropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary> Fetches the entity from the persistent storage using the PK specified as argument</summary>
		/// <param name="iD">PK value for RelationEdgePrototype which data should be fetched into this RelationEdgePrototype object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				base.Fields[(int)RelationEdgePrototypeFieldIndex.ID].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (base.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary> Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRelationEdgePrototypeDAO();
		}
		
		/// <summary> Creates the entity factory for this type.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RelationEdgePrototypeEntityFactory();
		}

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static RelationEdgePrototypeRelations Relations
		{
			get	{ return new RelationEdgePrototypeRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public  static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'RelationEdge' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathRelationEdge
		{
			get { return new PrefetchPathElement(new ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection(), (IEntityRelation)GetRelationsForField("RelationEdge")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgeEntity, 0, null, null, null, "RelationEdge", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'RelationPrototype'  for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathRelationPrototype
		{
			get { return new PrefetchPathElement(new ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationPrototypeCollection(), (IEntityRelation)GetRelationsForField("RelationPrototype")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationPrototypeEntity, 0, null, null, null, "RelationPrototype", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "RelationEdgePrototypeEntity";}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public  static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity RelationEdgePrototype</summary>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)RelationEdgePrototypeFieldIndex.ID, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.ID, value, true); }
		}

		/// <summary> The RelationPrototypeID property of the Entity RelationEdgePrototype</summary>
		public virtual System.Guid RelationPrototypeID
		{
			get { return (System.Guid)GetValue((int)RelationEdgePrototypeFieldIndex.RelationPrototypeID, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.RelationPrototypeID, value, true); }
		}

		/// <summary> The ActiveType property of the Entity RelationEdgePrototype</summary>
		public virtual System.Int32 ActiveType
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.ActiveType, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.ActiveType, value, true); }
		}

		/// <summary> The PassiveType property of the Entity RelationEdgePrototype</summary>
		public virtual System.Int32 PassiveType
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.PassiveType, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.PassiveType, value, true); }
		}

		/// <summary> The DateField property of the Entity RelationEdgePrototype</summary>
		public virtual System.Int32 DateField
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.DateField, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.DateField, value, true); }
		}

		/// <summary> The IsSystemEdge property of the Entity RelationEdgePrototype</summary>
		public virtual System.Int32 IsSystemEdge
		{
			get { return (System.Int32)GetValue((int)RelationEdgePrototypeFieldIndex.IsSystemEdge, true); }
			set	{ SetValue((int)RelationEdgePrototypeFieldIndex.IsSystemEdge, value, true); }
		}

		/// <summary> Retrieves all related entities of type 'RelationEdgeEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.RelationEdgeCollection RelationEdge
		{
			get	{ return GetMultiRelationEdge(false); }
		}

		/// <summary> Sets / gets the lazy loading flag for RelationEdge. When set to true, RelationEdge is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time RelationEdge is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRelationEdge
		{
			get	{ return _alwaysFetchRelationEdge; }
			set	{ _alwaysFetchRelationEdge = value; }	
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property RelationEdge already has been fetched. Setting this property to false when RelationEdge has been fetched
		/// will clear the RelationEdge collection well. Setting this property to true while RelationEdge hasn't been fetched disables lazy loading for RelationEdge</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRelationEdge
		{
			get { return _alreadyFetchedRelationEdge;}
			set 
			{
				if(_alreadyFetchedRelationEdge && !value && (_relationEdge != null))
				{
					_relationEdge.Clear();
				}
				_alreadyFetchedRelationEdge = value;
			}
		}

		/// <summary> Gets / sets related entity of type 'RelationPrototypeEntity'. This property is not visible in databound grids.
		/// Setting this property to a new object will make the load-on-demand feature to stop fetching data from the database, until you set this
		/// property to null. Setting this property to an entity will make sure that FK-PK relations are synchronized when appropriate.</summary>
		[Browsable(false)]
		public virtual RelationPrototypeEntity RelationPrototype
		{
			get	{ return GetSingleRelationPrototype(false); }
			set 
			{ 
				if(this.IsDeserializing)
				{
					SetupSyncRelationPrototype(value);
				}
				else
				{
					if(value==null)
					{
						if(_relationPrototype != null)
						{
							_relationPrototype.UnsetRelatedEntity(this, "RelationEdgePrototype");
						}
					}
					else
					{
						if(_relationPrototype!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "RelationEdgePrototype");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for RelationPrototype. When set to true, RelationPrototype is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time RelationPrototype is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRelationPrototype
		{
			get	{ return _alwaysFetchRelationPrototype; }
			set	{ _alwaysFetchRelationPrototype = value; }	
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property RelationPrototype already has been fetched. Setting this property to false when RelationPrototype has been fetched
		/// will set RelationPrototype to null as well. Setting this property to true while RelationPrototype hasn't been fetched disables lazy loading for RelationPrototype</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRelationPrototype
		{
			get { return _alreadyFetchedRelationPrototype;}
			set 
			{
				if(_alreadyFetchedRelationPrototype && !value)
				{
					this.RelationPrototype = null;
				}
				_alreadyFetchedRelationPrototype = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property RelationPrototype is not found
		/// in the database. When set to true, RelationPrototype will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[Browsable(false)]
		public bool RelationPrototypeReturnsNewIfNotFound
		{
			get	{ return _relationPrototypeReturnsNewIfNotFound; }
			set { _relationPrototypeReturnsNewIfNotFound = value; }	
		}

		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns the ELDETEC.SOLLALOR.Service.Database.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ELDETEC.SOLLALOR.Service.Database.EntityType.RelationEdgePrototypeEntity; }
		}
	}
}
