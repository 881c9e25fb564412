using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.DaoClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.RelationClasses;

namespace ELDETEC.SOLLALOR.Service.Database.EntityClasses
{
	/// <summary>Base class for the DefinedFieldPrototypeEntity class.</summary>
	[global::System.Serializable]
	public abstract class DefinedFieldPrototypeEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection	_assignedDefinedFieldPrototypes;
		private bool	_alwaysFetchAssignedDefinedFieldPrototypes, _alreadyFetchedAssignedDefinedFieldPrototypes;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static DefinedFieldPrototypeEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public DefinedFieldPrototypeEntityBase() : base()
		{
			InitClassEmpty(null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		public DefinedFieldPrototypeEntityBase(System.Guid iD) : base()
		{
			InitClassFetch(iD, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		public DefinedFieldPrototypeEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="validator">The custom validator object for this DefinedFieldPrototypeEntity</param>
		public DefinedFieldPrototypeEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected DefinedFieldPrototypeEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_assignedDefinedFieldPrototypes = (ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection)info.GetValue("_assignedDefinedFieldPrototypes", typeof(ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection));
			_alwaysFetchAssignedDefinedFieldPrototypes = info.GetBoolean("_alwaysFetchAssignedDefinedFieldPrototypes");
			_alreadyFetchedAssignedDefinedFieldPrototypes = info.GetBoolean("_alreadyFetchedAssignedDefinedFieldPrototypes");

			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup required for an FK field change. Used for entities with concurrency predicates.</summary>
		/// <param name="fieldIndex">Index of the FK field of which the value has changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex) { base.PerformDesyncSetupFKFieldChange(fieldIndex);}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}


		/// <summary>Post read xml fixups, called when an entity is completely synced from an xml source.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedAssignedDefinedFieldPrototypes = (_assignedDefinedFieldPrototypes.Count > 0);

		}
		
		/// <summary>Returns a new RelationCollection instance with the relations the field passed has with other entities</summary>
		/// <param name="fieldName">Fieldname to get the relations for. </param>
		/// <returns>RelationCollection instance</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return DefinedFieldPrototypeEntity.GetRelationsForField(fieldName);
		}
		
		/// <summary>Returns a new RelationCollection instance with the relations the field passed has with other entities</summary>
		/// <param name="fieldName">Fieldname to get the relations for. </param>
		/// <returns>RelationCollection instance</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();

			switch(fieldName)
			{
				case "AssignedDefinedFieldPrototypes":
					toReturn.Add(DefinedFieldPrototypeEntity.Relations.AssignedDefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID);
					break;
				default:
					break;
			}
			return toReturn;
		}
#if !CF
		/// <summary>Writes the member collections and fetch flags of this entity to the serialization info.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_assignedDefinedFieldPrototypes", (!this.MarkedForDeletion?_assignedDefinedFieldPrototypes:null));
			info.AddValue("_alwaysFetchAssignedDefinedFieldPrototypes", _alwaysFetchAssignedDefinedFieldPrototypes);
			info.AddValue("_alreadyFetchedAssignedDefinedFieldPrototypes", _alreadyFetchedAssignedDefinedFieldPrototypes);

			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "AssignedDefinedFieldPrototypes":
					_alreadyFetchedAssignedDefinedFieldPrototypes = true;
					if(entity!=null)
					{
						this.AssignedDefinedFieldPrototypes.Add((AssignedDefinedFieldPrototypeEntity)entity);
					}
					break;
				default:
					break;
			}
		}
