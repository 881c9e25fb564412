///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>Base class for the FileRequestEntity class.</summary>
	[global::System.Serializable]
	public abstract class FileRequestEntityBase : CommonEntityBase
		, global::System.Runtime.Serialization.ISerializable
	{
		private FileEntity _file;
		private bool _alwaysFetchFile, _alreadyFetchedFile, _fileReturnsNewIfNotFound;

		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;


		static FileRequestEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public FileRequestEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		public FileRequestEntityBase(System.Guid id) { InitClassFetch(id, null, null); }
		/// <summary>CTor</summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public FileRequestEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse) { InitClassFetch(id, null, prefetchPathToUse); }
		/// <summary>CTor</summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="validator">The custom validator object for this FileRequestEntity</param>
		public FileRequestEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) { InitClassFetch(id, validator, null); }

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileRequestEntityBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			_file = (FileEntity)info.GetValue("_file", typeof(FileEntity));
			if(_file!=null)
			{
				_file.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_fileReturnsNewIfNotFound = info.GetBoolean("_fileReturnsNewIfNotFound");
			_alwaysFetchFile = info.GetBoolean("_alwaysFetchFile");
			_alreadyFetchedFile = info.GetBoolean("_alreadyFetchedFile");

			base.FixupDeserialization(global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance(), global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Performs setup actions required after the fixup action for dealing with the FK field change has occurred.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			FileRequestFieldIndex fkField = (FileRequestFieldIndex)fieldIndex;
			switch(fkField)
			{
				case FileRequestFieldIndex.FileId:
					DesetupSyncFile(true, false);
					_alreadyFetchedFile = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		
		/// <summary>
		/// Returns the IInheritanceInfoProvider instance for the entity. This method will not return a default provider, if there is no IInheritanceInfoProvider created.
		/// </summary>
		/// <returns>null if the entity isn't part of a hierarchy, or no IInheritanceInfoProvider is set</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider() { return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(); }


		/// <summary>Runs the management after the ReadXml() was main executed. This method is called after the XML data has been loaded and should be used to perform any required FK resolvement.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedFile = (_file != null);
		}


		/// <summary>Returns the relations collection for the fieldname passed which is a relation to another entity</summary>
		/// <param name="fieldName">Name of the field which represents the relation we want the relations for. If this field represents a relation with this entity as the source of the relation, the right relation object is returned.</param>
		/// <returns>RelationCollection with the relation objects for the relation from the fieldname passed to the entity targeted</returns>
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return FileRequestEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Returns the relations collection for the fieldname passed which is a relation to another entity, static</summary>
		/// <param name="fieldName">Name of the field which represents the relation we want the relations for. If this field represents a relation with this entity as the source of the relation, the right relation object is returned.</param>
		/// <returns>RelationCollection with the relation objects for the relation from the fieldname passed to the entity targeted</returns>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "File":
				toReturn.Add(FileRequestEntity.Relations.FileEntityUsingFileId);
					break;
			}
			return toReturn;
		}
#if !CF

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_file", (!this.MarkedForDeletion?_file:null));
			info.AddValue("_fileReturnsNewIfNotFound", _fileReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchFile", _alwaysFetchFile);
			info.AddValue("_alreadyFetchedFile", _alreadyFetchedFile);
			base.GetObjectData(info, context);
		}
