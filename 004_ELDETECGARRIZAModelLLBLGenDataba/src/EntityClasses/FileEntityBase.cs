using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
    /// <summary>
    /// Base class for the FileEntity class.
    /// </summary>
    [Serializable]
    public abstract class FileEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection _fileRequests;
		private bool	_alwaysFetchFileRequests, _alreadyFetchedFileRequests;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		static FileEntityBase()
		{
			// Runs once per AppDomain before any instance or static member is used, so
			// CustomProperties and FieldsCustomProperties are never null.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public FileEntityBase()
		{
			InitClassEmpty(null);
		}



		/// <summary> CTor</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		public FileEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		public FileEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
			
		/// <summary> CTor</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="validator">The custom validator object for this FileEntity</param>
		public FileEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		
		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		protected FileEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Field names read here must match the keys written in GetObjectData exactly, or
			// deserialization throws.
			this._fileRequests = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection)info.GetValue("_fileRequests", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection));
			this._alwaysFetchFileRequests = info.GetBoolean("_alwaysFetchFileRequests");
			this._alreadyFetchedFileRequests = info.GetBoolean("_alreadyFetchedFileRequests");

			// Runs after the local fields are restored so the base can rebuild field and
			// persistence info that is not part of the serialized stream.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		

	    /// <summary>Performs the desync setup when a FK field has been changed. The entity will create a new PK value for the field passed,
		/// if it is the field of the PK of this entity, and it will inject the new value into all related entities and into all entities
		/// in the object graph with RI relations.</summary>
		/// <remarks>Always call the base method when you override this method in a derived class</remarks>
		/// <param name="fieldIndex">Index of the field which value was changed and which is a FK field</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// base call first to process syncing via the PK value in the related entities
			base.PerformDesyncSetupFKFieldChange(fieldIndex);

		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}



		/// <summary>Performs post-ReadXml tasks. Is called after ReadXml() is finished and allows to fixup object graph for example.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML deserialization no fetch has happened, so the flag is inferred from
			// content: a non-empty collection counts as fetched, an empty one will be lazily
			// loaded on first access.
			_alreadyFetchedFileRequests = (_fileRequests.Count > 0);
		}

		/// <summary>Gets the relations the entity has for the field which the type name passed in.<br/><br/>
		/// Will throw if an incorrect field type name is given.</summary>
		/// <param name="fieldName">Type of field for which to retrieve related entity class relation(s)</param>
		/// <returns>Related entity class relations for specified field name</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return FileEntityBase.GetRelationsForField(fieldName);
		}		
		
		/// <summary>Gets the relations the entity has for the field which the type name passed in.<br/><br/>
		/// Will throw if an incorrect field type name is given.</summary>
		/// <param name="fieldName">Type of field for which to retrieve related entity class relation(s)</param>
		/// <returns>Related entity class relations for specified field name</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// An unknown field name returns an empty collection instead of throwing, despite the
			// summary.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "FileRequests":
					toReturn.Add(Relations.FileRequestEntityUsingFileId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>ISerializable.GetObjectData implementation</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion serializes a null collection, so its related requests
			// are not carried across; the deserializing constructor then restores null into
			// _fileRequests.
			info.AddValue("_fileRequests", (!this.MarkedForDeletion?_fileRequests:null));
			info.AddValue("_alwaysFetchFileRequests", _alwaysFetchFileRequests);
			info.AddValue("_alreadyFetchedFileRequests", _alreadyFetchedFileRequests);

			base.GetObjectData(info, context);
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
				case "FileRequests":
					// Marked fetched even when entity is null, so a prefetch that found no
					// requests does not trigger a later lazy load.
					_alreadyFetchedFileRequests = true;
					if(entity!=null)
					{
						this.FileRequests.Add((FileRequestEntity)entity);
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the property propertyName</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "FileRequests":
					// Adds straight to the field rather than through FileRequests, so no lazy
					// fetch is triggered while the relation is being wired up.
					_fileRequests.Add((FileRequestEntity)relatedEntity);
					break;
				default:
					break;
			}
		}


		/// <summary>Unsets the related entity property to the entity specified.</summary>
		/// <param name="propertyName">Name of the property. </param>
		/// <param name="entity">Entity to unset, if it is set to this property</param>
		/// <param name="signalRelatedEntity">If set to true, will set the other property of the entity pointed to by entity to null as well. Ignored if the property isn't a 1:1 or m:1 relation</param>
		/// <remarks>If the related entity to unset isn't found (it isn't set at the moment), the method will silently fail.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			switch(fieldName)
			{
				case "FileRequests":
					base.PerformRelatedEntityRemoval(_fileRequests, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}


		/// <summary>Gets a collection of IEntity objects which are depending on this entity through RI relations determined at runtime (so not through a relation defined in the schema).
		/// This means that the returned collection contains objects and that if any object in the returned list is deleted, will result in a referential integrity violation. Some objects
		/// depend on this entity by RI relations defined in the schema. These are enlisted in the returned collection as well. </summary>
		/// <returns>A collection of IEntity objects which have RI relations to this entity, which aren't expressed in the ORM model</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}

		/// <summary>Gets a collection of IEntity objects which this entity depends on through RI relations determined at runtime (so not through a relation defined in the schema).
		/// This means that the returned collection contains objects and that if any object in the returned list is deleted (performed by someone else), will result in a referential integrity violation. Some objects
		/// this entity depends on by RI relations defined in the schema. These are enlisted in the returned collection as well.</summary>
		/// <returns>A collection of IEntity objects which have RI relations to this entity, which aren't expressed in the ORM model</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		

		/// <summary>Gets an ordered list of all included MemberEntityCollections</summary>
		/// <returns></returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// The only member collection; order matters to callers that walk the graph.
			toReturn.Add(_fileRequests);
			return toReturn;
		}




		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.<br/>
		/// If an entity with the same primary key data is already present in this Entity's current Transaction, this
		/// Entity will be refreshed with this new data and otherwise have the same instance. As such be aware of the fact that calling this method
		/// could overwrite local modifications you made in this instance if an instance of the same entity (same PK) was already present in the current transaction.
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <returns>true if the entity was found in the persistent storage, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.<br/>
		/// If an entity with the same primary key data is already present in this Entity's current Transaction, this
		/// Entity will be refreshed with this new data and otherwise have the same instance. As such be aware of the fact that calling this method
		/// could overwrite local modifications you made in this instance if an instance of the same entity (same PK) was already present in the current transaction.
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <returns>true if the entity was found in the persistent storage, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.<br/>
		/// If an entity with the same primary key data is already present in this Entity's current Transaction, this
		/// Entity will be refreshed with this new data and otherwise have the same instance. As such be aware of the fact that calling this method
		/// could overwrite local modifications you made in this instance if an instance of the same entity (same PK) was already present in the current transaction.
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for retrieval. Pass null to not use a context.</param>
		/// <returns>true if the entity was found in the persistent storage, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.<br/>
		/// If an entity with the same primary key data is already present in this Entity's current Transaction, this
		/// Entity will be refreshed with this new data and otherwise have the same instance. As such be aware of the fact that calling this method
		/// could overwrite local modifications you made in this instance if an instance of the same entity (same PK) was already present in the current transaction.
		/// </summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for retrieval. Pass null to not use a context.</param>
		/// <param name="excludedIncludedFields">The ExcludedIncludedFieldsList instance which specifies which fields should be skipped / included during the fetch. Pass null to fetch all fields.</param>
		/// <returns>true if the entity was found in the persistent storage, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary>to refetch the entity using the original values stored in the entity. Used by transaction logic to abort and rollback a transaction.</summary>
		/// <returns>True if refetch was successful, otherwise false</returns>
		/// <exception cref="ORMConcurrencyException">Thrown when DoubleConcurrencyCheckEnabled on RuntimeConfiguration.ConfigurationData is set to true and the refetched entity is different, field by field, than expected.</exception>
		/// <remarks>The (original) field data which is in each IEntityFieldCore object of this entity object will be used to refetch the entity.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Refetch()
		{
			// Refetch reuses the current Id value; if Id was changed in memory, it fetches that
			// row rather than the originally loaded one.
			return Fetch(this.Id, null, null, null);
		}


		/// <summary> Checks whether the original value of the field with the fieldIndex is NULL in this entity.</summary>
		/// <param name="fieldIndex">Index of the field for which to check its original value for NULL</param>
		/// <returns>True if the field's original value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(FileFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Checks whether the value of the field with the fieldIndex is NULL in this entity.</summary>
		/// <param name="fieldIndex">Index of the field for which to check its value for NULL</param>
		/// <returns>True if the field's is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(FileFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
	



		/// <summary> Gets all relations of this entity, as well as the relations of subtypes, if any</summary>
		/// <returns>List with relations. Is empty if this entity has no relations,
		/// and furthermore has no subtypes which define any relations. Will never return NULL</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new FileRelations().GetAllRelations();
		}



		/// <summary>Retrieves in this FileEntity all related entities of type 'FileRequestEntity' using a relation of type '1:n'. If a fetch is allready issued, the already retrieved
		/// collection will be returned.<br/><br/>
		/// </summary>
		/// <param name="forceFetch">When true, it will discard any in-memory cached version of the related entity collection, and force a fetch from the persistent storage</param>
		/// <returns>The related entity collection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection GetMultiFileRequests(bool forceFetch)
		{
			return GetMultiFileRequests(forceFetch, _fileRequests.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves in this FileEntity all related entities of type 'FileRequestEntity' using a relation of type '1:n'. If a fetch is allready issued, the already retrieved
		/// collection will be returned.<br/><br/>
		/// </summary>
		/// <param name="forceFetch">When true, it will discard any in-memory cached version of the related entity collection, and force a fetch from the persistent storage</param>
		/// <param name="filter">Optional additional filter to apply when collection is fetched from the database (only relevant when parameter 'forceFetch' is truw). Not recommended for
		/// 'Always Fetch' situations, as the set filter will be the only filter that is ever used for the retrieval of this collection.</param>
		/// <returns>The related entity collection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection GetMultiFileRequests(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiFileRequests(forceFetch, _fileRequests.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves in this FileEntity all related entities of type 'FileRequestEntity' using a relation of type '1:n'. If a fetch is allready issued, the already retrieved
		/// collection will be returned.<br/><br/>
		/// </summary>
		/// <param name="forceFetch">When true, it will discard any in-memory cached version of the related entity collection, and force a fetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">If the SelfServicing mode of the data-access is used, an overload which accepts an IEntityFactory object is present, to specify how the creation
		/// of new collection is to be done.</param>
		/// <returns>The related entity collection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection GetMultiFileRequests(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiFileRequests(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves in this FileEntity all related entities of type 'FileRequestEntity' using a relation of type '1:n'. If a fetch is allready issued, the already retrieved
		/// collection will be returned.<br/><br/>
		/// </summary>
		/// <param name="forceFetch">When true, it will discard any in-memory cached version of the related entity collection, and force a fetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">If the SelfServicing mode of the data-access is used, an overload which accepts an IEntityFactory object is present, to specify how the creation
		/// of new collection is to be done.</param>
		/// <param name="filter">Optional additional filter to apply when collection is fetched from the database (only relevant when parameter 'forceFetch' is truw). Not recommended for
		/// 'Always Fetch' situations, as the set filter will be the only filter that is ever used for the retrieval of this collection.</param>
		/// <returns>The related entity collection</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection GetMultiFileRequests(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
    		// Lazy-load gate: refetch when nothing is cached yet, when forced, or when AlwaysFetch
    		// is set, but never while (de)serializing or in design mode, where a database round
    		// trip would corrupt the graph being rebuilt or hit a designer without a connection.
    		if( ( !_alreadyFetchedFileRequests || forceFetch || _alwaysFetchFileRequests) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// The related collection must join this entity's transaction before fetching, or
				// it would read outside the transaction and miss uncommitted rows; the check
				// avoids adding it twice.
				if(base.ParticipatesInTransaction)
				{
					if(!_fileRequests.ParticipatesInTransaction)
					{
						base.Transaction.Add(_fileRequests);
					}
				}
				// When forceFetch is false the existing contents are kept and fetched rows are
				// merged in; with forceFetch true the collection is cleared first. The flag is
				// reset to false straight after the fetch so later GetMulti calls on the
				// collection clear as usual.
				_fileRequests.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_fileRequests.EntityFactoryToUse = entityFactoryToUse;
				}
				_fileRequests.GetMultiManyToOne(this, filter);
				_fileRequests.SuppressClearInGetMulti=false;
				// Set only after a fetch actually ran, so a later call with forceFetch false and
				// AlwaysFetch off returns the cached collection without touching the database.
				_alreadyFetchedFileRequests = true;
			}
			return _fileRequests;

		}

		/// <summary> Sets the collection parameters for the collection for 'FileRequests'. These settings will be taken into account
		/// when the property FileRequests is requested or GetMultiFileRequests is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting.</param>
		public virtual void SetCollectionParametersFileRequests(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Only stored on the collection; they apply to the next fetch through FileRequests or
			// GetMultiFileRequests, not to data already loaded.
			_fileRequests.SortClauses=sortClauses;
			_fileRequests.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		
		/// <summary>Inserts the entity in the persistent storage.</summary>
		/// <returns>true if succeeded</returns>
		protected override bool InsertEntity()
		{
			// The cast holds because CreateDAOInstance always returns DAOFactory.CreateFileDAO().
			FileDAO dao = (FileDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>Adds the internals of this entity to the active context.</summary>
		protected override void AddInternalsToContext()
		{
			// Keeps the related collection in the same context as the entity so fetched requests
			// resolve to the same instances.
			_fileRequests.ActiveContext = this.ActiveContext;
		}

		/// <summary>Updates the entity in the persistent storage.</summary>
		/// <returns>true if succeeded</returns>
		protected override bool UpdateEntity()
		{
			FileDAO dao = (FileDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity in the persistent storage using a custom filter.</summary>
		/// <param name="updateRestriction">Additional filter. Only rows which match this filter will be updated</param>
		/// <returns>true if succeeded</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			FileDAO dao = (FileDAO)CreateDAOInstance();
			// Returns false when no row matches both the key and updateRestriction.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}




		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// Fields exist before InitClassMembers so dependency injection and
			// OnInitClassMembersComplete can read them.
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew=true;

			this.Validator = validatorToUse;
			InitClassMembers();




			OnInitialized();
		}

		/// <summary>Creates the fields collection object.</summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="Int", Justification="It's not worth renaming the type name, as we use it as an abbreviation")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="long", Justification="It's not worth renaming the type name, as we use it as an abbreviation")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="bit", Justification="It's not worth renaming the type name, as we use it as an abbreviation")]
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue object.</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets a Dictionary which contains the related data of this entity, keyed by field name.</summary>
		/// <returns></returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("FileRequests", _fileRequests);
			return toReturn;
		}


		/// <summary> Initializes the class members</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="validator">The validator object for this FileEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Members are created before the fetch so a prefetch path can fill _fileRequests
			// during Fetch.
			InitClassMembers();
			this.Fields = CreateFields();

			bool wasSucceeded = Fetch(id, prefetchPathToUse, null, null);
			// An entity whose key is not found stays new, so a later save inserts it instead of
			// updating a row that does not exist.
			this.IsNew = !wasSucceeded;


			OnInitialized();
		}


		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Every constructor path calls InitClassMembers, so _fileRequests is never null
			// outside deserialization; other methods use it without a null check.
			_fileRequests = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection(new FileRequestEntityFactory());
			// Ties the collection to this entity under the relation name "File", which new
			// FileRequest items use to link back to their parent.
			_fileRequests.SetContainingEntityInfo(this, "File");
			_alwaysFetchFileRequests = false;
			_alreadyFetchedFileRequests = false;

			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		

		/// <summary>Method which initializes the hashtables for the protected static custom property hashtables and the private field-to-custom property hashtable</summary>
		/// <remarks>Dependency is on the * for field bindings. NOTE: no field may exist with the name 'CustomProperties'. </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="No structure")]
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Extension", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Data", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
		}

		/// <summary>Fetches the entity from the persitent storage. Fetch logic is directly executed in the calling thread.</summary>
		/// <param name="id">PK value for File which data should be fetched into this File object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which influences the outcome if the same entity was previously fetched.</param>
		/// <param name="excludedIncludedFields">The exclude/included fields list to use during the fetch, which influences the resulting set of fields that will have their value set.
		/// Pass null to fetch all fields.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="No structure")]
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				// The key is written with ForcedCurrentValueWrite so the DAO can build the
				// primary-key filter even on a fresh entity whose field is otherwise read-only or
				// unchanged.
				this.Fields[(int)FileFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state rather than a return value: if no row
				// matches the key, the state stays non-Fetched and false is returned.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// In finally so OnFetchComplete runs even when the DAO throws, keeping
				// OnFetch/OnFetchComplete calls paired.
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateFileDAO();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new FileEntityFactory();
		}




		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.FileRelations Relations { get { return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.FileRelations();}}


		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary> Returns a prefetch path element object for a one:n relation, which has to be walked backwards.</summary>
		public static IPrefetchPathElement PrefetchPathFileRequests
		{
			get
			{
				// Index 0 is safe because GetRelationsForField always adds exactly one relation
				// for "FileRequests"; the two entity type values give parent then child for the
				// one-to-many walk.
				return new PrefetchPathElement((IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection(), (IEntityRelation)GetRelationsForField("FileRequests")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity, 0, null, null, null, "FileRequests", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}
				
		/// <summary> The LLBLGenProEntityName property of this Entity instance (readonly). </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName { get { return "FileEntity";}}
	
		/// <summary> The custom properties for the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties;}}

		/// <summary> The FieldsCustomProperties of this entity</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get {return _fieldsCustomProperties; } }            

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. Be aware that when a field is
		/// not present in this collection of fields, this doesn't mean the field has no custom properties, it just means no custom properties were specified for that field. If a field isn't
		/// present as key in this hashtable, an empty property name-value list is to be assumed.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}
		
		/// <summary> The Id property of the Entity File<br/><br/></summary>
		/// <remarks>Mapped on  table field: "File"."Id".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)FileFieldIndex.Id, true); }
			set	{ SetValue((int)FileFieldIndex.Id, value, true); }
		}

		/// <summary> The Name property of the Entity File<br/><br/></summary>
		/// <remarks>Mapped on  table field: "File"."Name".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 32.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)FileFieldIndex.Name, true); }
			set	{ SetValue((int)FileFieldIndex.Name, value, true); }
		}

		/// <summary> The Extension property of the Entity File<br/><br/></summary>
		/// <remarks>Mapped on  table field: "File"."Extension".<br/>Table field type characteristics (type, precision, scale, length): NChar, 0, 0, 4.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Extension
		{
			get { return (System.String)GetValue((int)FileFieldIndex.Extension, true); }
			set	{ SetValue((int)FileFieldIndex.Extension, value, true); }
		}

		/// <summary> The Data property of the Entity File<br/><br/></summary>
		/// <remarks>Mapped on  table field: "File"."Data".<br/>Table field type characteristics (type, precision, scale, length): Image, 0, 0, 2147483647.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Byte[] Data
		{
			get { return (System.Byte[])GetValue((int)FileFieldIndex.Data, true); }
			set	{ SetValue((int)FileFieldIndex.Data, value, true); }
		}

		/// <summary> The Date property of the Entity File<br/><br/></summary>
		/// <remarks>Mapped on  table field: "File"."Date".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime Date
		{
			get { return (System.DateTime)GetValue((int)FileFieldIndex.Date, true); }
			set	{ SetValue((int)FileFieldIndex.Date, value, true); }
		}

		/// <summary> Gets the ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection collection the property FileRequests points to.<br/><br/></summary>
		/// <remarks>Mapped on  referenced entity "FileRequest": Relation "FileFile", related field on related entity table: "FileRequest"."File".<br/>1:n/0..1 (IsOptional, IsNotOptional): No</remarks>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileRequestCollection FileRequests
		{
			// A getter with side effects: the first read on an unfetched entity queries the
			// database.
			get { return GetMultiFileRequests(false); }			
		}

		/// <summary> Gets / sets the Always Fetch flag for the 1:n collection FileRequests. If the flag is set to true, the full collection will always be retrieved when an entity of this type
		/// is fetched. Be very careful with this flag when defining large data-structures! If the flag isn't set, during a fetch only specified elements will be fetched into the collection.</summary>
		[Browsable(false)]
		public bool AlwaysFetchFileRequests
		{
			get { return _alwaysFetchFileRequests; }
			set { _alwaysFetchFileRequests = value; }
		}

		/// <summary>Gets / sets the already fetched flag for the 1:n Relation 'FileRequests'. To clear the flag, first create a new empty instance, as empty, of the collection type the collection
		/// is contrained to use with the property 'FileRequests' (TypedList) or the related entity class type (e.g. OrderEntity.OrderDetailCollection). Set this new empty collection
		/// as the collection of this entity. Lastly set the AlreadyFetched flag of new empty collection to false before assigning it to this entity.<br/><br/>Warning: caution should be taken with assigning true to the AlreadyFetched flag. Use with care.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedFileRequests
		{
			get { return _alreadyFetchedFileRequests;}
			set 
			{
				// Only a true-to-false change clears the collection, so the next access refetches
				// from an empty state instead of merging into stale items; the null check covers
				// calls before InitClassMembers has run.
				if(_alreadyFetchedFileRequests && !value && (_fileRequests != null))
				{
					_fileRequests.Clear();
				}

				_alreadyFetchedFileRequests = value;
			}
		}


		/// <summary>Gets a value indicating whether this instance is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets a value indicating in which hierarchy this instance participates in.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }
		
		/// <summary> The LLBLGenProEntityTypeValue for this instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity; } }
		#endregion


		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public static class MemberNames
		{
			/// <summary>Member name FileRequests</summary>
			public static readonly string FileRequests = "FileRequests";
		}
	}
}