#endif
		
		/// <summary>Sets the related entity property to the entity specified.</summary> 
		/// <param name="relatedEntity">Entity to set as the related entity of this entity</param>
		/// <param name="fieldName">Name of the related entity field to set the related entity to</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "AssignedDefinedFieldPrototypes":
					_assignedDefinedFieldPrototypes.Add((AssignedDefinedFieldPrototypeEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to the entity specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity to unset as the related entity of this entity</param>
		/// <param name="fieldName">Name of the related entity field to unset the relation for</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "AssignedDefinedFieldPrototypes":
					base.PerformRelatedEntityRemoval(_assignedDefinedFieldPrototypes, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities this entity references as Foreign key fields. Not recursive.</summary>
		/// <returns>List with references or an empty list if no relations are present.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();


			return toReturn;
		}
		
		/// <summary>Gets a list of all entities which reference this entity with their primary key. Not recursive.</summary>
		/// <returns>List with references or an empty list if no relations are present.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();


			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>List with the member entity collections.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_assignedDefinedFieldPrototypes);

			return toReturn;
		}

	
		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() {
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DefaultValue", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsSystemField", fieldHashtable);
		}
		#endregion
		
		#region Custom Methods
		/// <summary> Retrieves the entity using a persistent storage point. The unique identifier is used to retrieve the entity from the persistent storage.
		/// <br/><br/>Exceptions which can be thrown from this method, which are caused by system problems:
		/// <br/>- NotSupportedException: thrown when the method was called on a new Entity, which doesn't have its pk field(s) set.
		/// </summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <exception cref="System.NotSupportedException">Thrown when one or more primary key fields are null or empty.</exception>
		public bool FetchUsingPK(System.Guid iD)  { return FetchUsingPK(iD, null, null, null); }

		/// <summary> Retrieves the entity using a persistent storage point. The unique identifier is used to retrieve the entity from the persistent storage.</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <exception cref="System.NotSupportedException">Thrown when one or more primary key fields are null or empty.</exception>
		/// <exception cref="System.NotSupportedException">Thrown when the method was called on a new Entity, which doesn't have its pk field(s) set.</exception>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse)  { return FetchUsingPK(iD, prefetchPathToUse, null, null); }

		/// <summary> Retrieves the entity using a persistent storage point. The unique identifier is used to retrieve the entity from the persistent storage.</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <exception cref="System.NotSupportedException">Thrown when the method was called on a new Entity, which doesn't have its pk field(s) set.</exception>
		/// <exception cref="System.NotSupportedException">Thrown when one or more primary key fields are null or empty.</exception>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)  { return Fetch(iD, prefetchPathToUse, contextToUse, null); }
		
		/// <summary> Retrieves the entity using a persistent storage point. The unique identifier is used to retrieve the entity from the persistent storage.</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">The exclude/included fields to use for this fetch</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		/// <exception cref="System.NotSupportedException">Thrown when the method was called on a new Entity, which doesn't have its pk field(s) set.</exception>
		/// <exception cref="System.NotSupportedException">Thrown when one or more primary key fields are null or empty.</exception>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)  { return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields); }

		/// <summary> Refetches the current Entity, while discarding the current changes. If the entity is new, refetch is not possible.</summary>
		/// <returns>True if Refetch succeeded.</returns>
		public override bool Refetch() {return Fetch(this.ID, null, null, null); }

		/// <summary> Determines whether the field on the passed-in index has its value defined. Will return true if the value is null.</summary>
		/// <param name="fieldIndex">Index of the field to check.</param>
		/// <returns>True if the original value of the field with the passed-in index equals null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(DefinedFieldPrototypeFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Determines whether the field on the passed-in index has its value defined. Will return true if the value is null.</summary>
		/// <param name="fieldIndex">Index of the field to check.</param>
		/// <returns>True if the current value of the field with the passed-in index equals null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(DefinedFieldPrototypeFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		#endregion

		#region Relation Type definition
		/// <summary> Gets all relations of this entity type.</summary>
		/// <returns>List with all relations of this entity type</returns>
		public override List<IEntityRelation> GetAllRelations() {
			return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DefinedFieldPrototypeRelations().GetAllRelations();
		}


		/// <summary> Retrieves all related entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and fetches the entities from the database again</param>
		/// <returns>A fully filled collection with the requested entities</returns>
		/// <exception cref="ORMQueryExecutionException">when a runtime error occured during the execution of the query.</exception>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection GetMultiAssignedDefinedFieldPrototypes(bool forceFetch) { return GetMultiAssignedDefinedFieldPrototypes(forceFetch, _assignedDefinedFieldPrototypes.EntityFactoryToUse, null); }
		/// <summary> Retrieves all related entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and fetches the entities from the database again</param>
		/// <param name="filter">PredicateExpression which will be used as a filter on the entities to return</param> 
		/// <returns>A fully filled collection with the requested entities</returns>
		/// <exception cref="ORMQueryExecutionException">when a runtime error occured during the execution of the query.</exception>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection GetMultiAssignedDefinedFieldPrototypes(bool forceFetch, IPredicateExpression filter) { return GetMultiAssignedDefinedFieldPrototypes(forceFetch, _assignedDefinedFieldPrototypes.EntityFactoryToUse, filter); }
		/// <summary> Retrieves all related entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and fetches the entities from the database again</param>
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory, which is used to produce the entity</param> 
		/// <returns>A fully filled collection with the requested entities</returns>
		/// <exception cref="ORMQueryExecutionException">when a runtime error occured during the execution of the query.</exception>
		public ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection GetMultiAssignedDefinedFieldPrototypes(bool forceFetch, IEntityFactory entityFactoryToUse) { return GetMultiAssignedDefinedFieldPrototypes(forceFetch, entityFactoryToUse, null); }
		/// <summary> Retrieves all related entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and fetches the entities from the database again</param>
		/// <param name="filter">PredicateExpression which will be used as a filter on the entities to return</param> 
		/// <param name="entityFactoryToUse">Factory to use instead of the default factory, which is used to produce the entity</param> 
		/// <returns>A fully filled collection with the requested entities</returns>
		/// <exception cref="ORMQueryExecutionException">when a runtime error occured during the execution of the query.</exception>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection GetMultiAssignedDefinedFieldPrototypes(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			if( ( !_alreadyFetchedAssignedDefinedFieldPrototypes || forceFetch || _alwaysFetchAssignedDefinedFieldPrototypes) && !base.IsSerializing && !base.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction)
				{
					if(!_assignedDefinedFieldPrototypes.ParticipatesInTransaction)
					{
						base.Transaction.Add(_assignedDefinedFieldPrototypes);
					}
				}
				_assignedDefinedFieldPrototypes.SuppressClearInGetMulti=!forceFetch;
				if (entityFactoryToUse != null)
				{
					_assignedDefinedFieldPrototypes.EntityFactoryToUse = entityFactoryToUse;
				}
				_assignedDefinedFieldPrototypes.GetMultiManyToOne(this, filter);
				_assignedDefinedFieldPrototypes.SuppressClearInGetMulti=false;
				_alreadyFetchedAssignedDefinedFieldPrototypes = true;
			}
			return _assignedDefinedFieldPrototypes;
		}

		/// <summary> Sets the collection parameters for the collection for 'AssignedDefinedFieldPrototypes'. These settings will be taken into account
		/// when the property AssignedDefinedFieldPrototypes is requested or GetMultiAssignedDefinedFieldPrototypes is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This is useful for scenario's like TOP x in MsSql. When not specified it will be ignored</param>
		/// <param name="sortClauses">PredicateExpression instance which is used to define sorting clauses for the elements which will be fetched into the collection. When not specified, no sorting will take place</param>
		public virtual void SetCollectionParametersAssignedDefinedFieldPrototypes(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Set the parameters on the collection for when the collection is retrieved.
			_assignedDefinedFieldPrototypes.SortClauses=sortClauses;
			_assignedDefinedFieldPrototypes.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		




		/// <summary>Performs the insert of the entity in the persistent storage. Uses keep alive transactions or real transactions, depending on the state of the entity.</summary>
		/// <returns>true if Insert succeeded</returns>
		protected override bool InsertEntity()
		{
			DefinedFieldPrototypeDAO dao = (DefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, this.Transaction);
		}
		
		/// <summary>Performs extra logic to add the internal entity to its active context. Helper method for AddToContext.</summary>
		protected override void AddInternalsToContext()
		{
		    _assignedDefinedFieldPrototypes.ActiveContext = this.ActiveContext;
		}
		
		/// <summary>Performs the update of the entity in the persistent storage. </summary>
		/// <returns>true if the update succeeded</returns>
		protected override bool UpdateEntity()
		{
			DefinedFieldPrototypeDAO dao = (DefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update of the entity in the persistent storage which must satisfy the filter predicate passed in. </summary>
		/// <param name="updateRestriction">Optional filter predicate, will be appended to the inherent filter predicate in the typed view</param>
		/// <returns>true if the update succeeded</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			DefinedFieldPrototypeDAO dao = (DefinedFieldPrototypeDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			base.Fields = CreateFields();
			base.IsNew=true;
			base.Validator = validatorToUse;

			InitClassMembers();	


			OnInitialized();

		}

		/// <summary>Creates the fields collection.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity);
		}
		
		/// <summary>Creates a new Transaction object.</summary>
		/// <param name="levelOfIsolation">The tansaction's level of isolation.</param>	
		/// <param name="name">The (unique) name of the transaction.</param>	
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary> Creates the instance providing type default values for new entities created by this instance</summary>
		/// <returns>Instance providing default values for new entity instances</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
		    return new TypeDefaultValue();
		}

		/// <summary>Creates a Dictionary with related entities objects mapped per field. Is ordered in the order of the properties found in the Entity-specific-base class.</summary>
		/// <returns>Dictionary with related property object, mapped on the property name</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("AssignedDefinedFieldPrototypes", _assignedDefinedFieldPrototypes);
			return toReturn;
		}

		/// <summary>Initializes the class with the passed in PK values for the required fields.</summary>
		/// <param name="iD">PK value for DefinedFieldPrototype which data should be fetched into this DefinedFieldPrototype object</param>
		/// <param name="validator">The Validator instance which has to be used for validation within this object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		/// <returns>Nothing. Throws a NotSupportedException when an entity can't be retrieved.</returns>
        /// <exception cref="System.NotSupportedException">Thrown when one or more primary key fields are null or empty.</exception>
		/// <exception cref="System.NotSupportedException">Thrown when the method was called on a new Entity, which doesn't have its pk field(s) set.</exception>
		/// <remarks>The method will perform a FetchUsingPK() call to fetch for the value given in the parameters. The FetchUsingPK() method can throw exceptions, which are propagated through this method.</remarks>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			base.Validator = validator;

			InitClassMembers();
			base.Fields = CreateFields();

			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			base.IsNew = !wasSuccesful;


			OnInitialized();
		}



		/// <summary>Initializes the internal members of this instance.</summary>
		private void InitClassMembers() { 
			_assignedDefinedFieldPrototypes = new ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection(new AssignedDefinedFieldPrototypeEntityFactory());
			_assignedDefinedFieldPrototypes.SetContainingEntityInfo(this, "DefinedFieldPrototype");
			_alwaysFetchAssignedDefinedFieldPrototypes = false;
			_alreadyFetchedAssignedDefinedFieldPrototypes = false;

			PerformDependencyInjection();
			
			OnInitClassMembersComplete();

		}




		/// <summary>Loads the entity using the referenced dao object and the referenced transaction.</summary>
		/// <param name="iD">The id.</param>
		/// <param name="prefetchPathToUse"></param>
		/// <param name="contextToUse"></param>
		/// <param name="excludedIncludedFields"></param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			bool wasSuccesful = false;
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				base.Fields[0].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				wasSuccesful = (this.Fields.State == EntityState.Fetched);
				return wasSuccesful;
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns>DAO instance specific to type of this entity object</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateDefinedFieldPrototypeDAO();
		}

		/// <summary>Create the IEntityFactory object for this type.</summary>
		/// <returns>IEntityFactory for the type of this Entity</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new DefinedFieldPrototypeEntityFactory();
		}

		#endregion
		
		#region Included Code

		#endregion

		#region Custom IPrefetchPathElement Properties for use in prefetch paths

		/// <summary> Returns prefetch path element which can be used for eager fetching of the related entities which are related to this entity.</summary>
		/// <returns>IPrefetchPathElement instance which should be used when an eager fetch of the related entity AssignedDefinedFieldPrototypes is required</returns>
		public static IPrefetchPathElement PrefetchPathAssignedDefinedFieldPrototypes { get { return new PrefetchPathElement(new AssignedDefinedFieldPrototypeCollection(), (IEntityRelation)GetRelationsForField("AssignedDefinedFieldPrototypes")[0], (int)ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity, (int)ELDETEC.SOLLALOR.Service.Database.EntityType.AssignedDefinedFieldPrototypeEntity, 0, null, null, null, "AssignedDefinedFieldPrototypes", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }

		#endregion




		#region Public static Relations property

		/// <summary> Gets the Relations instance for this entity class which contains all the information about the relations this entity has.
		/// </summary>
		public static ELDETEC.SOLLALOR.Service.Database.RelationClasses.DefinedFieldPrototypeRelations Relations { get { return new ELDETEC.SOLLALOR.Service.Database.RelationClasses.DefinedFieldPrototypeRelations(); } }
		#endregion
		
	
		/// <summary>The custom properties for this entity type.</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties { get {return _customProperties;} }
		
		/// <summary>The custom properties for the type of this entity instance.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return DefinedFieldPrototypeEntity.CustomProperties;}}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains Hashtables per fieldname. The Hashtables contain the custom properties
		/// for the field mapped to the fieldnames. </summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;} }

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains Hashtables per fieldname. The Hashtables contain the custom properties
		/// for the field mapped to the fieldnames.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return DefinedFieldPrototypeEntity.FieldsCustomProperties;} }

		/// <summary>Represents the entity name for this entity. This is in a property to be able to retrieve the value without instantiating a new entity.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName 
		{
			get { return "DefinedFieldPrototypeEntity"; }
		}

		/// <summary>The ID property of the Entity DefinedFieldPrototype<br/><br/></summary>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)DefinedFieldPrototypeFieldIndex.ID, true); }
			set	{ SetValue((int)DefinedFieldPrototypeFieldIndex.ID, value, true); }
		}

		/// <summary>The Name property of the Entity DefinedFieldPrototype<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)DefinedFieldPrototypeFieldIndex.Name, true); }
			set	{ SetValue((int)DefinedFieldPrototypeFieldIndex.Name, value, true); }
		}

		/// <summary>The Type property of the Entity DefinedFieldPrototype<br/><br/></summary>
		public virtual System.String Type
		{
			get { return (System.String)GetValue((int)DefinedFieldPrototypeFieldIndex.Type, true); }
			set	{ SetValue((int)DefinedFieldPrototypeFieldIndex.Type, value, true); }
		}

		/// <summary>The DefaultValue property of the Entity DefinedFieldPrototype<br/><br/></summary>
		public virtual System.String DefaultValue
		{
			get { return (System.String)GetValue((int)DefinedFieldPrototypeFieldIndex.DefaultValue, true); }
			set	{ SetValue((int)DefinedFieldPrototypeFieldIndex.DefaultValue, value, true); }
		}

		/// <summary>The IsSystemField property of the Entity DefinedFieldPrototype<br/><br/></summary>
		public virtual System.Int32 IsSystemField
		{
			get { return (System.Int32)GetValue((int)DefinedFieldPrototypeFieldIndex.IsSystemField, true); }
			set	{ SetValue((int)DefinedFieldPrototypeFieldIndex.IsSystemField, value, true); }
		}

		/// <summary>Retrieves all related entities of type 'AssignedDefinedFieldPrototypeEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.SOLLALOR.Service.Database.CollectionClasses.AssignedDefinedFieldPrototypeCollection AssignedDefinedFieldPrototypes		{ get { return GetMultiAssignedDefinedFieldPrototypes(false); } }


		/// <summary> Gets / sets the flag to always fetch the collection AssignedDefinedFieldPrototypes from the persistent storage when the property is read.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchAssignedDefinedFieldPrototypes
		{
			get { return _alwaysFetchAssignedDefinedFieldPrototypes; }
			set	{ _alwaysFetchAssignedDefinedFieldPrototypes = value; }
		}

		/// <summary> Represents the property indicating if the collection AssignedDefinedFieldPrototypes is already fetched or not. Used internally for fetching logic of the navigator property.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedAssignedDefinedFieldPrototypes
		{
			get { return _alreadyFetchedAssignedDefinedFieldPrototypes;}
			set 
			{
				if(_alreadyFetchedAssignedDefinedFieldPrototypes && !value && (_assignedDefinedFieldPrototypes != null))
				{
					_assignedDefinedFieldPrototypes.Clear();
				}
				_alreadyFetchedAssignedDefinedFieldPrototypes = value;
			}
		}

		/// <summary>Indicates whether this Entity class, or any deriving Entity class is part of an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType { get { return false; } }

		/// <summary>Returns a value indicating if this entity is in an inheritance hierarchy, and if so, which type of hierarchy (as an InheritanceHierarchyType enum value). Mainly for Java only</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType 
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}

		/// <summary>Represents the integer value of the entity type. Mainly for use by Java</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{
			get 
			{
				return (int)ELDETEC.SOLLALOR.Service.Database.EntityType.DefinedFieldPrototypeEntity; 
			}
		}

		#region Custom Entity code

		#endregion

		#region Custom Methods in separate file

		#endregion
		#region Member names class definition
		/// <summary>Member names class.</summary>
		public static class MemberNames
		{
			/// <summary>Member name AssignedDefinedFieldPrototypes.</summary>
			public static readonly string AssignedDefinedFieldPrototypes = "AssignedDefinedFieldPrototypes";
		}
		#endregion
	}
}
