///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>Entity base class which represents the base class for the entity 'Role'.<br/><br/></summary>
	[Serializable]
	public abstract class RoleEntityBase : CommonEntityBase, ISerializable
		{
		private ResourcesInRolesCollection	_resourcesInRoles;
		private bool	_alwaysFetchResourcesInRoles, _alreadyFetchedResourcesInRoles;
		private TasksInRolesCollection	_tasksInRoles;
		private bool	_alwaysFetchTasksInRoles, _alreadyFetchedTasksInRoles;
		private UsersInRolesCollection	_usersInRoles;
		private bool	_alwaysFetchUsersInRoles, _alreadyFetchedUsersInRoles;
		private ResourceCollection _resources;
		private bool	_alwaysFetchResources, _alreadyFetchedResources;
		private TaskCollection _tasks;
		private bool	_alwaysFetchTasks, _alreadyFetchedTasks;
		private UserCollection _users;
		private bool	_alwaysFetchUsers, _alreadyFetchedUsers;




		/// <summary>The custom properties for this entity type.</summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>The custom properties per field for this entity type.</summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;




		/// <summary> Static CTor for setting up custom property hashtables.</summary>
		static RoleEntityBase()
		{
			// Runs once before any instance or static member is used, so the custom property
			// tables are never null when read.
			SetupCustomPropertyHashtables();
		}
		

			/// <summary> CTor</summary>
		public RoleEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Role which data should be fetched into this Role object</param>
		public RoleEntityBase(System.Guid iD)
		{
			InitClassFetch(iD, null, null);
		}
				
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RoleEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="validator">The custom validator object for this RoleEntity</param>
		public RoleEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}		

		/// <summary> Protected Constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RoleEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key names read here must match those written in GetObjectData exactly, or
			// GetValue and GetBoolean fail on deserialization.
			_resourcesInRoles = (ResourcesInRolesCollection)info.GetValue("_resourcesInRoles", typeof(ResourcesInRolesCollection));
			_alwaysFetchResourcesInRoles = info.GetBoolean("_alwaysFetchResourcesInRoles");
			_alreadyFetchedResourcesInRoles = info.GetBoolean("_alreadyFetchedResourcesInRoles");
			_tasksInRoles = (TasksInRolesCollection)info.GetValue("_tasksInRoles", typeof(TasksInRolesCollection));
			_alwaysFetchTasksInRoles = info.GetBoolean("_alwaysFetchTasksInRoles");
			_alreadyFetchedTasksInRoles = info.GetBoolean("_alreadyFetchedTasksInRoles");
			_usersInRoles = (UsersInRolesCollection)info.GetValue("_usersInRoles", typeof(UsersInRolesCollection));
			_alwaysFetchUsersInRoles = info.GetBoolean("_alwaysFetchUsersInRoles");
			_alreadyFetchedUsersInRoles = info.GetBoolean("_alreadyFetchedUsersInRoles");
			_resources = (ResourceCollection)info.GetValue("_resources", typeof(ResourceCollection));
			_alwaysFetchResources = info.GetBoolean("_alwaysFetchResources");
			_alreadyFetchedResources = info.GetBoolean("_alreadyFetchedResources");
			_tasks = (TaskCollection)info.GetValue("_tasks", typeof(TaskCollection));
			_alwaysFetchTasks = info.GetBoolean("_alwaysFetchTasks");
			_alreadyFetchedTasks = info.GetBoolean("_alreadyFetchedTasks");
			_users = (UserCollection)info.GetValue("_users", typeof(UserCollection));
			_alwaysFetchUsers = info.GetBoolean("_alwaysFetchUsers");
			_alreadyFetchedUsers = info.GetBoolean("_alreadyFetchedUsers");
			
			// Runs after all members are restored so the framework can reattach field and
			// persistence info to the deserialized fields.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}


		/// <summary> Resyncs the changed fields in this entity to the related foreign key fields in the related Fk based entities e.g.: e.g. 'DepartmentEntity.DepartmentID' is created. </summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}




		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider() { return InheritanceInfoProviderSingleton.GetInstance() ; }






		/// <summary> Performs any required post-reading fixups by implementing class. This method is called by the base class'
		/// method Fixup().</summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a collection counts as fetched only if it holds rows. An empty
			// collection, for example Count 0, leaves the flag false, so the next property access
			// queries the database again.
			_alreadyFetchedResourcesInRoles = (_resourcesInRoles.Count > 0);
			_alreadyFetchedTasksInRoles = (_tasksInRoles.Count > 0);
			_alreadyFetchedUsersInRoles = (_usersInRoles.Count > 0);
			_alreadyFetchedResources = (_resources.Count > 0);
			_alreadyFetchedTasks = (_tasks.Count > 0);
			_alreadyFetchedUsers = (_users.Count > 0);
		}





		/// <summary> Gets all related data objects, related to this entity.</summary>
		/// <returns>a RelationCollection with all the relation objects which contain the related objects and the relations</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary> Gets all Relations available in this entity</summary>
		/// <param name="fieldName"></param>
		/// <returns>a Collection with all the relations available in this entity</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// An unknown field name returns an empty collection rather than throwing.
			switch(fieldName)
			{
					
				case "ResourcesInRoles":
					toReturn.Add(Relations.ResourcesInRolesEntityUsingRoleID);
					break;
				case "TasksInRoles":
					toReturn.Add(Relations.TasksInRolesEntityUsingRoleID);
					break;
				case "UsersInRoles":
					toReturn.Add(Relations.UsersInRolesEntityUsingRoleID);
					break;
				case "Resources":
					// An m:n walk in two hops through the link entity. "ResourcesInRoles_" ties
					// the first join's end to the second join's start. The target side keeps an
					// empty alias so the fetched collection's own unaliased fields line up with
					// it.
					toReturn.Add(Relations.ResourcesInRolesEntityUsingRoleID, "RoleEntity__", "ResourcesInRoles_", JoinHint.None);
					toReturn.Add(ResourcesInRolesEntityBase.Relations.ResourceEntityUsingResourceID, "ResourcesInRoles_", string.Empty, JoinHint.None);
					break;
				case "Tasks":
					toReturn.Add(Relations.TasksInRolesEntityUsingRoleID, "RoleEntity__", "TasksInRoles_", JoinHint.None);
					toReturn.Add(TasksInRolesEntityBase.Relations.TaskEntityUsingTaskID, "TasksInRoles_", string.Empty, JoinHint.None);
					break;
				case "Users":
					toReturn.Add(Relations.UsersInRolesEntityUsingRoleID, "RoleEntity__", "UsersInRoles_", JoinHint.None);
					toReturn.Add(UsersInRolesEntityBase.Relations.UserEntityUsingUserID, "UsersInRoles_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}



#region ISerializable member

		/// <summary> Function which gets the info for serialization. </summary>
		/// <param name="info">The serialization info object.</param>
		/// <param name="context">The context info object.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// When the entity is marked for deletion, every related collection is written as null
			// instead of its contents. The fetch flags are still written.
			info.AddValue("_resourcesInRoles", (!this.MarkedForDeletion?_resourcesInRoles:null));
			info.AddValue("_alwaysFetchResourcesInRoles", _alwaysFetchResourcesInRoles);
			info.AddValue("_alreadyFetchedResourcesInRoles", _alreadyFetchedResourcesInRoles);
			info.AddValue("_tasksInRoles", (!this.MarkedForDeletion?_tasksInRoles:null));
			info.AddValue("_alwaysFetchTasksInRoles", _alwaysFetchTasksInRoles);
			info.AddValue("_alreadyFetchedTasksInRoles", _alreadyFetchedTasksInRoles);
			info.AddValue("_usersInRoles", (!this.MarkedForDeletion?_usersInRoles:null));
			info.AddValue("_alwaysFetchUsersInRoles", _alwaysFetchUsersInRoles);
			info.AddValue("_alreadyFetchedUsersInRoles", _alreadyFetchedUsersInRoles);
			info.AddValue("_resources", (!this.MarkedForDeletion?_resources:null));
			info.AddValue("_alwaysFetchResources", _alwaysFetchResources);
			info.AddValue("_alreadyFetchedResources", _alreadyFetchedResources);
			info.AddValue("_tasks", (!this.MarkedForDeletion?_tasks:null));
			info.AddValue("_alwaysFetchTasks", _alwaysFetchTasks);
			info.AddValue("_alreadyFetchedTasks", _alreadyFetchedTasks);
			info.AddValue("_users", (!this.MarkedForDeletion?_users:null));
			info.AddValue("_alwaysFetchUsers", _alwaysFetchUsers);
			info.AddValue("_alreadyFetchedUsers", _alreadyFetchedUsers);
			
			base.GetObjectData(info, context);
		}
#endregion


		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "ResourcesInRoles":
					// The flag is set even when entity is null, so an empty prefetch result still
					// counts as loaded and the property does not issue its own lazy query
					// afterwards.
					_alreadyFetchedResourcesInRoles = true;
					if (entity!=null)
					{
						// The flag is already true at this point, so this property read adds to
						// the existing collection without querying, unless AlwaysFetch is set.
						this.ResourcesInRoles.Add((ResourcesInRolesEntity)entity);
					}
					break;
				case "TasksInRoles":
					_alreadyFetchedTasksInRoles = true;
					if (entity!=null)
					{
						this.TasksInRoles.Add((TasksInRolesEntity)entity);
					}
					break;
				case "UsersInRoles":
					_alreadyFetchedUsersInRoles = true;
					if (entity!=null)
					{
						this.UsersInRoles.Add((UsersInRolesEntity)entity);
					}
					break;
				case "Resources":
					_alreadyFetchedResources = true;
					if (entity!=null)
					{
						this.Resources.Add((ResourceEntity)entity);
					}
					break;
				case "Tasks":
					_alreadyFetchedTasks = true;
					if (entity!=null)
					{
						this.Tasks.Add((TaskEntity)entity);
					}
					break;
				case "Users":
					_alreadyFetchedUsers = true;
					if (entity!=null)
					{
						this.Users.Add((UserEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity to that collection.
		/// Used by prefetch path logic.</summary>
		/// <param name="relatedEntity">Entity to add to the target collection.</param>
		/// <param name="fieldName">Name of the related entity collection property.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ResourcesInRoles":
					// This writes to the fields directly, not through the properties, so no lazy
					// fetch can be triggered. Only the three 1:n collections are handled; other
					// names are ignored.
					_resourcesInRoles.Add((ResourcesInRolesEntity)relatedEntity);
					break;
				case "TasksInRoles":
					_tasksInRoles.Add((TasksInRolesEntity)relatedEntity);
					break;
				case "UsersInRoles":
					_usersInRoles.Add((UsersInRolesEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property to null. If the property is a collection, it will remove the entity from that collection.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Name of field which points to the entity to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{

				case "ResourcesInRoles":
					// The base removal also notifies the many-to-one side when
					// signalRelatedEntityManyToOne is true. Unknown field names are ignored.
					base.PerformRelatedEntityRemoval(_resourcesInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "TasksInRoles":
					base.PerformRelatedEntityRemoval(_tasksInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "UsersInRoles":
					base.PerformRelatedEntityRemoval(_usersInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields). These entities should be removed before the save of this entity can be performed.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Role holds no foreign key to other entities, so there is nothing to save or remove
			// before it. The list is always empty.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK field). These entities should be saved before the save of this entity can be performed.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}


		/// <summary>Gets a datastructure with all the collections in this entity. Only returns release 1:n related collections.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// Only the 1:n collections are returned. The m:n collections Resources, Tasks and
			// Users are read-only views built through the link tables and are left out.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_resourcesInRoles);
			toReturn.Add(_tasksInRoles);
			toReturn.Add(_usersInRoles);
			return toReturn;
		}



		/// <summary>Fetches the entity from the persistent storage using the PK value.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD)
		{
			return FetchUsingPK(iD, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary>Fetches the entity from the persistent storage using the PK value.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
            return FetchUsingPK(iD, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary>Fetches the entity from the persistent storage using the PK value.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
            return FetchUsingPK(iD, prefetchPathToUse, contextToUse, (ExcludeIncludeFieldsList)null);
		}


		/// <summary>Fetches the entity from the persistent storage using the PK value.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">An exclude include list which was passed in to filter what fields to load</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields )
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}





		/// <summary>Refetches this entity from the persistent storage using its PK value.</summary>
		/// <returns>true if succesful</returns>
		public override bool Refetch()
		{
			// Reloads using the current ID value and no prefetch path. Related collections are not
			// refreshed.
			return Fetch(this.ID, null, null, null);
		}

		/// <summary>Determines whether the value for the specified Field is NULL in this object. It checks both the currently active and the original value store that is stored inside this object</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns></returns>
		public bool TestOriginalFieldValueForNull(RoleFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Determines whether the value for the specified Field is NULL in this object. It only checks the current value store. If different from it's default, the field itself decides wether or not it's the default value or NULL</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns></returns>
		public bool TestCurrentFieldValueForNull(RoleFieldIndex fieldIndex)
		{
			// Checks only the current value. A field not yet set counts as null even when the
			// stored row had a value.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}


		/// <summary> Returns all the relations of this entity which do not have the RelationType set to RelationType.OneToOne</summary>
		public override List<IEntityRelation> GetAllRelations() { return (new RoleRelations()).GetAllRelations(); }









		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch)
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity, using a relation filter. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInRoles(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public virtual ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// The lazy-load gate. The query runs when the collection was never loaded, when the
			// caller forces it, or when AlwaysFetch is set. It is always skipped while
			// serializing, deserializing or in design mode, so reading the property there never
			// reaches the database and returns whatever the collection already holds.
			if( ( !_alreadyFetchedResourcesInRoles || forceFetch || _alwaysFetchResourcesInRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// When this entity runs inside a transaction, the collection is enlisted in it so
				// the lazy fetch uses the same connection. The inner check keeps it from being
				// added twice on repeated fetches.
				if (base.ParticipatesInTransaction)
				{
					if(!_resourcesInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resourcesInRoles);
					}
				}
				// Without forceFetch the clear is suppressed, so fetched rows are merged into what
				// the collection already holds and in-memory additions survive. With forceFetch
				// the collection is emptied first and reloaded.
				_resourcesInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resourcesInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				_resourcesInRoles.GetMultiManyToOne(null, this, filter);
				// The flag is reset straight after the fetch so later GetMulti calls on the same
				// collection clear it as usual.
				_resourcesInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedResourcesInRoles = true;
			}
			return _resourcesInRoles;
		}

		/// <summary>Sets the collection parameters for the collection for 'ResourcesInRoles'. These settings will be taken into account
		/// when the property ResourcesInRoles is requested or GetMultiResourcesInRoles is called.</summary>
		public virtual void SetCollectionParametersResourcesInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings are only stored. They take effect on the next fetch of the
			// collection, not on rows already loaded.
			_resourcesInRoles.SortClauses=sortClauses;
			_resourcesInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}




		
		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity, using a relation filter. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiTasksInRoles(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public virtual TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedTasksInRoles || forceFetch || _alwaysFetchTasksInRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if (base.ParticipatesInTransaction)
				{
					if(!_tasksInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasksInRoles);
					}
				}
				_tasksInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasksInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The entity is passed as the first argument here, while the ResourcesInRoles
				// fetch passes it as the second. Each position selects the matching relation in
				// that collection's own GetMultiManyToOne.
				_tasksInRoles.GetMultiManyToOne(this, null, filter);
				_tasksInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedTasksInRoles = true;
			}
			return _tasksInRoles;
		}

		/// <summary>Sets the collection parameters for the collection for 'TasksInRoles'. These settings will be taken into account
		/// when the property TasksInRoles is requested or GetMultiTasksInRoles is called.</summary>
		public virtual void SetCollectionParametersTasksInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasksInRoles.SortClauses=sortClauses;
			_tasksInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}




		
		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity, using a relation filter. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiUsersInRoles(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities having a 1:n relation to this entity. If no related entities were found in the persistent storage,
		/// it will return an empty collection. </summary>
		/// <returns>Filled collection.</returns>
		public virtual UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedUsersInRoles || forceFetch || _alwaysFetchUsersInRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if (base.ParticipatesInTransaction)
				{
					if(!_usersInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_usersInRoles);
					}
				}
				_usersInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_usersInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				_usersInRoles.GetMultiManyToOne(this, null, filter);
				_usersInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedUsersInRoles = true;
			}
			return _usersInRoles;
		}

		/// <summary>Sets the collection parameters for the collection for 'UsersInRoles'. These settings will be taken into account
		/// when the property UsersInRoles is requested or GetMultiUsersInRoles is called.</summary>
		public virtual void SetCollectionParametersUsersInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_usersInRoles.SortClauses=sortClauses;
			_usersInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}




		/// <summary>Retrieves all entities of type 'ResourceEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public ResourceCollection GetMultiResources(bool forceFetch)
		{
			// Uses the collection's current factory. A null factory in the longer overload keeps
			// the existing one.
			return GetMultiResources(forceFetch, _resources.EntityFactoryToUse);
		}

		/// <summary>Retrieves all entities of type 'ResourceEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">The entity Factory instance that should be used when the entities are fetched from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public ResourceCollection GetMultiResources(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedResources || forceFetch || _alwaysFetchResources) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if (base.ParticipatesInTransaction)
				{
					if(!_resources.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resources);
					}
				}
				// m:n, perform a new fetch using the source FK fields.
				IPredicateExpression filter = new PredicateExpression();
				// The alias "RoleEntity__" must match the start alias given in
				// GetRelationsForField for "Resources". Otherwise the predicate on the role's ID
				// points at a table alias the join does not contain.
				filter.Add(new FieldCompareValuePredicate(RoleFields.ID, ComparisonOperator.Equal, this.ID, "RoleEntity__"));
				_resources.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resources.EntityFactoryToUse = entityFactoryToUse;
				}
				// Resource rows are reached through the link table, so a resource linked more than
				// once can appear more than once in the result.
				_resources.GetMulti(filter, GetRelationsForField("Resources"));
				_resources.SuppressClearInGetMulti=false;
				_alreadyFetchedResources = true;
			}
			return _resources;
		}

		/// <summary>Sets the collection parameters for the collection for 'Resources'. These settings will be taken into account
		/// when the property Resources is requested or GetMultiResources is called.</summary>
		public virtual void SetCollectionParametersResources(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_resources.SortClauses=sortClauses;
			_resources.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}



		/// <summary>Retrieves all entities of type 'TaskEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public TaskCollection GetMultiTasks(bool forceFetch)
		{
			return GetMultiTasks(forceFetch, _tasks.EntityFactoryToUse);
		}

		/// <summary>Retrieves all entities of type 'TaskEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">The entity Factory instance that should be used when the entities are fetched from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public TaskCollection GetMultiTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if (base.ParticipatesInTransaction)
				{
					if(!_tasks.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasks);
					}
				}
				// m:n, perform a new fetch using the source FK fields.
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(RoleFields.ID, ComparisonOperator.Equal, this.ID, "RoleEntity__"));
				_tasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasks.EntityFactoryToUse = entityFactoryToUse;
				}
				_tasks.GetMulti(filter, GetRelationsForField("Tasks"));
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}

		/// <summary>Sets the collection parameters for the collection for 'Tasks'. These settings will be taken into account
		/// when the property Tasks is requested or GetMultiTasks is called.</summary>
		public virtual void SetCollectionParametersTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasks.SortClauses=sortClauses;
			_tasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}



		/// <summary>Retrieves all entities of type 'UserEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public UserCollection GetMultiUsers(bool forceFetch)
		{
			return GetMultiUsers(forceFetch, _users.EntityFactoryToUse);
		}

		/// <summary>Retrieves all entities of type 'UserEntity' which are related to this entity (optionally by a relation container)</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related data, and will refetch from the persistent storage</param>
		/// <param name="entityFactoryToUse">The entity Factory instance that should be used when the entities are fetched from the persistent storage</param>
		/// <returns>A collection with the related entities.</returns>
		/// <remarks>Multiple the same related entities can be in this collection due to the nature of the relation(s) used to fetch the set.</remarks>
		public UserCollection GetMultiUsers(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedUsers || forceFetch || _alwaysFetchUsers) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if (base.ParticipatesInTransaction)
				{
					if(!_users.ParticipatesInTransaction)
					{
						base.Transaction.Add(_users);
					}
				}
				// m:n, perform a new fetch using the source FK fields.
				IPredicateExpression filter = new PredicateExpression();
				filter.Add(new FieldCompareValuePredicate(RoleFields.ID, ComparisonOperator.Equal, this.ID, "RoleEntity__"));
				_users.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_users.EntityFactoryToUse = entityFactoryToUse;
				}
				_users.GetMulti(filter, GetRelationsForField("Users"));
				_users.SuppressClearInGetMulti=false;
				_alreadyFetchedUsers = true;
			}
			return _users;
		}

		/// <summary>Sets the collection parameters for the collection for 'Users'. These settings will be taken into account
		/// when the property Users is requested or GetMultiUsers is called.</summary>
		public virtual void SetCollectionParametersUsers(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_users.SortClauses=sortClauses;
			_users.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}







		/// <summary>Performs the insert of the entity in the persistent storage. Does not commit anything.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			// Inserts through the entity's transaction if present. Committing is left to the
			// caller.
			return dao.AddNew(this.Fields, this.Transaction);
		}




		/// <summary>Adds construct path elements for future usage inside the transaction the active objects partake in.</summary>
		protected override void AddInternalsToContext()
		{
			// All six collections share this entity's context, so entities they fetch are matched
			// against the same context.
			_resourcesInRoles.ActiveContext = this.ActiveContext;
			_tasksInRoles.ActiveContext = this.ActiveContext;
			_usersInRoles.ActiveContext = this.ActiveContext;
			_resources.ActiveContext = this.ActiveContext;
			_tasks.ActiveContext = this.ActiveContext;
			_users.ActiveContext = this.ActiveContext;
		}








		/// <summary>Performs the update of the entity in the persistent storage. Does not commit anything.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			// The update uses the entity's current transaction if it has one. Nothing is committed
			// here.
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update of the entity in the persistent storage, using the updateRestriction filter passed. Does not commit anything.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			// The extra predicate narrows the UPDATE, so a row that does not match it is not
			// changed and false is returned.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator object to use for this entity</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// Fields are created before IsNew and the validator are set, and OnInitialized fires
			// only after members exist.
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			// Initialize members
			InitClassMembers();
			
			OnInitialized();
		}

		/// <summary>Creates the IEntityFields object which is used by this entity object</summary>
		/// <returns>IEntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.Security.Database.EntityType.RoleEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates a new type default value provider object.</summary>
		/// <returns>A newly created IEntity instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.Savant.Security.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets all related entity collections, related to this entity.</summary>
		/// <returns>a Dictionary with all the relation objects which contain the related entity collections and their relations</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add(RoleEntity.MemberNames.ResourcesInRoles, _resourcesInRoles);
			toReturn.Add(RoleEntity.MemberNames.TasksInRoles, _tasksInRoles);
			toReturn.Add(RoleEntity.MemberNames.UsersInRoles, _usersInRoles);
			toReturn.Add(RoleEntity.MemberNames.Resources, _resources);
			toReturn.Add(RoleEntity.MemberNames.Tasks, _tasks);
			toReturn.Add(RoleEntity.MemberNames.Users, _users);
			return toReturn;
		}
		
		/// <summary>Initializes the class for loading an existing entity from the persistent storage. Don't use directly.</summary>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;

			// Initialize members
			InitClassMembers();

			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			// A key with no row leaves the entity new, so a later save inserts it instead of
			// updating.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}
		
		/// <summary>Initializes the members, after actual loading of data into the class.</summary>
		private void InitClassMembers()
		{
			// Relations
			_resourcesInRoles = new ResourcesInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourcesInRolesEntityFactory());
			_resourcesInRoles.SetContainingEntityInfo(this, "Role");
			_alwaysFetchResourcesInRoles = false;
			_alreadyFetchedResourcesInRoles = false;

			_tasksInRoles = new TasksInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.TasksInRolesEntityFactory());
			_tasksInRoles.SetContainingEntityInfo(this, "Role");
			_alwaysFetchTasksInRoles = false;
			_alreadyFetchedTasksInRoles = false;

			_usersInRoles = new UsersInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.UsersInRolesEntityFactory());
			_usersInRoles.SetContainingEntityInfo(this, "Role");
			_alwaysFetchUsersInRoles = false;
			_alreadyFetchedUsersInRoles = false;
			_resources = new ResourceCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourceEntityFactory());
			_alwaysFetchResources = false;
			_alreadyFetchedResources = false;
			_tasks = new TaskCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.TaskEntityFactory());
			_alwaysFetchTasks = false;
			_alreadyFetchedTasks = false;
			_users = new UserCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.UserEntityFactory());
			_alwaysFetchUsers = false;
			_alreadyFetchedUsers = false;
			
			// Dependency injection runs only after every collection exists, so injected code can
			// rely on them.
			PerformDependencyInjection();
			
			// OnInitClassMembersComplete is the last step, so overrides see fully built members.
			OnInitClassMembersComplete();
		}
		

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each field gets an empty dictionary, so lookups by "ID", "Name" or "Description"
			// succeed but return no entries.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		
		/// <summary>Fetches the entity from the persistent storage. Don't use directly.</summary>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for this fetch.</param>
		/// <param name="excludedIncludedFields">The exclude include field filter to use for this fetch</param>
		/// <returns>true if the entity is fetched, false if the fetch action failed or found nothing in the persistent storage</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// Fields[0] is the primary key. The key is written straight into the field before
				// the DAO runs because FetchExisting reads the key from the entity's own fields.
				Fields[0].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);

				// Success means the fields reached the Fetched state. When no row matches the key,
				// this returns false rather than throwing.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so every OnFetch call is paired
				// with a completion call.
				OnFetchComplete();
			}
		}
		
		/// <summary>Creates the DAO instance which should be used to fetch entity instances.</summary>
		/// <returns>DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRoleDAO();
		}

		/// <summary>Creates a new entity factory object for this type of entity.</summary>
		/// <returns>A new entity factory object for this type of entity.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RoleEntityFactory();
		}

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static RoleRelations Relations
		{
			// A new object is built on each access, so callers may change aliases on the relations
			// they get without affecting one another.
			get { return new RoleRelations(); }
		}

		/// <summary>Gets the related entity type name.</summary>
		/// <value>The name of the related entity type.</value>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "RoleEntity";}
		}

		/// <summary> The custom properties for this entity type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{ 
			get { return RoleEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The CustomPropertiesOfType property in the inheritance hierarchy is hidden by the .NET framework, therefore
		/// we're using this property to get the actual properties. </remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public static Dictionary<string, string> CustomProperties
		{ 
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties (a string - string combination) of the field with the fieldIndex passed in. </summary>
		/// <remarks>The FieldsCustomPropertiesOfType property in the inheritance hierarchy is hidden by the .NET framework, therefore
		/// we're using this property to get the actual properties.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{ 
			get { return RoleEntity.FieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties per field (a string - string combination) for the field with the fieldIndex passed in. It can be used
		/// to store per field custom properties such as a 'friendly name'.</summary>
		/// <remarks>The FieldsCustomPropertiesOfType property in the inheritance hierarchy is hidden by the .NET framework, therefore
		/// we're using this property to get the actual properties.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}




		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathResourcesInRoles
		{
			// The 1:n relations hold a single entry, so index 0 is the relation itself.
			get { return new PrefetchPathElement(new ResourcesInRolesCollection(),(IEntityRelation)GetRelationsForField("ResourcesInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity, 0, null, null, null, "ResourcesInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathTasksInRoles
		{
			get { return new PrefetchPathElement(new TasksInRolesCollection(),(IEntityRelation)GetRelationsForField("TasksInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.TasksInRolesEntity, 0, null, null, null, "TasksInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathUsersInRoles
		{
			get { return new PrefetchPathElement(new UsersInRolesCollection(),(IEntityRelation)GetRelationsForField("UsersInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.UsersInRolesEntity, 0, null, null, null, "UsersInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}
		
		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathResources
		{
			// Relations returns a new RoleRelations on every read. SetAliases therefore changes
			// only this local relation and not one shared with other callers.
			get { IEntityRelation relation = RoleEntity.Relations.ResourcesInRolesEntityUsingRoleID; relation.SetAliases(string.Empty, "ResourcesInRoles_");return new PrefetchPathElement(new ResourceCollection(),relation, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, 0, null, null, GetRelationsForField("Resources"), "Resources", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}
		
		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathTasks
		{
			get { IEntityRelation relation = RoleEntity.Relations.TasksInRolesEntityUsingRoleID; relation.SetAliases(string.Empty, "TasksInRoles_");return new PrefetchPathElement(new TaskCollection(),relation, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, 0, null, null, GetRelationsForField("Tasks"), "Tasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}
		
		/// <summary>Returns the LLBLGen Framework prefetch path element object to allow Framework internal inheritance processing.</summary>
		[Browsable(false), XmlIgnore]
		public static IPrefetchPathElement PrefetchPathUsers
		{
			get { IEntityRelation relation = RoleEntity.Relations.UsersInRolesEntityUsingRoleID; relation.SetAliases(string.Empty, "UsersInRoles_");return new PrefetchPathElement(new UserCollection(),relation, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, (int)ELDETEC.Savant.Security.Database.EntityType.UserEntity, 0, null, null, GetRelationsForField("Users"), "Users", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); }
		}
		
		
		

		/// <summary>Gets a value indicating whether some LLBLGen Pro subtype code is available</summary>
		[Browsable(false), XmlIgnore]
		protected override bool LLBLGenProIsSubType
		{
			// Role is not part of an inheritance hierarchy, so no subtype handling applies.
			get { return false; }
		}
		/// <summary>Gets a value indicating whether this entity instance is a subtype</summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}


		/// <summary>Returns type of the entity as a value of the enum ELDETEC.Savant.Security.Database.EntityType. Used by code which isn't aware of the actual type of an entity to create / "find" the specific typed code for an object.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return ((int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity); }
		}



		/// <summary>The ID property of the Entity Role<br/><br/></summary>
		public virtual System.Guid ID
		{
			// The field is read by its index in RoleFieldIndex. Reordering that enum without
			// regenerating the fields would read the wrong column.
			get { return (System.Guid)GetValue((int)RoleFieldIndex.ID, true); }
			set	{ SetValue((int)RoleFieldIndex.ID, value, true); }
		}

		/// <summary>The Name property of the Entity Role<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)RoleFieldIndex.Name, true); }
			set	{ SetValue((int)RoleFieldIndex.Name, value, true); }
		}

		/// <summary>The Description property of the Entity Role<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)RoleFieldIndex.Description, true); }
			set	{ SetValue((int)RoleFieldIndex.Description, value, true); }
		}


		/// <summary>Gets the ResourcesInRoles collection</summary>
		public virtual ResourcesInRolesCollection ResourcesInRoles
		{
			// Reading the property can hit the database on first access. See
			// GetMultiResourcesInRoles for the rules.
			get	{ return GetMultiResourcesInRoles(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'ResourcesInRoles' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResourcesInRoles
		{
			get	{ return _alwaysFetchResourcesInRoles; }
			set	{ _alwaysFetchResourcesInRoles = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'ResourcesInRoles' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResourcesInRoles
		{
			get { return _alreadyFetchedResourcesInRoles;}
			set 
			{
				// Switching the flag from true to false also empties the collection, so the next
				// property access reloads from the database. Setting it to true leaves the
				// contents alone.
				if(_alreadyFetchedResourcesInRoles && !value && (_resourcesInRoles != null))
				{
					_resourcesInRoles.Clear();
				}
				_alreadyFetchedResourcesInRoles = value;
			}
		}
		/// <summary>Gets the TasksInRoles collection</summary>
		public virtual TasksInRolesCollection TasksInRoles
		{
			get	{ return GetMultiTasksInRoles(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'TasksInRoles' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTasksInRoles
		{
			get	{ return _alwaysFetchTasksInRoles; }
			set	{ _alwaysFetchTasksInRoles = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'TasksInRoles' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasksInRoles
		{
			get { return _alreadyFetchedTasksInRoles;}
			set 
			{
				if(_alreadyFetchedTasksInRoles && !value && (_tasksInRoles != null))
				{
					_tasksInRoles.Clear();
				}
				_alreadyFetchedTasksInRoles = value;
			}
		}
		/// <summary>Gets the UsersInRoles collection</summary>
		public virtual UsersInRolesCollection UsersInRoles
		{
			get	{ return GetMultiUsersInRoles(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'UsersInRoles' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUsersInRoles
		{
			get	{ return _alwaysFetchUsersInRoles; }
			set	{ _alwaysFetchUsersInRoles = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'UsersInRoles' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedUsersInRoles
		{
			get { return _alreadyFetchedUsersInRoles;}
			set 
			{
				if(_alreadyFetchedUsersInRoles && !value && (_usersInRoles != null))
				{
					_usersInRoles.Clear();
				}
				_alreadyFetchedUsersInRoles = value;
			}
		}
		/// <summary>Gets the Resources collection</summary>
		public virtual ResourceCollection Resources
		{
			get	{ return GetMultiResources(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Resources' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResources
		{
			get	{ return _alwaysFetchResources; }
			set	{ _alwaysFetchResources = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Resources' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResources
		{
			get { return _alreadyFetchedResources;}
			set 
			{
				if(_alreadyFetchedResources && !value && (_resources != null))
				{
					_resources.Clear();
				}
				_alreadyFetchedResources = value;
			}
		}
		/// <summary>Gets the Tasks collection</summary>
		public virtual TaskCollection Tasks
		{
			get	{ return GetMultiTasks(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Tasks' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTasks
		{
			get	{ return _alwaysFetchTasks; }
			set	{ _alwaysFetchTasks = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Tasks' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasks
		{
			get { return _alreadyFetchedTasks;}
			set 
			{
				if(_alreadyFetchedTasks && !value && (_tasks != null))
				{
					_tasks.Clear();
				}
				_alreadyFetchedTasks = value;
			}
		}
		/// <summary>Gets the Users collection</summary>
		public virtual UserCollection Users
		{
			get	{ return GetMultiUsers(false); }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Users' has to he (re)fetched or not on each request.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUsers
		{
			get	{ return _alwaysFetchUsers; }
			set	{ _alwaysFetchUsers = value; }
		}

		/// <summary>Gets / sets a value indicating whether the collection 'Users' has been fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedUsers
		{
			get { return _alreadyFetchedUsers;}
			set 
			{
				if(_alreadyFetchedUsers && !value && (_users != null))
				{
					_users.Clear();
				}
				_alreadyFetchedUsers = value;
			}
		}
		#endregion
		
		

		/// <summary>Member name declarations, for looking up via .NET 2.0 Reflection the CLR name of related entity collection members of this entity.</summary>
		public static class MemberNames
		{
			// related entity collection names
			/// <summary>Member name ResourcesInRoles. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string ResourcesInRoles = "ResourcesInRoles";
			/// <summary>Member name TasksInRoles. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string TasksInRoles = "TasksInRoles";
			/// <summary>Member name UsersInRoles. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string UsersInRoles = "UsersInRoles";
			/// <summary>Member name Resources. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string Resources = "Resources";
			/// <summary>Member name Tasks. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string Tasks = "Tasks";
			/// <summary>Member name Users. Can be used with a .NET 2.0 Reflection ConstructorInfo instance to indicate a collection field or property of the CLR class which maps onto related entities if this entity is the PK side.</summary>
			public static readonly string Users = "Users";
		}
	}
}
