/*
 * Maps a link row that pairs one role with one task, keyed by both Guids and carrying two nullable
 * integers. It keeps lazily loaded references to the related TaskEntity and RoleEntity in step
 * with the foreign-key fields. Reading Task or Role calls GetSingleTask or GetSingleRole, which
 * may fetch the related row by its key and caches it behind an already-fetched flag. Outside
 * deserialization, assigning Task or Role is routed to the related entity. This entity's own
 * SetRelatedEntity and UnsetRelatedEntity overrides attach and detach through the SetupSync and
 * DesetupSync helpers. Changing a foreign-key field detaches the matching cached reference, and
 * the references and their flags travel through binary serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	[Serializable]
	public abstract class TasksInRolesEntityBase : CommonEntityBase, ISerializable
	{
		/// <summary>
		/// Cached related task, null until it is loaded or assigned. The three flags beside it
		/// control lazy loading: refetch on every access, already loaded, and return a new empty
		/// entity instead of null when no row is found.
		/// </summary>
		private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask, _taskReturnsNewIfNotFound;
		/// <summary>
		/// Cached related role, with the same three flags used the same way.
		/// </summary>
		private RoleEntity _role;
		private bool	_alwaysFetchRole, _alreadyFetchedRole, _roleReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>
		/// Names of the two related-entity members. They match the strings that the switches below
		/// accept.
		/// </summary>
		public static class MemberNames
		{
			public static readonly string Task = "Task";
			public static readonly string Role = "Role";
		}


		static TasksInRolesEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		public TasksInRolesEntityBase()
		{
			InitClassEmpty(null);
		}


		/// <summary>
		/// Loads the row whose composite key is roleId plus taskId. When no row is found, IsNew
		/// stays true.
		/// </summary>
		public TasksInRolesEntityBase(System.Guid roleId, System.Guid taskId)
		{
			InitClassFetch(roleId, taskId, null, null);
		}

		public TasksInRolesEntityBase(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(roleId, taskId, null, prefetchPathToUse);
		}
		public TasksInRolesEntityBase(System.Guid roleId, System.Guid taskId, IValidator validator)
		{
			InitClassFetch(roleId, taskId, validator, null);
		}
		/// <summary>
		/// Reads back every key that GetObjectData writes, under the same names, so the two methods
		/// must change together. Each restored related entity is subscribed to OnEntityAfterSave
		/// again here, and a null entry skips that step.
		/// </summary>
		protected TasksInRolesEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if(_task!=null)
			{
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_taskReturnsNewIfNotFound = info.GetBoolean("_taskReturnsNewIfNotFound");
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");
			_role = (RoleEntity)info.GetValue("_role", typeof(RoleEntity));
			if(_role!=null)
			{
				_role.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_roleReturnsNewIfNotFound = info.GetBoolean("_roleReturnsNewIfNotFound");
			_alwaysFetchRole = info.GetBoolean("_alwaysFetchRole");
			_alreadyFetchedRole = info.GetBoolean("_alreadyFetchedRole");

			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>
		/// Runs when a foreign-key field changes, because the cached related entity no longer
		/// matches the new key. It is detached with a signal to it, but the field that just changed
		/// is not reset. Its flag is cleared so the next read lazy-loads the entity for the new
		/// key. For example, setting RoleId to another Guid drops the cached Role, and reading Role
		/// then fetches the role with that Guid.
		/// </summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((TasksInRolesFieldIndex)fieldIndex)
			{
				case TasksInRolesFieldIndex.RoleId:
					DesetupSyncRole(true, false);
					_alreadyFetchedRole = false;
					break;
				case TasksInRolesFieldIndex.TaskId:
					DesetupSyncTask(true, false);
					_alreadyFetchedTask = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A related entity is written as null when this entity is marked for deletion. The
			// flags are written in every case.
			info.AddValue("_task", (!this.MarkedForDeletion ? _task : null));
			info.AddValue("_taskReturnsNewIfNotFound", _taskReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);
			info.AddValue("_role", (!this.MarkedForDeletion ? _role : null));
			info.AddValue("_roleReturnsNewIfNotFound", _roleReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRole", _alwaysFetchRole);
			info.AddValue("_alreadyFetchedRole", _alreadyFetchedRole);

			base.GetObjectData(info, context);
		}


		/// <summary>
		/// After an XML read, a related entity counts as already fetched only if one was read in,
		/// so the first access does not replace it with a fresh fetch.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedTask = (_task != null);
			_alreadyFetchedRole = (_role != null);
		}


		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>
		/// Returns one relation for "Task" or "Role" and an empty collection for any other name.
		/// The prefetch path properties take element 0, so they rely on the one-element result for
		/// those two names.
		/// </summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Task":
					toReturn.Add(TasksInRolesEntity.Relations.TaskEntityUsingTaskId);
					break;
				case "Role":
					toReturn.Add(TasksInRolesEntity.Relations.RoleEntityUsingRoleId);
					break;
				default:
					break;
			}
			return toReturn;
		}



		/// <summary>
		/// Marks the reference as fetched before assigning it, so later reads return the supplied
		/// entity instead of lazy-loading over it. Unknown names are ignored.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Task":
					_alreadyFetchedTask = true;
					this.Task = (TaskEntity)entity;
					break;
				case "Role":
					_alreadyFetchedRole = true;
					this.Role = (RoleEntity)entity;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Attach entry point for the relations. It routes to SetupSyncTask or SetupSyncRole by
		/// name and ignores unknown names.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					SetupSyncTask(relatedEntity);
					break;
				case "Role":
					SetupSyncRole(relatedEntity);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Detaches without signalling back to the related entity, but with the matching
		/// foreign-key field reset.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Task":
					DesetupSyncTask(false, true);
					break;
				case "Role":
					DesetupSyncRole(false, true);
					break;
				default:
					break;
			}
		}
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		/// <summary>
		/// Lists the cached task and role, skipping nulls, so the result holds zero, one or two
		/// entities. Nothing is loaded here.
		/// </summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_task != null)
			{
				toReturn.Add(_task);
			}
			if(_role != null)
			{
				toReturn.Add(_role);
			}
			return toReturn;
		}
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		/// <summary>
		/// Each overload fills the missing arguments with null and ends in the private Fetch with
		/// both key parts. True means the row was found.
		/// </summary>
		public bool FetchUsingPK(System.Guid roleId, System.Guid taskId)
		{
			return FetchUsingPK( roleId,  taskId, null, null, null);
		}

		public bool FetchUsingPK(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK( roleId,  taskId, prefetchPathToUse, null, null);
		}

		public bool FetchUsingPK(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK( roleId,  taskId, prefetchPathToUse, contextToUse, null);
		}
		

		public bool FetchUsingPK(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch( roleId,  taskId, prefetchPathToUse, contextToUse, excludedIncludedFields );
		}

	
		/// <summary>
		/// Reloads using the current RoleId and TaskId values, so altering either key first reloads
		/// a different row.
		/// </summary>
		public override bool Refetch()
		{
			return Fetch(this.RoleId, this.TaskId, null, null, null);
		}

		public bool TestOriginalFieldValueForNull(TasksInRolesFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		public bool TestCurrentFieldValueForNull(TasksInRolesFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		public override List<IEntityRelation> GetAllRelations()
		{
			return new TasksInRolesRelations().GetAllRelations();
		}




		public TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary>
		/// Lazy-loads the related task unless it is already cached and neither forceFetch nor
		/// AlwaysFetchTask asks for another load. During serialization, deserialization or design
		/// mode it only returns the cached field.
		/// </summary>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			if( ( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// The base check can veto the query. A vetoed load is handled like a failed one
				// below.
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(TasksInRolesEntity.Relations.TaskEntityUsingTaskId);

				TaskEntity newEntity = new TaskEntity();

				// Enlists the temporary entity so its fetch runs in this entity's transaction. It
				// is removed again below when nothing was loaded.
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					fetchResult = newEntity.FetchUsingPK(this.TaskId);
				}
				if(fetchResult)
				{
					// With an active context, the context's tracked instance for the same task can
					// take the place of the one just fetched.
					if( this.ActiveContext != null )
					{
						newEntity = (TaskEntity)this.ActiveContext.Get(newEntity);
					}
					Task = newEntity;
				}
				else
				{
					// Fallback when nothing was loaded. With ReturnsNewIfNotFound, true by
					// default, an empty TaskEntity is assigned if a query actually ran, or if no
					// query ran and nothing is cached. A cached task therefore survives a vetoed
					// load. Without the flag, Task becomes null.
					if(_taskReturnsNewIfNotFound)
					{
						if( shouldProcessFetch || (!shouldProcessFetch && _task == null ))
						{
							Task = newEntity;
						}
					}
					else
					{
						Task = null;
					}
				}
				// Only a successful fetch sets the flag, so a missing row is queried again on the
				// next access. For example, a TaskId with no row returns a new empty TaskEntity
				// each time and repeats the lookup.
				_alreadyFetchedTask = fetchResult;

				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			
			return _task;
		}


		public RoleEntity GetSingleRole()
		{
			return GetSingleRole(false);
		}

		/// <summary>
		/// Mirrors GetSingleTask step for step on the role side, using RoleId, the role relation
		/// and the role flags.
		/// </summary>
		public virtual RoleEntity GetSingleRole(bool forceFetch)
		{
			if( ( !_alreadyFetchedRole || forceFetch || _alwaysFetchRole) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(TasksInRolesEntity.Relations.RoleEntityUsingRoleId);

				RoleEntity newEntity = new RoleEntity();

				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					fetchResult = newEntity.FetchUsingPK(this.RoleId);
				}
				if(fetchResult)
				{
					if( this.ActiveContext != null )
					{
						newEntity = (RoleEntity)this.ActiveContext.Get(newEntity);
					}
					Role = newEntity;
				}
				else
				{
					if(_roleReturnsNewIfNotFound)
					{
						if( shouldProcessFetch || (!shouldProcessFetch && _role == null ))
						{
							Role = newEntity;
						}
					}
					else
					{
						Role = null;
					}
				}
				_alreadyFetchedRole = fetchResult;

				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			
			return _role;
		}


		/// <summary>
		/// Insert and both updates each get a fresh DAO and run in the entity's current
		/// transaction.
		/// </summary>
		protected override bool InsertEntity()
		{
			TasksInRolesDAO dao = (TasksInRolesDAO)this.CreateDAOInstance();
			return dao.AddNew(Fields, this.Transaction);
		}
		/// <summary>
		/// Hands this entity's active context to any cached task and role, so all three are tracked
		/// by the same context.
		/// </summary>
		protected override void AddInternalsToContext()
		{
			if(_task != null)	
			{
				_task.ActiveContext = ActiveContext;
			}
			if(_role != null)	
			{
				_role.ActiveContext = ActiveContext;
			}
		}

		protected override bool UpdateEntity()
		{
			TasksInRolesDAO dao = (TasksInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction);
		}

		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			TasksInRolesDAO dao = (TasksInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction, updateRestriction);
		}
	
		/// <summary>
		/// Creates the fields and sets IsNew before member setup. InitClassMembers then resets the
		/// related references and flags to their defaults.
		/// </summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			Fields = CreateFields();
			IsNew = true;
			Validator = validatorToUse;
		
			InitClassMembers();

			OnInitialized();
		}

		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity);
		}
		
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>
		/// Both keys are always present, and a value is null when that entity is not cached. The
		/// fields are read directly, so no lazy load happens.
		/// </summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Task", _task);
			toReturn.Add("Role", _role);
			return toReturn;
		}



		/// <summary>
		/// Members are reset before the fields are created. Fetch with both key parts then decides
		/// IsNew.
		/// </summary>
		protected virtual void InitClassFetch(System.Guid roleId, System.Guid taskId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			Fields = CreateFields();
			IsNew = !Fetch(roleId, taskId, prefetchPathToUse, null, null);
			OnInitialized();
		}

		/// <summary>
		/// Defaults are no cached entities, nothing fetched, no forced refetch, and a new empty
		/// entity returned when a lookup finds no row.
		/// </summary>
		private void InitClassMembers()
		{
			_task = null;
			_taskReturnsNewIfNotFound = true;
			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
			_role = null;
			_roleReturnsNewIfNotFound = true;
			_alwaysFetchRole = false;
			_alreadyFetchedRole = false;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		/// <summary>
		/// Gives each of the four field names its own empty dictionary. The type-level table stays
		/// empty.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("TaskId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
		}

		/// <summary>
		/// Detaches the cached task through the base helper, passing the TaskId index as the
		/// foreign-key field that resetFKFields may clear. It then drops the reference whatever the
		/// arguments.
		/// </summary>
		private void DesetupSyncTask(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _task, new PropertyChangedEventHandler( OnTaskPropertyChanged ), "Task", TasksInRolesEntity.Relations.TaskEntityUsingTaskId, true, signalRelatedEntity, "TasksInRoles", resetFKFields, new int[] { (int)TasksInRolesFieldIndex.TaskId } );
			_task = null;
		}
	
		/// <summary>
		/// Returns early for the same instance, so it is not detached and re-attached. Otherwise
		/// the old task is detached with signal and key reset before the new one is cached and
		/// wired up. The flag is passed by ref so the helper can update it.
		/// </summary>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			if(_task == relatedEntity)
			{
				return;
			}

			DesetupSyncTask(true, true);

			_task = (TaskEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _task, new PropertyChangedEventHandler( OnTaskPropertyChanged ), "Task", TasksInRolesEntity.Relations.TaskEntityUsingTaskId, true, ref _alreadyFetchedTask, new string[] {  } );
		}

		/// <summary>
		/// Passed as the property-changed handler when attaching and detaching. Its switch has only
		/// a default branch, so no property name triggers any action.
		/// </summary>
		private void OnTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary>
		/// Role counterpart of DesetupSyncTask, with RoleId as the field to reset.
		/// </summary>
		private void DesetupSyncRole(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", TasksInRolesEntity.Relations.RoleEntityUsingRoleId, true, signalRelatedEntity, "TasksInRoles", resetFKFields, new int[] { (int)TasksInRolesFieldIndex.RoleId } );
			_role = null;
		}
	
		/// <summary>
		/// Role counterpart of SetupSyncTask, with the same early return for the same instance.
		/// </summary>
		private void SetupSyncRole(IEntity relatedEntity)
		{
			if(_role == relatedEntity)
			{
				return;
			}

			DesetupSyncRole(true, true);

			_role = (RoleEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", TasksInRolesEntity.Relations.RoleEntityUsingRoleId, true, ref _alreadyFetchedRole, new string[] {  } );
		}

		private void OnRolePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary>
		/// Writes both key parts into the fields before FetchExisting, which gets the entity but no
		/// key values. Success is judged from the resulting field-set state, and OnFetchComplete
		/// runs even if the DAO throws.
		/// </summary>
		private bool Fetch(System.Guid roleId, System.Guid taskId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				Fields[(int)TasksInRolesFieldIndex.RoleId].ForcedCurrentValueWrite(roleId);
				Fields[(int)TasksInRolesFieldIndex.TaskId].ForcedCurrentValueWrite(taskId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateTasksInRolesDAO();
		}

		protected override IEntityFactory CreateEntityFactory()
		{
			return new TasksInRolesEntityFactory();
		}


		#region Custom Property Hashtable Setup
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return TasksInRolesEntity.CustomProperties;}}

		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return TasksInRolesEntity.FieldsCustomProperties;}}
		#endregion


		#region Included code

		#endregion

		#region Custom Entity code

		#endregion

		#region Class Property Declarations

		/// <summary>
		/// Returns a new relations object on each access.
		/// </summary>
		public static TasksInRolesRelations Relations
		{
			get	{ return new TasksInRolesRelations(); }
		}

		/// <summary>
		/// Builds a many-to-one prefetch element for Task from the single relation that
		/// GetRelationsForField returns, with a new TaskCollection as the container. A new element
		/// is built on every access.
		/// </summary>
		public static IPrefetchPathElement PrefetchPathTask
		{
			get	
			{
				return new PrefetchPathElement(new TaskCollection(), (IEntityRelation)GetRelationsForField("Task")[0], (int)EntityType.TasksInRolesEntity, (int)EntityType.TaskEntity, 0, null, null, null, "Task", RelationType.ManyToOne);
			}
		}

		/// <summary>
		/// Same construction for Role, using the role relation and a new RoleCollection.
		/// </summary>
		public static IPrefetchPathElement PrefetchPathRole
		{
			get	
			{
				return new PrefetchPathElement(new RoleCollection(), (IEntityRelation)GetRelationsForField("Role")[0], (int)EntityType.TasksInRolesEntity, (int)EntityType.RoleEntity, 0, null, null, null, "Role", RelationType.ManyToOne);
			}
		}


		/// <summary> The RoleId property of the Entity TasksInRoles<br/><br/></summary>
		public virtual System.Guid RoleId
		{
			get { return (System.Guid)GetValue((int)TasksInRolesFieldIndex.RoleId, true); }
			set	{ SetValue((int)TasksInRolesFieldIndex.RoleId, value, true); }
		}
		/// <summary> The TaskId property of the Entity TasksInRoles<br/><br/></summary>
		public virtual System.Guid TaskId
		{
			get { return (System.Guid)GetValue((int)TasksInRolesFieldIndex.TaskId, true); }
			set	{ SetValue((int)TasksInRolesFieldIndex.TaskId, value, true); }
		}
		/// <summary> The AllowType property of the Entity TasksInRoles<br/><br/></summary>
		public virtual System.Nullable<System.Int32> AllowType
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)TasksInRolesFieldIndex.AllowType, false); }
			set	{ SetValue((int)TasksInRolesFieldIndex.AllowType, value, true); }
		}
		/// <summary> The DenyType property of the Entity TasksInRoles<br/><br/></summary>
		public virtual System.Nullable<System.Int32> DenyType
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)TasksInRolesFieldIndex.DenyType, false); }
			set	{ SetValue((int)TasksInRolesFieldIndex.DenyType, value, true); }
		}


		[Browsable(false)]
		public virtual TaskEntity Task
		{
			get	{ return GetSingleTask(false); }
			// During deserialization the reference is wired directly. Otherwise the change is
			// routed through the related entity. Assigning null with nothing cached, or assigning
			// the same task again, does nothing.
			set 
			{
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
							_task.UnsetRelatedEntity(this, "TasksInRoles");
						}
					}
					else
					{
						if(_task!=value)
						{
							value.SetRelatedEntity(this, "TasksInRoles");
						}
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchTask
		{
			get	{ return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}

		[Browsable(false)]
		public bool AlreadyFetchedTask
		{
			get { return _alreadyFetchedTask;}
			// Switching from true to false also assigns Task = null, which asks the cached task to
			// unset this relation so the next read lazy-loads again. Setting true loads nothing.
			set 
			{
				if(_alreadyFetchedTask && !value)
				{
					this.Task = null;
				}
				_alreadyFetchedTask = value;
			}
		}

		/// <summary>
		/// GetSingleTask consults this when a lookup fails: true yields an empty TaskEntity, false
		/// yields null.
		/// </summary>
		[Browsable(false)]
		public bool TaskReturnsNewIfNotFound
		{
			get	{ return _taskReturnsNewIfNotFound; }
			set	{ _taskReturnsNewIfNotFound = value; }
		}

		[Browsable(false)]
		public virtual RoleEntity Role
		{
			get	{ return GetSingleRole(false); }
			// Same routing as the Task setter, applied to the role.
			set 
			{
				if(this.IsDeserializing)
				{
					SetupSyncRole(value);
				}
				else
				{
					if(value==null)
					{
						if(_role != null)
						{
							_role.UnsetRelatedEntity(this, "TasksInRoles");
						}
					}
					else
					{
						if(_role!=value)
						{
							value.SetRelatedEntity(this, "TasksInRoles");
						}
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchRole
		{
			get	{ return _alwaysFetchRole; }
			set	{ _alwaysFetchRole = value; }
		}

		[Browsable(false)]
		public bool AlreadyFetchedRole
		{
			get { return _alreadyFetchedRole;}
			// Switching from true to false assigns Role = null before the flag changes, so the
			// next read lazy-loads the role again.
			set 
			{
				if(_alreadyFetchedRole && !value)
				{
					this.Role = null;
				}
				_alreadyFetchedRole = value;
			}
		}

		[Browsable(false)]
		public bool RoleReturnsNewIfNotFound
		{
			get	{ return _roleReturnsNewIfNotFound; }
			set	{ _roleReturnsNewIfNotFound = value; }
		}

		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		#endregion


		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName {get { return "TasksInRolesEntity";}}
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity; } }
	}
}
