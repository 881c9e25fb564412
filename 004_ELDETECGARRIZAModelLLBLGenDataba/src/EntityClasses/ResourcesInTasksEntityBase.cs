using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Base class for the ResourcesInTasksEntity class.<br/><br/>
	/// </summary>
	[System.Serializable]
	public abstract class ResourcesInTasksEntityBase : CommonEntityBase, System.Runtime.Serialization.ISerializable
		{
		private ResourceEntity _resource;
		private bool	_alwaysFetchResource, _alreadyFetchedResource, _resourceReturnsNewIfNotFound;
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask, _taskReturnsNewIfNotFound;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;
		#region Class Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class.
		///</summary>
		static ResourcesInTasksEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class.<br/><br/>
		/// The entity is not initialized as new.
		/// </summary>
		public ResourcesInTasksEntityBase() : base()
		{
			InitClassEmpty(null);
		}
				/// <summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class and fetches the Entity with the Primary Key using the specified values<br/><br/> (optional) 
		/// using the specified prefetch path,<br/><br/> 
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		public ResourcesInTasksEntityBase(System.Guid taskId, System.Guid resourceId) : base()
		{
			InitClassFetch(taskId, resourceId, null, null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class and fetches the Entity with the Primary Key using the specified values<br/><br/> (optional) 
		/// using the specified prefetch path,<br/><br/> 
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public ResourcesInTasksEntityBase(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse) : base()
		{
			InitClassFetch(taskId, resourceId, null, prefetchPathToUse);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class and fetches the Entity with the Primary Key using the specified values<br/><br/> (optional) 
		/// using the specified validator<br/><br/> 
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="validator">The custom validator object for this ResourcesInTasksEntity</param>
		public ResourcesInTasksEntityBase(System.Guid taskId, System.Guid resourceId, IValidator validator) : base()
		{
			InitClassFetch(taskId, resourceId, validator, null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourcesInTasksEntityBase"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected ResourcesInTasksEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// The related entities are restored before FixupDeserialization runs. AfterSave is
			// rewired on each one, because event subscriptions are not carried through
			// serialization.
			_resource = (ResourceEntity)info.GetValue("_resource", typeof(ResourceEntity));
			if((_resource!=null))
			{
				_resource.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_resourceReturnsNewIfNotFound = info.GetBoolean("_resourceReturnsNewIfNotFound");
			_alwaysFetchResource = info.GetBoolean("_alwaysFetchResource");
			_alreadyFetchedResource = info.GetBoolean("_alreadyFetchedResource");

			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if((_task!=null))
			{
				_task.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_taskReturnsNewIfNotFound = info.GetBoolean("_taskReturnsNewIfNotFound");
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
			// This must run after all fields above are restored; it rebinds the field and
			// persistence info that the deserialized fields need.
			base.FixupDeserialization(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance(), ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
		}
	
		#endregion
		
		/// <summary>
		/// Performs a desync setup of the passed FK field neuter action of this entity.
		/// It desyncs the fields mapping onto the contained FK fields with the passed related entity. </summary>
		/// <param name="fieldIndex">Index of the field to desync</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// When a foreign-key field is changed directly, the matching related entity no longer
			// fits the new key. It is detached and marked unfetched so the next get loads the
			// record for the new key.
			switch((ResourcesInTasksFieldIndex)fieldIndex)
			{
				case ResourcesInTasksFieldIndex.TaskId:
					// The related entity is signalled, but the FK field is not reset, because it
					// already holds the new value the caller just wrote.
					DesetupSyncTask(true, false);
					_alreadyFetchedTask = false;
					break;
				case ResourcesInTasksFieldIndex.ResourceId:
					DesetupSyncResource(true, false);
					_alreadyFetchedResource = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>
		/// Called in the Read Xml method, when all inner nodes of the entity node have been read and the reader
		/// points to the end entity node element.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a related entity that was present in the XML counts as fetched.
			// This stops the first get from overwriting it with a database fetch.
			_alreadyFetchedResource = (_resource != null);
			_alreadyFetchedTask = (_task != null);
		}

		/// <summary>Gets the relations this entity has with other entities.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>Relations of this entity, for field with fieldname specified, with other entities.</returns>
		/// <remarks>Used by DataBindingsHelper see remarks there.</remarks>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations this entity has with other entities. Implementation of the routine specified in IEntity.</summary>
		/// <param name="fieldName">Name of the field to get the relations for.</param>
		/// <returns>Relations of this entity, for field with fieldname specified, with other entities.</returns>
		/// <remarks>Used by DataBindingsHelper see remarks there.</remarks>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch (fieldName)
			{
				case "Resource":
					relations.Add(Relations.ResourceEntityUsingResourceId);
					break;
				case "Task":
					relations.Add(Relations.TaskEntityUsingTaskId);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>Implements the ISerializable.GetObjectData() method</summary> 
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Related entities of an entity marked for deletion are written as null, so they are
			// not carried along with a deleted row.
			info.AddValue("_resource", (!this.MarkedForDeletion?_resource:null));
			info.AddValue("_resourceReturnsNewIfNotFound", _resourceReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchResource", _alwaysFetchResource);
			info.AddValue("_alreadyFetchedResource", _alreadyFetchedResource);
			info.AddValue("_task", (!this.MarkedForDeletion?_task:null));
			info.AddValue("_taskReturnsNewIfNotFound", _taskReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			
			base.GetObjectData(info, context);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by data-binding.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Related entity to add to the property</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Resource":
					// The flag is set before the assignment. Otherwise the property setter path
					// could see the relation as unfetched and trigger a lazy fetch.
					_alreadyFetchedResource = true;
					this.Resource = (ResourceEntity)entity;
					break;
				case "Task":
					_alreadyFetchedTask = true;
					this.Task = (TaskEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. </summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Resource":
					SetupSyncResource(relatedEntity);
					break;
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property. </summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field which doesn't map onto a property in the entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if true it will notify the one-side entity of the unset</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Resource":
					// No signal goes back to the related entity here, since the unset originates
					// from it. The FK field is reset to detach the key.
					DesetupSyncResource(false, true);
					break;
				case "Task":
					DesetupSyncTask(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities, contained in this Entity as a property.</summary>
		/// <returns>Entities without a 1:1 or 1:n relation to this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities, contained in properties of this entity which depend on a FK field in this entity.</summary>
		/// <returns>Contained entities with a 1:1 or 1:n relation to this entity, </returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// Resource and Task are the records this entity's foreign keys point to, so callers
			// receive them as dependents that must exist or be saved first.
			List<IEntity> toReturn = new List<IEntity>();
			if(_resource!=null)
			{
				toReturn.Add(_resource);
			}
			if(_task!=null)
			{
				toReturn.Add(_task);
			}

			return toReturn;
		}

		/// <summary>Gets a list of all entity collections, contained in this Entity as a property.</summary>
		/// <returns>List of all entity collections contained as a NavigatorProperty in this entity.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}


		/// <summary> Retrieves from the persistent layer the Entity having the passed PK values<br/><br/> (optional) 
		/// using the Prefetch Path passed<br/><br/> 
		/// possibly using a Transaction<br/><br/>
		/// and / or possibly under a different Context<br/>
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid taskId, System.Guid resourceId)
		{
			return FetchUsingPK(taskId, resourceId, (IPrefetchPath)null, null, null);
		}
		
		/// <summary> Retrieves from the persistent layer the Entity having the passed PK values<br/><br/> (optional) 
		/// using the Prefetch Path passed<br/><br/> 
		/// possibly using a Transaction<br/><br/>
		/// and / or possibly under a different Context<br/>
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(taskId, resourceId, prefetchPathToUse, null, null);
		}
				/// <summary> Retrieves from the persistent layer the Entity having the passed PK values<br/><br/> (optional) 
		/// using the Prefetch Path passed<br/><br/> 
		/// possibly using a Transaction<br/><br/>
		/// and / or possibly under a different Context<br/>
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse"> The context to use for the fetch, which will revive all entities fetch into the same context.</param>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(taskId, resourceId, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary> Retrieves from the persistent layer the Entity having the passed PK values<br/><br/> (optional) 
		/// using the Prefetch Path passed<br/><br/> 
		/// possibly using a Transaction<br/><br/>
		/// and / or possibly under a different Context<br/>
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse"> The context to use for the fetch, which will revive all entities fetch into the same context.</param>
		/// <param name="excludedIncludedFields">The exclude include field filter object defining which fields to exclude or include during fetch, is optional.</param>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(taskId, resourceId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches this entity using its current primary key.</summary>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		public override bool Refetch()
		{
			// The current key values are used. If TaskId or ResourceId was changed in memory, the
			// row for the new key is loaded.
			return Fetch(this.TaskId, this.ResourceId, null, null, null);
		}
		
		/// <summary>Tests if the original field value of the field specified is equal to null.</summary>
		/// <param name="fieldIndex">Name of the field which original value should be tested.</param>
		/// <returns>True if the original field value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ResourcesInTasksFieldIndex fieldIndex)
		{
			// This reads the field's IsNull flag, which reflects the value as loaded rather than
			// any later in-memory edit.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests if the current field value of the field specified is equal to null.</summary>
		/// <param name="fieldIndex">Name of the field which current value should be tested.</param>
		/// <returns>True if the current field value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ResourcesInTasksFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		/// <summary>Gets all relations of this entity with other entities.</summary>
		/// <returns>A list of all relations of this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ResourcesInTasksRelations().GetAllRelations();
		}


		/// <summary>Retrieves the related entity of type 'ResourceEntity' which has a 1:1 relation to this entity.</summary>
		public ResourceEntity GetSingleResource() { return GetSingleResource(false); }
		
		
		/// <summary>Retrieves the related entity of type 'ResourceEntity' which has a 1:1 relation to this entity.</summary>
		/// <param name="forceFetch">trigger a fetch from the backend, even if the related entity is there</param>
		/// <returns>A fetched entity of the type 'ResourceEntity' which is related to this entity.</returns> 
		public virtual ResourceEntity GetSingleResource(bool forceFetch )
		{
			// The lazy fetch runs when nothing has been fetched yet, when the caller forces it, or
			// when AlwaysFetchResource is set. It never runs while the entity is being serialized
			// or deserialized, or in design mode, so reading the property from a serializer or
			// designer cannot hit the database.
			if(( !_alreadyFetchedResource || forceFetch || _alwaysFetchResource) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				// Lazy loading can be switched off for this relation. In that case no query is
				// sent and fetchResult stays false, so the not-found rules below decide what
				// Resource holds.
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.ResourceEntityUsingResourceId);
				ResourceEntity newEntity = new ResourceEntity();
				// The probe entity joins this entity's transaction so the lookup reads inside the
				// same transaction. If nothing comes back, it is taken out again further down.
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.ResourceId);
				}
				if(fetchResult)
				{
					// When a context is active, the instance already tracked by that context is
					// used in place of the new one. This keeps one object per resource row within
					// the context.
					if(this.ActiveContext != null)
					{
						newEntity = (ResourceEntity)this.ActiveContext.Get(newEntity);
					}
					this.Resource = newEntity;		
				}
				else
				{
					// With ReturnsNewIfNotFound set (the default from InitClassMembers), a miss
					// gives an empty ResourceEntity in place of null. When lazy loading is off, an
					// existing in-memory _resource is kept and only a missing one is replaced.
					if(_resourceReturnsNewIfNotFound)
					{
						if(performLazyLoading || (!performLazyLoading && (_resource==null)))
						{
							this.Resource = newEntity;
						}
					}
					else
					{
						this.Resource = null;
					}
				}
				// The flag follows the fetch result. A miss leaves it false, so the next get tries
				// the database again even if an empty entity was assigned.
				_alreadyFetchedResource = fetchResult;
				// The probe entity is removed from the transaction only when it was not fetched. A
				// fetched one stays enlisted because it is now the related entity.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);			
				}
			}
			return _resource;
		}

		/// <summary>Retrieves the related entity of type 'TaskEntity' which has a 1:1 relation to this entity.</summary>
		public TaskEntity GetSingleTask() { return GetSingleTask(false); }
		
		
		/// <summary>Retrieves the related entity of type 'TaskEntity' which has a 1:1 relation to this entity.</summary>
		/// <param name="forceFetch">trigger a fetch from the backend, even if the related entity is there</param>
		/// <returns>A fetched entity of the type 'TaskEntity' which is related to this entity.</returns> 
		public virtual TaskEntity GetSingleTask(bool forceFetch )
		{
			// Same rule as GetSingleResource: fetch when not yet fetched, when forced, or when
			// AlwaysFetchTask is set, but never during serialization, deserialization or design
			// mode.
			if(( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !IsSerializing && !IsDeserializing && !InDesignMode)
			{
				// With lazy loading off for this relation no query runs, fetchResult stays false,
				// and the not-found rules below decide the result.
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.TaskEntityUsingTaskId);
				TaskEntity newEntity = new TaskEntity();
				// The probe entity is enlisted so the lookup runs in this entity's transaction. It
				// is removed again below if the fetch misses.
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.TaskId);
				}
				if(fetchResult)
				{
					// The instance already held by the active context is used so that each task
					// row maps to one object within that context.
					if(this.ActiveContext != null)
					{
						newEntity = (TaskEntity)this.ActiveContext.Get(newEntity);
					}
					this.Task = newEntity;		
				}
				else
				{
					// A miss gives an empty TaskEntity when TaskReturnsNewIfNotFound is true, and
					// null otherwise. With lazy loading off, an existing _task is kept.
					if(_taskReturnsNewIfNotFound)
					{
						if(performLazyLoading || (!performLazyLoading && (_task==null)))
						{
							this.Task = newEntity;
						}
					}
					else
					{
						this.Task = null;
					}
				}
				// The flag stays false after a miss, so later reads of Task retry the fetch.
				_alreadyFetchedTask = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);			
				}
			}
			return _task;
		}
		
		/// <summary> Performs an insert of this entity in the persistent storage, using the GeneralDAO
		/// of the DAOfactory. </summary>
		/// <returns>True if the insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ResourcesInTasksDAO dao = (ResourcesInTasksDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary>Adds the entity into the GeneralEntityCache and its dependent objects if they are dirty as well</summary>
		protected override void AddInternalsToContext()
		{
			if(_resource != null)
			{
				_resource.ActiveContext = ActiveContext;
			}
			if(_task != null)
			{
				_task.ActiveContext = ActiveContext;
			}
			
		}
		
		/// <summary> Performs an update of the entity in the persistent storage, using the GeneralDAO
		/// of the DAOfactory. NOTE: it doesn't persist the dependent (FK) entities (which are saved with SaveDependentFKEntities).</summary>
		/// <returns>True if the update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ResourcesInTasksDAO dao = (ResourcesInTasksDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		/// <summary> Performs an update of the entity in the persistent storage, using the GeneralDAO
		/// of the DAOfactory. REMARK: it doesn't persist the dependent (FK) entities (which are saved with SaveDependentFKEntities
		/// NOTE: this version uses the update restriction passed, instead of an autogenerated one.
		/// </summary>
		/// <param name="updateRestriction">A custom update restriction to use for the update query</param>
		/// <returns>True if the update succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ResourcesInTasksDAO dao = (ResourcesInTasksDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
				/// <summary>
		/// Initializes the class as a new entity. Uses validatorToUse as the validator for this entity, if not null. The new instance is NOT added
		/// to the entity context. Use ActiveContext after this call to add it (or call any Save() method which will add it to the active context as well)
		/// </summary>
		/// <param name="validatorToUse">The custom validator object for this ResourcesInTasksEntity</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			// A new empty entity is marked IsNew, so saving it inserts a row. Fields must exist
			// before InitClassMembers and the init hooks run.
			IsNew = true;
			Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Creates the field collections object with all the fields present.</summary>
		/// <returns>Insantiated field collections object.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity);
		}

		/// <summary>Creates a new instance of a Transaction object. This is an IDisposable instance which starts a database transaction
		/// and will rollback that transaction if Dispose() is called without calling Commit() before. </summary>
		/// <param name="levelOfIsolation">The IsolationLevel the transaction has to process save actions with.</param>
		/// <param name="name">The (unique) name for the transaction.</param>
		/// <returns>ITransaction implementing object, which is already open.</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates the type default value provider.</summary>
		/// <returns>Instantiated type default value provider</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary>Gets all related data objects, stored by name. The name is the field name if it's a single ended
		/// related entity, otherwise it's the name of the navigator property.
		/// </summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Resource", _resource);
			toReturn.Add("Task", _task);
			return toReturn;
		}