#endif

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "File":
					_alreadyFetchedFile = true;
					this.File = (FileEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the member entity collection or entity object to the entity passed as related entity. Which collection or entity isn't known upfront, but is determined by the fieldname specified. </summary>
		/// <remarks>Used by DataAccessAdapter code.</remarks>
		/// <param name="relatedEntity">Related entity to set</param>
		/// <param name="fieldName">Name of the field of the related entity to look for</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "File":
					SetupSyncFile(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity which relates to this entity using fieldname specified as the relation path. </summary>
		/// <remarks>Used by DataAccessAdapter code.</remarks>
		/// <param name="relatedEntity">Related entity to unset</param>
		/// <param name="fieldName">Name of the field of the related entity to look for</param>
		/// <param name="signalRelatedEntityManyToOne">If true it will notify the many-to-one partner object otherwise not</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			switch(fieldName)
			{
				case "File":
					DesetupSyncFile(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referenced by this entity as a directed graph. The graph is cycle free. </summary>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities referencing this entity as well as entities referenced which are involved with circular references as a directed graph. </summary>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			if(_file!=null)
			{
				toReturn.Add(_file);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity. </summary>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			return toReturn;
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key value passed in.</summary> 
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key value passed in.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch. Specify the path with Include/Exclude construct if part of the path should be excluded.</param>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key value passed in.</summary>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch.</param>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key value passed in.</summary>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch.</param>
		/// <param name="excludedIncludedFields">The list of field indexes to exclude or include from/in the fetch</param>
		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		
		/// <summary>Refetches this entity from the persistent storage. It will use an already set PK, and will overwrite any in-memory changes with the data
		/// retrieved from the database.</summary>
		/// <returns>true if the Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(Id, null, null, null);
		}



		/// <summary>Tests if the original field value of the field with fieldIndex is NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if it is null</param>
		/// <returns>true if the field's original value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(FileRequestFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}


		/// <summary>Tests if the current field value of the field with fieldIndex is NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if it is null</param>
		/// <returns>true if the field's current value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(FileRequestFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}




		/// <summary>Gets all relations of this entity with other entities.</summary>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return (new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.FileRequestRelations()).GetAllRelations();
		}
	
		/// <summary>Gets the related entity of type 'FileEntity' which relates to this entity.</summary>
		/// <returns>A fetched entity of type 'FileEntity' which is related to this entity.</returns> 
		public FileEntity GetSingleFile()
		{
			return GetSingleFile(false);
		}

		/// <summary>Gets the related entity of type 'FileEntity' which relates to this entity.</summary>
		/// <param name="forceFetch">When set to true , it will refetch the related entity from the persistent storage even if it is already available in this entity.</param>
		/// <returns>A fetched entity of type 'FileEntity' which is related to this entity.</returns>
		public virtual FileEntity GetSingleFile(bool forceFetch)
		{
			if(( !_alreadyFetchedFile || forceFetch || _alwaysFetchFile) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessQuery = base.CheckIfLazyLoadingShouldOccur( Relations.FileEntityUsingFileId);
				FileEntity newEntity = new FileEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessQuery)
				{
					fetchResult = newEntity.FetchUsingPK(this.FileId);
				}
				if(fetchResult)
				{
					// refetch it via an identity map.
					if(base.ActiveContext != null)
					{
						newEntity = (FileEntity)base.ActiveContext.Get(newEntity);
					}
					this.File = newEntity;
				}
				else 
				{
					if(_fileReturnsNewIfNotFound)
					{
						// added this check when fetch used excludeincludedfields. Keep field initialized if not retrieved.
						if( shouldProcessQuery || (!shouldProcessQuery && _file == null))
						{
							this.File = newEntity;
						}
					}
					else
					{
						this.File = null;
					}
				}
				_alreadyFetchedFile = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _file;
		}


		/// <summary>Creates the dao instance for this entity.</summary>
		/// <returns>the requested dao instance</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateFileRequestDAO();
		}


		/// <summary>Creates a new entity factory instance. </summary>
		/// <returns>A new entity factory.</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return (global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.FileRequestEntityFactory();
		}
		
		/// <summary>Persists the insert of this entity to the database, using the generated code by the inheriting DAO</summary> 
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
				
		/// <summary>Performs the tasks needed to add the base set of references ActiveContext on this entity</summary>
		protected override void AddInternalsToContext()
		{
			if(_file!=null)
			{
				_file.ActiveContext = ActiveContext;
			}
		}

		/// <summary>Persists the updated of this entity to the database, using the generated code by the inheriting DAO</summary> 
		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		/// <summary>Persists the update of this entity to the database, along the filter specified, using the generated code by the inheriting DAO.</summary> 
		protected override bool UpdateEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction) 
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.FileRequestDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		#region Initialize Class Members
		/// <summary>Initializes the class empty by initializing the Fields, IsNew and other members (only those needed for empty entity) </summary>
		/// <param name="validatorToUse">The validator to use.</param>
		protected virtual void InitClassEmpty(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();
			
			OnInitialized();
		}


		/// <summary>Initializes the class empty by initializing the Fields and other members. </summary>
		protected virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(global::ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity);
		}
		
		/// <summary>Creates and returns a new transaction object, using the connection name specified</summary>
		/// <param name="levelOfIsolation">Desired isolation level of this transaction.</param>
		/// <param name="name">Name for the transaction.</param>
		/// <returns>instance of transaction object</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>
		/// Creates a new instance of the ITypeDefaultValue which is used to retrieve default values for a particular .NET Type.
		/// </summary>
		/// <returns>An instance of ITypeDefaultValue interface which is supplied with default values for system types. If this method isn't overriden
		/// a default implementation is provided.</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider() 
		{ 
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary>Gets all related data objects, stored in properties which have an attribute specifying a related entity</summary>
		/// <remarks>Is used by the lazy loading mechanism to determine whether a property is to be lazy loaded. If the property supports lazy loading,
		/// the references to the entity objects are returned, otherwise property is skipped.</remarks>
		/// <returns>Dictionary with per fieldname the entity objects to set </returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData() 
		{ 
			var toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("File", _file);
			return toReturn;
		}
		

		/// <summary>Initializes the class with the values passed as parameters. If a value is not found in fieldValues it will throw an exception. To avoid the exception use
		/// the constructor overload with the bool parameter</summary>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		/// <param name="validator">The Validator responsible for validating the entity before persistence.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			var success = Fetch(id, prefetchPathToUse, null, null);		
			IsNew = !success;
			
			OnInitialized();
		}
	

		/// <summary>Initializes all member variables in the class with their default values or empty values. Required for initializing an empty entity for example. </summary>
		private void InitClassMembers()
		{
			_file = null;
			_fileReturnsNewIfNotFound = true;
			_alwaysFetchFile = false;
			_alreadyFetchedFile = false;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		#endregion


		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("FileId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Date", fieldHashtable);
		}
		#endregion
		

		/// <summary>Removes the sync logic for member _file</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncFile(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _file, new global::System.ComponentModel.PropertyChangedEventHandler( OnFilePropertyChanged ), "File", Relations.FileEntityUsingFileId, true, signalRelatedEntity, "FileRequests", resetFKFields, new int[] { (int)FileRequestFieldIndex.FileId } );
			_file = null;
		}
		
		/// <summary>setups the sync logic for member _file</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncFile(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			if(_file!=relatedEntity)
			{			
				DesetupSyncFile(true, true);
				_file = (FileEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _file, new global::System.ComponentModel.PropertyChangedEventHandler( OnFilePropertyChanged ), "File", Relations.FileEntityUsingFileId, true, ref _alreadyFetchedFile, new string[] {  } );
			}
		}
		
		
		/// <summary>Handles property changed events of related entity of type 'File'. These events are only handled if the PropertyChanged event
		/// on the related entity is raised with propertyname "LLBLGenProEntityName" which is a special notification for related entity classes</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnFilePropertyChanged( object sender, global::System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				case "LLBLGenProEntityName":
				case "":
					break;
			}
		}


		/// <summary>Base function for retrieving graphs using a prefetch path</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch.</param>
		/// <param name="contextToUse">Context to use for fetch. If not specified, a new instance is created</param>
		/// <param name="excludedIncludedFields">The list of field indexes to exclude or include from/in the fetch</param>
		/// <param name="id">PK value for FileRequest which data should be fetched into this FileRequest object</param>
		private bool Fetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				global::SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[0]).ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == global::SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.FileRequestRelations Relations
		{
			get { return new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.FileRequestRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		

		/// <summary>Initializes the Prefetch path to the file for use in a prefetch path</summary>
		/// <returns>IPrefetchPathElement instance which is supplied with the meta data it needs to fetch the file</returns>
		public static global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathFile
		{
			get { return new global::SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.FileCollection(), (global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("File")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileEntity, 0, null, null, null, "File", global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "FileRequestEntity"; }
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The Id property of the Entity FileRequest</summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)FileRequestFieldIndex.Id, true); }
			set	{ SetValue((int)FileRequestFieldIndex.Id, value, true); }
		}

		/// <summary>The FileId property of the Entity FileRequest</summary>
		public virtual System.Guid FileId
		{
			get { return (System.Guid)GetValue((int)FileRequestFieldIndex.FileId, true); }
			set	{ SetValue((int)FileRequestFieldIndex.FileId, value, true); }
		}

		/// <summary>The Date property of the Entity FileRequest</summary>
		public virtual System.DateTime Date
		{
			get { return (System.DateTime)GetValue((int)FileRequestFieldIndex.Date, true); }
			set	{ SetValue((int)FileRequestFieldIndex.Date, value, true); }
		}

		/// <summary>Gets / sets related entity of type 'FileEntity'. This property is not visible in databound grids.
		/// Setting this property to a new object will make the load-on-demand feature to stop fetching data from the database, until you set this
		/// property to null. Setting this property to an entity will make sure that FK-PK relations are synchronized when appropriate.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public virtual FileEntity File
		{
			get	{ return GetSingleFile(false); }
			set 
			{ 
				if(this.IsDeserializing)
				{
					SetupSyncFile(value);
				}
				else
				{
					if(value==null)
					{
						if(_file != null)
						{
							_file.UnsetRelatedEntity(this, "FileRequests");
						}
					}
					else
					{
						if(_file!=value)
						{
							((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity)value).SetRelatedEntity(this, "FileRequests");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets the lazy loading flag for File. When set to true, File is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time File is accessed.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchFile
		{
			get	{ return _alwaysFetchFile; }
			set	{ _alwaysFetchFile = value; }	
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property File already has been fetched. Setting this property to false when File has been fetched
		/// will set File to null as well. Setting this property to true while File hasn't been fetched disables lazy loading for File</summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedFile
		{
			get { return _alreadyFetchedFile;}
			set 
			{
				if(_alreadyFetchedFile && !value)
				{
					this.File = null;
				}
				_alreadyFetchedFile = value;
			}
		}

		/// <summary>Gets / sets the flag for what to do if the related entity available through the property File is not found
		/// in the database. When set to true, File will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool FileReturnsNewIfNotFound
		{
			get	{ return _fileReturnsNewIfNotFound; }
			set { _fileReturnsNewIfNotFound = value; }	
		}

		/// <summary>Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns the ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType enum value for this entity.</summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.FileRequestEntity; }
		}
		#endregion

		/// <summary>Contains the names of the related-entity members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name File</summary>
			public static readonly string File = "File";
		}
	}
}