/// <summary>
		/// Initializes the class with the PK values specified + using a specific perspective, to guard against too big an amount of data to be emitted.
		/// Can throw exceptions.
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="validator">The custom validator object for this ResourcesInTasksEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid taskId, System.Guid resourceId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			Validator = validator;
			InitClassMembers();
			// Fields are created after the validator and members are set, and before Fetch, which
			// writes the key values into them.
			this.Fields = CreateFields();
					
			bool wasSuccesful = Fetch(taskId, resourceId, prefetchPathToUse, null, null);

			// If no row matched, the entity stays new with the requested keys filled in, so a
			// later save inserts that pair.
			IsNew = !wasSuccesful;
		
			OnInitialized();
		}


		/// <summary>Initializes the member variables of this entity, using the field collection passed in.</summary>
		private void InitClassMembers()
		{
			_resource = null;
			// By default, a missing related record yields an empty entity rather than null.
			_resourceReturnsNewIfNotFound = true;
			_alwaysFetchResource = false;
			_alreadyFetchedResource = false;

			_task = null;
			_taskReturnsNewIfNotFound = true;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;

			// Dependency injection runs after all members are reset, so anything it sets is not
			// overwritten by the defaults above.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private	static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;

			// Each key field gets its own empty dictionary, so lookups by "TaskId" or "ResourceId"
			// never miss.
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("TaskId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ResourceId", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _resource</summary>
		private void DesetupSyncResource(bool signalRelatedEntity, bool resetFKFields)
		{
			// The handler passed here must match the one that was attached, so the library can
			// detach it. ResourceId is the FK field that is cleared when resetFKFields is true.
			this.PerformDesetupSyncRelatedEntity( _resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", Relations.ResourceEntityUsingResourceId, true, signalRelatedEntity, "ResourcesInTasks", resetFKFields, new int[] { (int)ResourcesInTasksFieldIndex.ResourceId } );
			_resource = null;
		}
		
		/// <summary> setups the sync logic for member _resource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncResource(IEntity relatedEntity)
		{
			// Reassigning the same instance is a no-op. This avoids detaching and re-attaching,
			// which would clear the key for no reason.
			if(_resource!=relatedEntity)
			{		
				// The old related entity is detached, with its FK field reset, before the new one
				// is attached. The new one then writes its own key back in.
				DesetupSyncResource(true, true);
				_resource = (ResourceEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", Relations.ResourceEntityUsingResourceId, true, ref _alreadyFetchedResource, new string[] {  } );
			}
		}
		
		/// <summary>Called when a propertychange has occurred in the related entity related to member _resource</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnResourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary> Removes the sync logic for member _task</summary>
		private void DesetupSyncTask(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _task, new PropertyChangedEventHandler( OnTaskPropertyChanged ), "Task", Relations.TaskEntityUsingTaskId, true, signalRelatedEntity, "ResourcesInTasks", resetFKFields, new int[] { (int)ResourcesInTasksFieldIndex.TaskId } );
			_task = null;
		}
		
		/// <summary> setups the sync logic for member _task</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			if(_task!=relatedEntity)
			{		
				// The old task is detached and TaskId reset before the new task is attached and
				// synced.
				DesetupSyncTask(true, true);
				_task = (TaskEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _task, new PropertyChangedEventHandler( OnTaskPropertyChanged ), "Task", Relations.TaskEntityUsingTaskId, true, ref _alreadyFetchedTask, new string[] {  } );
			}
		}
		
		/// <summary>Called when a propertychange has occurred in the related entity related to member _task</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnTaskPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary> Retrieves from the persistent layer the Entity having the passed PK values<br/><br/> (optional) 
		/// using the Prefetch Path passed<br/><br/> 
		/// possibly using a Transaction<br/><br/>
		/// and / or possibly under a different Context<br/>
		/// </summary>
		/// <param name="taskId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="resourceId">PK value for ResourcesInTasks which data should be fetched into this ResourcesInTasks object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse"> The context to use for the fetch, which will revive all entities fetch into the same context.</param>
		/// <param name="excludedIncludedFields">The exclude include field filter object defining which fields to exclude or include during fetch, is optional.</param>
		/// <returns>True if the entity was fetched, false otherwise.</returns>
		private bool Fetch(System.Guid taskId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The key values are forced into the fields, bypassing change tracking.
				// FetchExisting builds its lookup from these values, and the writes do not mark
				// the entity as changed.
				this.Fields[(int)ResourcesInTasksFieldIndex.TaskId].ForcedCurrentValueWrite(taskId);
				this.Fields[(int)ResourcesInTasksFieldIndex.ResourceId].ForcedCurrentValueWrite(resourceId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// The result is true only when the DAO leaves the fields in the Fetched state. A
				// missing row returns false without an exception.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so the fetch hooks always come in
				// pairs.
				OnFetchComplete();
			}
		}
		
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Empty DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateResourcesInTasksDAO();
		}

		/// <summary>Creates a new Entity factory, returning a new instance of the EntityFactory for this entity.</summary>
		/// <returns>A new EntityFactory instance</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ResourcesInTasksEntityFactory();
		}

		/// <summary>Gets the relations object of this entity.</summary>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ResourcesInTasksRelations Relations
		{
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ResourcesInTasksRelations(); }
		}
				/// <summary>Returns the custom properties hashtable for this entity, with the property name as the key. </summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>The ResourceEntity object to be used in a prefetch path element of type 'FK_ResourcesInTasks_Resources'</summary>
		public static IPrefetchPathElement PrefetchPathResource
		{
			get
			{
				// Index 0 is valid because GetRelationsForField("Resource") always adds exactly
				// one relation.
				return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourceCollection(), (IEntityRelation)GetRelationsForField("Resource")[0], (int)Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity, (int)Model.LLBLGen.Database.EntityType.ResourceEntity, 0, null, null, null, "Resource", RelationType.ManyToOne);
			}
		}		

		/// <summary>The TaskEntity object to be used in a prefetch path element of type 'FK_ResourcesInTasks_Tasks'</summary>
		public static IPrefetchPathElement PrefetchPathTask
		{
			get
			{
				return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection(), (IEntityRelation)GetRelationsForField("Task")[0], (int)Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity, (int)Model.LLBLGen.Database.EntityType.TaskEntity, 0, null, null, null, "Task", RelationType.ManyToOne);
			}
		}		


		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName { get { return "ResourcesInTasksEntity";}}


		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType { get { return ResourcesInTasksEntity.CustomProperties;}}

		/// <summary>Returns the custom properties hastables of all fields with custom fields for this entity. </summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties 
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns the custom properties hashtables of all fields with custom fields for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return ResourcesInTasksEntity.FieldsCustomProperties;}} 

		/// <summary>The TaskId property of the Entity ResourcesInTasks<br/><br/></summary>
		public virtual System.Guid TaskId
		{
			get { return (System.Guid)GetValue((int)ResourcesInTasksFieldIndex.TaskId, true); }
			set { SetValue((int)ResourcesInTasksFieldIndex.TaskId, value, true); }
		}

		/// <summary>The ResourceId property of the Entity ResourcesInTasks<br/><br/></summary>
		public virtual System.Guid ResourceId
		{
			get { return (System.Guid)GetValue((int)ResourcesInTasksFieldIndex.ResourceId, true); }
			set { SetValue((int)ResourcesInTasksFieldIndex.ResourceId, value, true); }
		}




		

		/// <summary>Gets / sets related entity of type 'ResourceEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ResourceEntity Resource
		{
			get { return GetSingleResource(false); }
			set
			{
				// During deserialization the sync is set up locally. Calling the related entity's
				// SetRelatedEntity here could act on an object that is only half restored.
				if(this.IsDeserializing)
				{
					SetupSyncResource(value);
				}
				else
				{
					// Setting null asks the current resource to unset this entity. That call comes
					// back through UnsetRelatedEntity, which clears _resource and ResourceId.
					if(value==null)
					{
						if(_resource != null)
						{
							_resource.UnsetRelatedEntity(this, "ResourcesInTasks");
						}
					}
					else
					{
						if(_resource!=value)
						{
							// The new resource is asked to link this entity. That call comes back
							// through SetRelatedEntity and SetupSyncResource, which store it and
							// sync ResourceId.
							value.SetRelatedEntity(this, "ResourcesInTasks");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether this entity needs to always refetch the data for the related entity property 'Resource'. When this property is set to true, the related entity is always refetched.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResource
		{
			get { return _alwaysFetchResource; }
			set	{ _alwaysFetchResource = value; }
		}
    
		/// <summary>Gets / sets the flag indicating whether the related entity property 'Resource' has been fetched. If during a get its value is false, it will first attempt to get the related entity using a fetch action.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResource
		{
			get { return _alreadyFetchedResource;}
			set 
			{
				// Moving the flag from true to false drops the cached resource, so the next get
				// fetches it again.
				if(_alreadyFetchedResource && !value)
				{
					this.Resource = null;
				}
				_alreadyFetchedResource = value;
			}
		}

		/// <summary>Gets / sets a value indicating what to do when GetSingleResource() is called but the related entitiy isn't available, not in the database and not in memory. When the property is false: Return null as result, true: Return a new empty entity.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool ResourceReturnsNewIfNotFound
		{
			get { return _resourceReturnsNewIfNotFound; }
			set { _resourceReturnsNewIfNotFound = value; }	
		}
		
		/// <summary>Gets / sets related entity of type 'TaskEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual TaskEntity Task
		{
			get { return GetSingleTask(false); }
			set
			{
				// During deserialization the sync is set up locally, without calling into a
				// related entity that may not be fully restored.
				if(this.IsDeserializing)
				{
					SetupSyncTask(value);
				}
				else
				{
					if(value==null)
					{
						if(_task != null)
						{
							_task.UnsetRelatedEntity(this, "ResourcesInTasks");
						}
					}
					else
					{
						if(_task!=value)
						{
							// Linking goes through the task's SetRelatedEntity, which calls back
							// into SetupSyncTask to store it and sync TaskId.
							value.SetRelatedEntity(this, "ResourcesInTasks");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether this entity needs to always refetch the data for the related entity property 'Task'. When this property is set to true, the related entity is always refetched.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTask
		{
			get { return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}
    
		/// <summary>Gets / sets the flag indicating whether the related entity property 'Task' has been fetched. If during a get its value is false, it will first attempt to get the related entity using a fetch action.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedTask
		{
			get { return _alreadyFetchedTask;}
			set 
			{
				// Moving the flag from true to false drops the cached task, so the next get
				// fetches it again.
				if(_alreadyFetchedTask && !value)
				{
					this.Task = null;
				}
				_alreadyFetchedTask = value;
			}
		}

		/// <summary>Gets / sets a value indicating what to do when GetSingleTask() is called but the related entitiy isn't available, not in the database and not in memory. When the property is false: Return null as result, true: Return a new empty entity.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool TaskReturnsNewIfNotFound
		{
			get { return _taskReturnsNewIfNotFound; }
			set { _taskReturnsNewIfNotFound = value; }	
		}
		
		/// <summary>Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType 
		{
			get { return false;}
		}

		/// <summary>Gets the inheritance hierarchy type of this entity.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue { get { return (int)Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity; } }



		/// <summary>String based member-name constants</summary>
		public static class MemberNames
		{
			/// <summary>Member name Resource</summary>
			public static readonly string Resource = "Resource";
			/// <summary>Member name Task</summary>
			public static readonly string Task = "Task";
		}
	}
}
