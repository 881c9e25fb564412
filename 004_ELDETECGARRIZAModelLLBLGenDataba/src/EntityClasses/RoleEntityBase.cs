using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Base class for the RoleEntity class.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class RoleEntityBase : CommonEntityBase
		 , ISerializable
		
	{
		#region Class Member Declarations
		private ResourcesInRolesCollection _resourcesInRoles;
		private bool	_alwaysFetchResourcesInRoles, _alreadyFetchedResourcesInRoles;
		private TasksInRolesCollection _tasksInRoles;
		private bool	_alwaysFetchTasksInRoles, _alreadyFetchedTasksInRoles;
		private UsersInRolesCollection _usersInRoles;
		private bool	_alwaysFetchUsersInRoles, _alreadyFetchedUsersInRoles;
		private ResourceCollection _resources;
		private bool	_alwaysFetchResources, _alreadyFetchedResources;
		private TaskCollection _tasks;
		private bool	_alwaysFetchTasks, _alreadyFetchedTasks;
		private UserCollection _users;
		private bool	_alwaysFetchUsers, _alreadyFetchedUsers;

		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;
		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static RoleEntityBase()
		{
			// The custom property tables must exist before any instance can read them, which is
			// why they are built here.
			SetupCustomPropertyHashtables();
		}

		/// <summary>	Initializes a new instance of the <see cref="RoleEntityBase"/> class. </summary>
		public RoleEntityBase() : base()
		{
			InitClassEmpty(null);
		}
		
		/// <summary>	Initializes a new instance of the <see cref="RoleEntityBase"/> class. </summary>
		/// <param name="id"> The id.</param>
		public RoleEntityBase(System.Guid id):base()
		{
			InitClassFetch(id, null, null);
		}

		/// <summary>	Initializes a new instance of the <see cref="RoleEntityBase"/> class. </summary>
		/// <param name="id">The id.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		public RoleEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary>	Initializes a new instance of the <see cref="RoleEntityBase"/> class. </summary>
		/// <param name="id"> The id.</param>
		/// <param name="validator">The custom validator object for this RoleEntity</param>
		public RoleEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		
		/// <summary>	Initializes a new instance of the <see cref="RoleEntityBase"/> class. </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected RoleEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The keys and types must match GetObjectData exactly. A renamed or missing key makes
			// GetValue or GetBoolean throw during deserialization. A collection written as null
			// comes back null.
			this._resourcesInRoles = (ResourcesInRolesCollection)info.GetValue("_resourcesInRoles", typeof(ResourcesInRolesCollection));
			_alwaysFetchResourcesInRoles = info.GetBoolean("_alwaysFetchResourcesInRoles");
			_alreadyFetchedResourcesInRoles = info.GetBoolean("_alreadyFetchedResourcesInRoles");
			this._tasksInRoles = (TasksInRolesCollection)info.GetValue("_tasksInRoles", typeof(TasksInRolesCollection));
			_alwaysFetchTasksInRoles = info.GetBoolean("_alwaysFetchTasksInRoles");
			_alreadyFetchedTasksInRoles = info.GetBoolean("_alreadyFetchedTasksInRoles");
			this._usersInRoles = (UsersInRolesCollection)info.GetValue("_usersInRoles", typeof(UsersInRolesCollection));
			_alwaysFetchUsersInRoles = info.GetBoolean("_alwaysFetchUsersInRoles");
			_alreadyFetchedUsersInRoles = info.GetBoolean("_alreadyFetchedUsersInRoles");
			this._resources = (ResourceCollection)info.GetValue("_resources", typeof(ResourceCollection));
			_alwaysFetchResources = info.GetBoolean("_alwaysFetchResources");
			_alreadyFetchedResources = info.GetBoolean("_alreadyFetchedResources");
			this._tasks = (TaskCollection)info.GetValue("_tasks", typeof(TaskCollection));
			_alwaysFetchTasks = info.GetBoolean("_alwaysFetchTasks");
			_alreadyFetchedTasks = info.GetBoolean("_alreadyFetchedTasks");
			this._users = (UserCollection)info.GetValue("_users", typeof(UserCollection));
			_alwaysFetchUsers = info.GetBoolean("_alwaysFetchUsers");
			_alreadyFetchedUsers = info.GetBoolean("_alreadyFetchedUsers");
			
			// Fixup Relations for linq
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}


		/// <summary>
		/// This method will be invoked from the base DesyncFKFields() method. It will offer the opportunity
		/// to the derived class to choose to set certain FK fields to NULL or to perform other cascading operations. It will
		/// also give the opportunity to perform additional actions which should occur after the m:1 (and 1:1) related entities ar
		/// disjoined from this entity. 
		/// </summary>
		/// <param name="fieldIndex">The field which is going to be set to null or a default value.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}


		#region Custom IInheritanceInfoProvider assignment
		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		#endregion

		#region Custom Code

		/// <summary>	Called from ReadXml. Will update some internally cached values. </summary>
		protected override void PostReadXmlFixups()
		{
			// After ReadXml, a collection counts as loaded only if it holds items. An empty
			// collection read from XML is therefore fetched again from the database the next time
			// it is accessed.
			_alreadyFetchedResourcesInRoles = (_resourcesInRoles.Count > 0);
			_alreadyFetchedTasksInRoles = (_tasksInRoles.Count > 0);
			_alreadyFetchedUsersInRoles = (_usersInRoles.Count > 0);
			_alreadyFetchedResources = (_resources.Count > 0);
			_alreadyFetchedTasks = (_tasks.Count > 0);
			_alreadyFetchedUsers = (_users.Count > 0);
		}

		#endregion


		/// <summary> Gets back the RelationCollection for the field with the fieldName specified, so it represents a targetET relationship</summary>
		/// <param name="fieldName"></param>
		/// <returns>the RelationCollection which represents the relationship from this entity to an entity of targetET.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>
		/// Gets back the RelationCollection for the field with the fieldName specified
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// This maps a member name to the relations needed to reach it. Link members need one
			// relation. Many-to-many members need two relations joined through the link table.
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ResourcesInRoles":
					toReturn.Add(RoleEntityBase.Relations.ResourcesInRolesEntityUsingRoleId);
					break;
				case "TasksInRoles":
					toReturn.Add(RoleEntityBase.Relations.TasksInRolesEntityUsingRoleId);
					break;
				case "UsersInRoles":
					toReturn.Add(RoleEntityBase.Relations.UsersInRolesEntityUsingRoleId);
					break;
				case "Resources":
					// The aliases chain the two hops together. The link table is aliased
					// "ResourcesInRoles_" as the end of the first relation and as the start of the
					// second. The role side is "RoleEntity__", which is the alias the
					// GetMultiResources filter targets. The target side gets no alias.
					toReturn.Add(RoleEntityBase.Relations.ResourcesInRolesEntityUsingRoleId, "RoleEntity__", "ResourcesInRoles_", JoinHint.None);
					toReturn.Add(ResourcesInRolesEntityBase.Relations.ResourceEntityUsingResourceId, "ResourcesInRoles_", string.Empty, JoinHint.None);
					break;
				case "Tasks":
					// The same alias chain is used for tasks. "TasksInRoles_" joins the two hops,
					// and "RoleEntity__" is the one the Tasks filter uses.
					toReturn.Add(RoleEntityBase.Relations.TasksInRolesEntityUsingRoleId, "RoleEntity__", "TasksInRoles_", JoinHint.None);
					toReturn.Add(TasksInRolesEntityBase.Relations.TaskEntityUsingTaskId, "TasksInRoles_", string.Empty, JoinHint.None);
					break;
				case "Users":
					// The same alias chain is used for users. "UsersInRoles_" joins the two hops,
					// and "RoleEntity__" is the one the Users filter uses.
					toReturn.Add(RoleEntityBase.Relations.UsersInRolesEntityUsingRoleId, "RoleEntity__", "UsersInRoles_", JoinHint.None);
					toReturn.Add(UsersInRolesEntityBase.Relations.UserEntityUsingUserId, "UsersInRoles_", string.Empty, JoinHint.None);
					break;
				// An unknown field name gives back an empty collection and not an exception.
				// Callers that index into it, such as the prefetch properties, need a known name.
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>
		/// ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to
		/// serialize the rest. 
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The related collections are written here and read back in the serialization constructor of this class.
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
			
			// The base class is called last and writes the fields and its own state. The derived
			// keys above must not clash with the key names it uses.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="entity"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{	
			switch(propertyName)
			{
				case "ResourcesInRoles":
					// A prefetch or fixup marks the member as loaded even when entity is null, so
					// a later property access does not refetch it. A null entity only sets that
					// flag.
					_alreadyFetchedResourcesInRoles = true;
					if(entity!=null)
					{
						// This goes through the property and not the field. That call runs
						// GetMulti, which does not fetch, because the flag was set on the line
						// above.
						this.ResourcesInRoles.Add((ResourcesInRolesEntity)entity);
					}
					break;
				case "TasksInRoles":
					_alreadyFetchedTasksInRoles = true;
					if(entity!=null)
					{
						this.TasksInRoles.Add((TasksInRolesEntity)entity);
					}
					break;
				case "UsersInRoles":
					_alreadyFetchedUsersInRoles = true;
					if(entity!=null)
					{
						this.UsersInRoles.Add((UsersInRolesEntity)entity);
					}
					break;
				case "Resources":
					// Setting the flag before adding matters. Otherwise the Resources property
					// would fire a database fetch in the middle of a prefetch merge.
					_alreadyFetchedResources = true;
					if(entity!=null)
					{
						this.Resources.Add((ResourceEntity)entity);
					}
					break;
				case "Tasks":
					_alreadyFetchedTasks = true;
					if(entity!=null)
					{
						this.Tasks.Add((TaskEntity)entity);
					}
					break;
				case "Users":
					_alreadyFetchedUsers = true;
					if(entity!=null)
					{
						this.Users.Add((UserEntity)entity);
					}
					break;
				default:
					break;	
				}
		}


		/// <summary> 
		/// Sets the related entity property to null, if the property is available in this entity. 
		/// </summary>
		/// <param name="relatedEntity">the related entity to set.</param>
		/// <param name="fieldName">Name of the field.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "ResourcesInRoles":
					// Only the three link collections accept a related entity here. Many-to-many
					// members and unknown names are ignored without an error.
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

		/// <summary> 
		/// This method will remove the relatedEntity passed in from the internal entity collection it sits in. 
		/// In case of m:1 or 1:1 relations it will set the reference to null. 
		/// </summary>
		/// <param name="relatedEntity">Entity to remove from the collection. Can be null, in which case it will return without any processing.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="signalRelatedEntityManyToOne">When true and this entity exists in a m:1 relationship with relatedEntity then the contained reference to this entity will be set to null. Should be handed in as true when called from user code, false when called from internal code.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ResourcesInRoles":
					// The base removal handles a null relatedEntity by returning, as the parameter
					// contract above states. Only the link collections take part.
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

		/// <summary> Gets the entities which depend on this entity, meaning it is used in a 1:1 or 1:n where
		/// it is the PK side of the relationship.
		/// </summary>
		/// <returns>A list with the depending entities; empty for this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// A role holds no foreign keys and has no 1:1 side, so both dependency lists are
			// always empty. Save ordering therefore never has to put anything before or after a
			// role because of these lists.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets the entities this entity depends on, meaning it is used in a 1:1 or m:1 where
		/// it is the FK side of the relationship.
		/// </summary>
		/// <returns>A list with the entities this entity depends on; empty for this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a list of all entity collections stored as member variables in this entity. This method is only useable for entities which don't have
		/// any subtypes.</summary>
		/// <returns>A list with references to all the entity collections stored in this entity, stored as member variables.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// Only the link collections are listed here. The many-to-many collections are
			// read-only views reached through the links and are left out.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_resourcesInRoles);
			toReturn.Add(_tasksInRoles);
			toReturn.Add(_usersInRoles);

			return toReturn;
		}
		
		/// <summary> Fetches the entity from the persistent storage. If prefetches are to be applied, they're specified in prefetchPathToUse</summary>
		/// <param name="id">PK value for Role which data should be fetched into this Role object</param>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, (IPrefetchPath)null, null, null);
		}

		/// <summary> Fetches the entity from the persistent storage.</summary>
		/// <param name="id">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary> Fetches the entity from the persistent storage. If prefetches are to be applied, they're specified in prefetchPathToUse</summary>
		/// <param name="id">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary> Fetches the entity from the persistent storage. If prefetches are to be applied, they're specified in prefetchPathToUse. The custom instantiated DAO is used to fetch the entity</summary>
		/// <param name="id">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">The Context instance to use for fetching. The fetch logic will first check if the entity to fetch is present in the Context instance</param>
		/// <param name="excludedIncludedFields">The list of fields which have to be excluded or included for the construction of the TypedView instance, which is passed to the dynamic list system.</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		
		/// <summary> Refetches this entity from the persistent storage</summary>
		public override bool Refetch()
		{
			// A refetch uses the current Id with no prefetch, no context and no field exclusion.
			// Related collections keep their cached state.
			return Fetch(this.Id, null, null, null);
		}
		
		/// <summary>
		/// Determines whether the original value of the field is null or empty.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>
		/// 	<c>true</c> if [field original value is null or empty] [the specified field index]; otherwise, <c>false</c>.
		/// </returns>
		public bool TestOriginalFieldValueForNull(RoleFieldIndex fieldIndex)
		{
			// This reads the field's current state through the Fields collection. Despite its name
			// and summary, the shown code does not look at a separately stored original value.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>
		/// Determines whether the new/current value of this field is null/empty or has been manually set to null
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns><c>true</c> if [contains null value for field] [the specified field index]; otherwise, <c>false</c>.</returns>
		public bool TestCurrentFieldValueForNull(RoleFieldIndex fieldIndex)
		{
			// This looks at the current value, which covers both a stored null and a value that
			// was explicitly set to null.
			return base.CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
		
		/// <summary>Returns the list of all Relation objects this EntityBase class has. This method is automatically overriden in every generated EntityBase class. 
		/// The automated code can be turned off using a template project setting.</summary>
		/// <returns>List with IEntityRelations.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new RoleRelations().GetAllRelations();
		}
	
		/// <summary> Gets / Creates the collection of ResourcesInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of ResourcesInRolesEntity objects containing all the entities which are related to this entity</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch) 
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, null);
		}
		
		/// <summary> Gets / Creates the collection of ResourcesInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of ResourcesInRolesEntity objects containing all the entities which are related to this entity</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IPredicateExpression filter) 
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, filter);
		}
	
		/// <summary> Gets / Creates the collection of ResourcesInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <returns>A collection of ResourcesInRolesEntity objects containing all the entities which are related to this entity</returns>
		public ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse) 
		{
			return GetMultiResourcesInRoles(forceFetch, entityFactoryToUse, null);
		}
				
						
		/// <summary> Gets / Creates the collection of ResourcesInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of ResourcesInRolesEntity objects containing all the entities which are related to this entity</returns>
		public virtual ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			// A fetch runs when the collection was never loaded, when the caller forces it, or
			// when AlwaysFetch is set. It never runs while the entity is being serialized,
			// deserialized or shown in a designer, so in those states the in-memory collection
			// comes back as it is.
			if( ( !_alreadyFetchedResourcesInRoles || forceFetch || _alwaysFetchResourcesInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// When the role is inside a transaction, the collection joins that transaction
				// before it reads, so the fetch sees uncommitted rows from the same transaction.
				// The inner check keeps it from being added twice.
				if(base.ParticipatesInTransaction)
				{
					if(!_resourcesInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resourcesInRoles);
					}
				}
				// When forceFetch is false, the fetched rows are merged into what is already in
				// memory and nothing is cleared. When it is true, the collection is emptied first.
				// The flag is reset straight after, so a later direct GetMulti on the collection
				// clears as usual.
				_resourcesInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					// A null factory keeps the collection's current factory. The short overloads
					// pass that same factory back in, so in practice it is only replaced when the
					// caller supplies one.
					_resourcesInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The role is passed as the second related-entity argument here, while the other
				// two link collections pass it first. The position has to match the order of the
				// relation parameters that GetMultiManyToOne expects for each link type.
				_resourcesInRoles.GetMultiManyToOne(null, this, filter);
				_resourcesInRoles.SuppressClearInGetMulti=false;
				// The flag is set even when the fetch returns no rows. Until forced, an empty
				// result is cached just like a full one.
				_alreadyFetchedResourcesInRoles = true;
			}
			return _resourcesInRoles;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'ResourcesInRoles'. These settings will be taken into account
		/// when the property ResourcesInRoles is requested or GetMultiResourcesInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit will be build into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersResourcesInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// A value of 0 means no row limit. The settings stay on the collection and apply to
			// every later fetch of this member until they are changed.
			_resourcesInRoles.SortClauses=sortClauses;
			_resourcesInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Gets / Creates the collection of TasksInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of TasksInRolesEntity objects containing all the entities which are related to this entity</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch) 
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, null);
		}
		
		/// <summary> Gets / Creates the collection of TasksInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of TasksInRolesEntity objects containing all the entities which are related to this entity</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IPredicateExpression filter) 
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, filter);
		}
	
		/// <summary> Gets / Creates the collection of TasksInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <returns>A collection of TasksInRolesEntity objects containing all the entities which are related to this entity</returns>
		public TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse) 
		{
			return GetMultiTasksInRoles(forceFetch, entityFactoryToUse, null);
		}
				
						
		/// <summary> Gets / Creates the collection of TasksInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of TasksInRolesEntity objects containing all the entities which are related to this entity</returns>
		public virtual TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			// The same fetch rules as for ResourcesInRoles apply: fetch when not loaded, when
			// forced, or when AlwaysFetch is set, and never during serialization or in design
			// mode.
			if( ( !_alreadyFetchedTasksInRoles || forceFetch || _alwaysFetchTasksInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_tasksInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasksInRoles);
					}
				}
				// A non-forced fetch merges the rows into the collection, and a forced fetch
				// clears it first. The suppression is switched off again right after the call.
				_tasksInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasksInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The role goes in the first related-entity slot for this link type.
				_tasksInRoles.GetMultiManyToOne(this, null, filter);
				_tasksInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedTasksInRoles = true;
			}
			return _tasksInRoles;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'TasksInRoles'. These settings will be taken into account
		/// when the property TasksInRoles is requested or GetMultiTasksInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit will be build into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersTasksInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasksInRoles.SortClauses=sortClauses;
			_tasksInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Gets / Creates the collection of UsersInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of UsersInRolesEntity objects containing all the entities which are related to this entity</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch) 
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, null);
		}
		
		/// <summary> Gets / Creates the collection of UsersInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of UsersInRolesEntity objects containing all the entities which are related to this entity</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IPredicateExpression filter) 
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, filter);
		}
	
		/// <summary> Gets / Creates the collection of UsersInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <returns>A collection of UsersInRolesEntity objects containing all the entities which are related to this entity</returns>
		public UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse) 
		{
			return GetMultiUsersInRoles(forceFetch, entityFactoryToUse, null);
		}
				
						
		/// <summary> Gets / Creates the collection of UsersInRolesEntity objects by traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entity during the fetch</param>
		/// <param name="filter">Extra filter to limit the amount of items retrieved into the collection.</param>
		/// <returns>A collection of UsersInRolesEntity objects containing all the entities which are related to this entity</returns>
		public virtual UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			// The same fetch rules apply as for the other link collections.
			if( ( !_alreadyFetchedUsersInRoles || forceFetch || _alwaysFetchUsersInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_usersInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_usersInRoles);
					}
				}
				// Merge when not forced and clear when forced. The setting is restored after the
				// fetch.
				_usersInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_usersInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The role goes in the first related-entity slot for this link type.
				_usersInRoles.GetMultiManyToOne(this, null, filter);
				_usersInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedUsersInRoles = true;
			}
			return _usersInRoles;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'UsersInRoles'. These settings will be taken into account
		/// when the property UsersInRoles is requested or GetMultiUsersInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit will be build into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersUsersInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_usersInRoles.SortClauses=sortClauses;
			_usersInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Gets / Creates the collection of ResourceEntity objects through the m:n relation <i>ResourcesInRoles</i> by 
		/// traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of ResourceEntity objects containing all the entities which are related to this entity</returns>
		public ResourceCollection GetMultiResources(bool forceFetch) 
		{
			return GetMultiResources(forceFetch, _resources.EntityFactoryToUse);
		}
		
		
		/// <summary> Gets / Creates the collection of ResourceEntity objects by traversing the m:n relationship
		/// with type 'ResourcesInRoles', which is used to fetch the collection. 
		/// If forceFetch is true, it will discard any changes currently in the in-memory collection. If not, it will return the in-memory collection. The collection returned 
		/// will contain all Entities using the relation specified in the context by the path held in this Entity object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the collection as it was last fetched.
		/// Only in rare debug cases you should set this parameter to false.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entities during the fetch</param>
		/// <returns>A collection of ResourceEntity objects containing all the entities which are related to this entity</returns>
		public ResourceCollection GetMultiResources(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// The many-to-many Resources collection follows the same caching rules as the link
			// collections. It is loaded with a join instead of a foreign-key lookup.
			if( ( !_alreadyFetchedResources || forceFetch || _alwaysFetchResources) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_resources.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resources);
					}
				}
				
				IPredicateExpression selectFilter = new PredicateExpression();
				// The alias "RoleEntity__" must match the start alias that
				// GetRelationsForField("Resources") gives the first join. Otherwise the filter on
				// the role Id would not bind to the joined role table.
				selectFilter.Add(new FieldCompareValuePredicate(RoleFields.Id, ComparisonOperator.Equal, this.Id, "RoleEntity__"));

				// When not forced, the fetch adds to the items already in memory instead of
				// replacing them.
				_resources.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resources.EntityFactoryToUse = entityFactoryToUse;
				}

				// This is a two-hop join from role to ResourcesInRoles to Resource, restricted to
				// this role's Id. A resource linked twice through the link table can therefore
				// appear more than once in the result, depending on the query the collection
				// builds.
				_resources.GetMulti(selectFilter, GetRelationsForField("Resources"));
				_resources.SuppressClearInGetMulti=false;
				_alreadyFetchedResources = true;
			}
			return _resources;
		}

		/// <summary> Sets the collection parameters for the collection for 'Resources'. These settings will be taken into account
		/// when the property Resources is requested or GetMultiResources is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit is built into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersResources(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_resources.SortClauses=sortClauses;
			_resources.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Gets / Creates the collection of TaskEntity objects through the m:n relation <i>TasksInRoles</i> by 
		/// traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of TaskEntity objects containing all the entities which are related to this entity</returns>
		public TaskCollection GetMultiTasks(bool forceFetch) 
		{
			return GetMultiTasks(forceFetch, _tasks.EntityFactoryToUse);
		}
		
		
		/// <summary> Gets / Creates the collection of TaskEntity objects by traversing the m:n relationship
		/// with type 'TasksInRoles', which is used to fetch the collection. 
		/// If forceFetch is true, it will discard any changes currently in the in-memory collection. If not, it will return the in-memory collection. The collection returned 
		/// will contain all Entities using the relation specified in the context by the path held in this Entity object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the collection as it was last fetched.
		/// Only in rare debug cases you should set this parameter to false.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entities during the fetch</param>
		/// <returns>A collection of TaskEntity objects containing all the entities which are related to this entity</returns>
		public TaskCollection GetMultiTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_tasks.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasks);
					}
				}
				
				IPredicateExpression selectFilter = new PredicateExpression();
				// This alias must match the start alias of the first relation returned for
				// "Tasks".
				selectFilter.Add(new FieldCompareValuePredicate(RoleFields.Id, ComparisonOperator.Equal, this.Id, "RoleEntity__"));

				_tasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasks.EntityFactoryToUse = entityFactoryToUse;
				}

				// This is a two-hop join from role to TasksInRoles to Task, filtered on this
				// role's Id.
				_tasks.GetMulti(selectFilter, GetRelationsForField("Tasks"));
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'Tasks'. These settings will be taken into account
		/// when the property Tasks is requested or GetMultiTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit is built into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasks.SortClauses=sortClauses;
			_tasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Gets / Creates the collection of UserEntity objects through the m:n relation <i>UsersInRoles</i> by 
		/// traversing the relationships in the PersistenceInfo tree, which
		/// will start with the relations in the Pathtree held in this object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the structure as it was last fetched
		/// with expression.</param>
		/// <returns>A collection of UserEntity objects containing all the entities which are related to this entity</returns>
		public UserCollection GetMultiUsers(bool forceFetch) 
		{
			return GetMultiUsers(forceFetch, _users.EntityFactoryToUse);
		}
		
		
		/// <summary> Gets / Creates the collection of UserEntity objects by traversing the m:n relationship
		/// with type 'UsersInRoles', which is used to fetch the collection. 
		/// If forceFetch is true, it will discard any changes currently in the in-memory collection. If not, it will return the in-memory collection. The collection returned 
		/// will contain all Entities using the relation specified in the context by the path held in this Entity object.</summary>
		/// <param name="forceFetch">When true it will discard any in-memory cached version of the collection, otherwise it will return the collection as it was last fetched.
		/// Only in rare debug cases you should set this parameter to false.</param>
		/// <param name="entityFactoryToUse">Factory to use when instantiating the entities during the fetch</param>
		/// <returns>A collection of UserEntity objects containing all the entities which are related to this entity</returns>
		public UserCollection GetMultiUsers(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedUsers || forceFetch || _alwaysFetchUsers) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_users.ParticipatesInTransaction)
					{
						base.Transaction.Add(_users);
					}
				}
				
				IPredicateExpression selectFilter = new PredicateExpression();
				// This alias must match the start alias of the first relation returned for
				// "Users".
				selectFilter.Add(new FieldCompareValuePredicate(RoleFields.Id, ComparisonOperator.Equal, this.Id, "RoleEntity__"));

				_users.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_users.EntityFactoryToUse = entityFactoryToUse;
				}

				// This is a two-hop join from role to UsersInRoles to User, filtered on this
				// role's Id.
				_users.GetMulti(selectFilter, GetRelationsForField("Users"));
				_users.SuppressClearInGetMulti=false;
				_alreadyFetchedUsers = true;
			}
			return _users;
		}

		/// <summary> Sets the collection parameters for the collection for 'Users'. These settings will be taken into account
		/// when the property Users is requested or GetMultiUsers is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return. This Quantity limit is built into the filter used by GetMulti for fetching the related data. This method can be called with a value of 0, meaning that there will be no Quantity limit.</param>
		/// <param name="sortClauses">PredicateExpression instance which will be applied to the related item retrieval query. Specify null for no sorting</param>
		public virtual void SetCollectionParametersUsers(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_users.SortClauses=sortClauses;
			_users.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>
		/// Saves the entity to the database. The actual Insert command will be executed in the transaction of this entity.
		/// </summary>
		/// <returns>True if save succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			// The insert runs in the entity's transaction. A null transaction means the DAO runs
			// the command on its own.
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary> Adds the internals to the context.</summary>
		protected override void AddInternalsToContext()
		{
			// All six collections share the entity's context, so entities fetched into any of them
			// are resolved against the same instances.
			_resourcesInRoles.ActiveContext = this.ActiveContext;
			_tasksInRoles.ActiveContext = this.ActiveContext;
			_usersInRoles.ActiveContext = this.ActiveContext;
			_resources.ActiveContext = this.ActiveContext;
			_tasks.ActiveContext = this.ActiveContext;
			_users.ActiveContext = this.ActiveContext;
		}

		/// <summary>
		/// Updates the entity to the database. The actual Update command will be executed in the transaction of this entity.
		/// </summary>
		/// <returns>True if save succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary>
		/// Updates the entity in the database using the predicate expression passed.
		/// The actual Update command will be executed in the transaction of this entity.
		/// </summary>
		/// <param name="updateRestriction">The restriction predicate which limits the scope of the update query.</param>
		/// <returns>True if save succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RoleDAO dao = (RoleDAO)CreateDAOInstance();
			// The restriction narrows the UPDATE. When no row matches it, the DAO reports false
			// instead of throwing.
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}

		/// <summary>	Initializes the class with empty data, as if it is a new Entity. </summary>
		/// <param name="validatorToUse">Validator to use</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			
			// An empty entity builds its fields first and its collections second. InitClassFetch
			// builds its collections first. Both orders end in the same state before OnInitialized
			// runs.
			this.Fields = CreateFields();
			this.IsNew = true;

			this.Validator = validatorToUse;
			InitClassMembers();


			OnInitialized();
		}

		/// <summary>
		/// Creates the fields collection object. Is called in Initialization routines. The collection created is of the type EntityFields.
		/// </summary>
		/// <returns>Ready to use IEntityFields implementation.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity);
		}

		/// <summary>
		/// Creates the transaction instance which can be used to include this entity in.
		/// </summary>
		/// <param name="levelOfIsolation"> Isolationlevel of the transaction</param>
		/// <param name="name"> Name of the transaction</param>
		/// <returns> A new Transaction instance.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Each call creates a new transaction, and the caller owns and disposes of it.
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>
		/// Creates the type default value provider instance which can be used in entityfields in inheritance hierarchies.
		/// </summary>
		/// <returns> A new TypeDefaultValueprovider instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>
		/// Gets all related data objects, related to this entity over relations the entity has with other entities. Used for prefetch path fetches.
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// The keys here must match the member names used by SetRelatedEntityProperty, so that
			// prefetch results are routed to the right collection.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ResourcesInRoles", _resourcesInRoles);
			toReturn.Add("TasksInRoles", _tasksInRoles);
			toReturn.Add("UsersInRoles", _usersInRoles);
			toReturn.Add("Resources", _resources);
			toReturn.Add("Tasks", _tasks);
			toReturn.Add("Users", _users);
			return toReturn;
		}

		/// <summary>	Initializes the class members</summary>
		/// <param name="id"></param>
		/// <param name="validator">Validator to use</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			
			// The validator is set before the members and fields exist. Anything it touches during
			// initialization must not assume related collections are present.
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();

			// precondition: PK field(s) is/are not null. First param of fetch -> pk value
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			
			// A succesful fetch means the entity is not new.
			this.IsNew = !wasSuccesful;
			
			OnInitialized();
		}

		/// <summary>	Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Each link collection is told its owner under the name "Role". Entities added to it
			// then get their Role reference and foreign key set to this entity. The many-to-many
			// collections get no owner.
			_resourcesInRoles = new ResourcesInRolesCollection(new ResourcesInRolesEntityFactory());
			_resourcesInRoles.SetContainingEntityInfo(this, "Role");

			_alwaysFetchResourcesInRoles = false;
			_alreadyFetchedResourcesInRoles = false;
			_tasksInRoles = new TasksInRolesCollection(new TasksInRolesEntityFactory());
			_tasksInRoles.SetContainingEntityInfo(this, "Role");

			_alwaysFetchTasksInRoles = false;
			_alreadyFetchedTasksInRoles = false;
			_usersInRoles = new UsersInRolesCollection(new UsersInRolesEntityFactory());
			_usersInRoles.SetContainingEntityInfo(this, "Role");

			_alwaysFetchUsersInRoles = false;
			_alreadyFetchedUsersInRoles = false;
			_resources = new ResourceCollection(new ResourceEntityFactory());
			_alwaysFetchResources = false;
			_alreadyFetchedResources = false;
			_tasks = new TaskCollection(new TaskEntityFactory());
			_alwaysFetchTasks = false;
			_alreadyFetchedTasks = false;
			_users = new UserCollection(new UserEntityFactory());
			_alwaysFetchUsers = false;
			_alreadyFetchedUsers = false;
			// Injection runs after every collection exists, so injected code can use them.
			// OnInitClassMembersComplete comes last for the same reason.
			PerformDependencyInjection();

			// other init code
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables for this type.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// This runs once per AppDomain from the static constructor. The per-field tables are
			// created empty and are shared by all instances.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);

		}
		
		/// <summary> Fetches the entity from the persistent storage. If prefetches are to be applied, they're specified in prefetchPathToUse</summary>
		/// <param name="id">PK value for Role which data should be fetched into this Role object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use</param>
		/// <param name="contextToUse">Context to use for fetch. The fetch logic will first check if the entity to fetch is present in the Context instance.</param>
		/// <param name="excludedIncludedFields">The list of fields which have to be excluded or included for the construction of the TypedView instance, which is passed to the dynamic list system.</param>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				// OnFetch runs before the key is written, so a hook at this point still sees the
				// previous field values.
				OnFetch();
				IEntityFields fieldsToUse = this.Fields;
				// set the PK/code field to the passed in value, to make sure the fetch is using that value
				fieldsToUse[0].ForcedCurrentValueWrite(id);
				IDao dao = CreateDAOInstance();
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged only by the field state after the DAO call. When no row
				// matches, the state is not Fetched, so the caller gets false and no exception is
				// thrown.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// This runs in the finally block, so OnFetchComplete pairs with OnFetch even when
				// the DAO throws. Hooks that rely on balanced calls depend on this order.
				OnFetchComplete();
			}
		}

		
		/// <summary>
		/// Creates the DAO instance for this entity type. Is also used by derived classes
		/// to be able to get the instance of the DAO in derived classes. Derived entities don't have to; and shouldn't override this method.
		/// </summary>
		/// <returns>A new instance of a DAO for this entity type.</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateRoleDAO();
		}
		
		/// <summary>
		/// Creates a new instance of the factory related to this entity
		/// </summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new RoleEntityFactory();
		}
		

		#region Class Property Declarations

		/// <summary> Retrieves the related entities as references, stored in the PathToTraverse in this instance. 
		/// All entities retrieved will use the predicateexpressions and relations stored in the PathToTraverse to retrieve the data.</summary>
		/// <returns>IEntityCollection with all entities, retrieved when walking this relationship path.</returns>
		public static RoleRelations Relations
		{
			// Every access creates new relation objects. Setting aliases on one of them does not
			// affect other callers.
			get	{ return new RoleRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>Please note that this property is for LLBLGen Pro RT use only, it will not hold the custom properties defined in the project for this element.</remarks>
		public static new Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathResourcesInRoles
		{
			// Index 0 is safe here because "ResourcesInRoles" always yields exactly one relation.
			// A new instance is built on each access, so callers can change it freely.
			get { return new PrefetchPathElement(new ResourcesInRolesCollection(),
				(IEntityRelation)GetRelationsForField("ResourcesInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity, 0, null, null, null, "ResourcesInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathTasksInRoles
		{
			// "TasksInRoles" always yields exactly one relation, so index 0 exists.
			get { return new PrefetchPathElement(new TasksInRolesCollection(),
				(IEntityRelation)GetRelationsForField("TasksInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TasksInRolesEntity, 0, null, null, null, "TasksInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathUsersInRoles
		{
			// "UsersInRoles" always yields exactly one relation, so index 0 exists.
			get { return new PrefetchPathElement(new UsersInRolesCollection(),
				(IEntityRelation)GetRelationsForField("UsersInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity, 0, null, null, null, "UsersInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathResources
		{
			get
			{
				// Relations returns a fresh RoleRelations on every access, so setting aliases on
				// this relation does not change the relations that other callers get.
				IEntityRelation relation = Relations.ResourcesInRolesEntityUsingRoleId;
	 			// The end alias "ResourcesInRoles_" matches the alias that
	 			// GetRelationsForField("Resources") uses for the link table. The prefetch path
	 			// then joins the same link-table alias that the relation list passed below refers
	 			// to.
	 			relation.SetAliases(string.Empty, "ResourcesInRoles_");
				
				// The relation list from GetRelationsForField is handed over so the prefetch can
				// reach Resource through the link table. The relation type is ManyToMany, not
				// OneToMany as for the direct link members.
				return new PrefetchPathElement(new ResourceCollection(),
					relation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, 0, null, null, GetRelationsForField("Resources"), "Resources", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathTasks
		{
			get
			{
				IEntityRelation relation = Relations.TasksInRolesEntityUsingRoleId;
	 			// The end alias must match the link-table alias in GetRelationsForField("Tasks").
	 			relation.SetAliases(string.Empty, "TasksInRoles_");
				
				return new PrefetchPathElement(new TaskCollection(),
					relation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, 0, null, null, GetRelationsForField("Tasks"), "Tasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Returns the prefetch path to use for this type when fetching a related entity in a given context. If not specified, 
		/// no prefetch path is available for a related entity in the given context. This is a temporary measure to get around a bug in 
		/// the .NET 2 farm-out compiler.</summary>
		/// <returns>Prefetch Path Element for a related entity in the constructed context. If no prefetch path is available for a related entity in the
		/// given context, null is returned</returns>
		public static IPrefetchPathElement PrefetchPathUsers
		{
			get
			{
				IEntityRelation relation = Relations.UsersInRolesEntityUsingRoleId;
	 			// The end alias must match the link-table alias in GetRelationsForField("Users").
	 			relation.SetAliases(string.Empty, "UsersInRoles_");
				
				return new PrefetchPathElement(new UserCollection(),
					relation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity, 0, null, null, GetRelationsForField("Users"), "Users", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> The LLBLGenProEntityName property of the Entity RoleEntity<br/><br/>
		/// Remarks: Explicit interface implementations are public for exposure by entity collections<br/></summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "RoleEntity";}
		}

		/// <summary> the CustomProperties of this entity inheritance hierarchy.</summary>
		/// <remarks>Please note that this property is for LLBLGen Pro RT use only, it will not hold the custom properties defined in the project for this element.</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			// This points to the derived RoleEntity type, which shares the same static tables
			// inherited from this base.
			get { return RoleEntity.CustomProperties;}
		}

		/// <summary> The FieldsCustomProperties of this entity inheritance hierarchy.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> the FieldsCustomProperties of this entity inheritance hierarchy.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return RoleEntity.FieldsCustomProperties;}
		}

		/// <summary> Gets / sets the value of the Role.Id field.<br/><br/></summary>
		public virtual System.Guid Id
		{
			// The cast fails if the field holds null, because the value is unboxed into a Guid.
			get { return (System.Guid)GetValue((int)RoleFieldIndex.Id, true);}
			set	{ SetValue((int)RoleFieldIndex.Id, value, true);}
		}

		/// <summary> Gets / sets the value of the Role.Name field.<br/><br/></summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)RoleFieldIndex.Name, true);}
			set	{ SetValue((int)RoleFieldIndex.Name, value, true);}
		}

		/// <summary> Gets / sets the value of the Role.Description field.<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)RoleFieldIndex.Description, true);}
			set	{ SetValue((int)RoleFieldIndex.Description, value, true);}
		}

		/// <summary> Gets / sets the value of the Role.Type field.<br/><br/></summary>
		public virtual System.Int32 Type
		{
			// The unboxing cast expects an Int32 to be stored. A null value fails here.
			get { return (System.Int32)GetValue((int)RoleFieldIndex.Type, true);}
			set	{ SetValue((int)RoleFieldIndex.Type, value, true);}
		}


		/// <summary> Gets the ResourcesInRoles collection</summary>
		public virtual ResourcesInRolesCollection ResourcesInRoles
		{
			// Reading this property can hit the database on first access, or on every access when
			// AlwaysFetch is set. Avoid reading it in loops where that cost matters.
			get	{ return GetMultiResourcesInRoles(false); }
		}
		
		/// <summary> Gets / sets the value of the Always Fetch flag for the related collection property 'ResourcesInRoles'. 
		/// When set to true, the collection property 'ResourcesInRoles' will always discard the in-memory 
		/// version of the collection, if present, and refetch the collection from the persistent storage. When set to false, 
		/// the property GetMultiResourcesInRoles() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResourcesInRoles
		{
			get	{ return _alwaysFetchResourcesInRoles; }
			set	{ _alwaysFetchResourcesInRoles = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'ResourcesInRoles'.
		/// When set to true, the property GetMultiResourcesInRoles() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchResourcesInRoles flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedResourcesInRoles
		{
			get	{ return _alreadyFetchedResourcesInRoles;}
			set
			{
				// Setting the flag from true to false empties the collection, which forces a clean
				// fetch on the next access. Setting it to true keeps the items currently in
				// memory.
				if(_alreadyFetchedResourcesInRoles && !value && (_resourcesInRoles != null))
				{
					_resourcesInRoles.Clear();
				}
				_alreadyFetchedResourcesInRoles = value;
			}
		}


		/// <summary> Gets the TasksInRoles collection</summary>
		public virtual TasksInRolesCollection TasksInRoles
		{
			get	{ return GetMultiTasksInRoles(false); }
		}
		
		/// <summary> Gets / sets the value of the Always Fetch flag for the related collection property 'TasksInRoles'. 
		/// When set to true, the collection property 'TasksInRoles' will always discard the in-memory 
		/// version of the collection, if present, and refetch the collection from the persistent storage. When set to false, 
		/// the property GetMultiTasksInRoles() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTasksInRoles
		{
			get	{ return _alwaysFetchTasksInRoles; }
			set	{ _alwaysFetchTasksInRoles = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'TasksInRoles'.
		/// When set to true, the property GetMultiTasksInRoles() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchTasksInRoles flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasksInRoles
		{
			get	{ return _alreadyFetchedTasksInRoles;}
			set
			{
				// Going from true to false clears the in-memory items. Going to true keeps them.
				if(_alreadyFetchedTasksInRoles && !value && (_tasksInRoles != null))
				{
					_tasksInRoles.Clear();
				}
				_alreadyFetchedTasksInRoles = value;
			}
		}


		/// <summary> Gets the UsersInRoles collection</summary>
		public virtual UsersInRolesCollection UsersInRoles
		{
			get	{ return GetMultiUsersInRoles(false); }
		}
		
		/// <summary> Gets / sets the value of the Always Fetch flag for the related collection property 'UsersInRoles'. 
		/// When set to true, the collection property 'UsersInRoles' will always discard the in-memory 
		/// version of the collection, if present, and refetch the collection from the persistent storage. When set to false, 
		/// the property GetMultiUsersInRoles() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUsersInRoles
		{
			get	{ return _alwaysFetchUsersInRoles; }
			set	{ _alwaysFetchUsersInRoles = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'UsersInRoles'.
		/// When set to true, the property GetMultiUsersInRoles() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchUsersInRoles flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedUsersInRoles
		{
			get	{ return _alreadyFetchedUsersInRoles;}
			set
			{
				// Going from true to false clears the in-memory items. Going to true keeps them.
				if(_alreadyFetchedUsersInRoles && !value && (_usersInRoles != null))
				{
					_usersInRoles.Clear();
				}
				_alreadyFetchedUsersInRoles = value;
			}
		}
		

		/// <summary> Gets the Resources collection. This collection is retrieved through the m:n relation ResourcesInRoles, it does not sit as a member in this entity</summary>
		public virtual ResourceCollection Resources
		{
			// Like the other collection properties, a read can run a two-table join query.
			get	{ return GetMultiResources(false); }
		}

		/// <summary> Gets / sets the value of the Always Fetch flag for the property 'Resources'. When set to <i>true</i>, the collection 
		/// property 'Resources' will always discard the in-memory version of the collection, if present, and refetch the collection from the persistent storage. 
		/// When set to <i>false</i>, the property GetMultiResources() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResources
		{
			get { return _alwaysFetchResources; }
			set	{ _alwaysFetchResources = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'Resources'.
		/// When set to true, the property GetMultiResources() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchResources flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedResources
		{
			get	{ return _alreadyFetchedResources;}
			set
			{
				// Going from true to false clears the in-memory resources. Going to true keeps
				// them.
				if(_alreadyFetchedResources && !value && (_resources != null))
				{
					_resources.Clear();
				}
				_alreadyFetchedResources = value;
			}
		}

		

		/// <summary> Gets the Tasks collection. This collection is retrieved through the m:n relation TasksInRoles, it does not sit as a member in this entity</summary>
		public virtual TaskCollection Tasks
		{
			get	{ return GetMultiTasks(false); }
		}

		/// <summary> Gets / sets the value of the Always Fetch flag for the property 'Tasks'. When set to <i>true</i>, the collection 
		/// property 'Tasks' will always discard the in-memory version of the collection, if present, and refetch the collection from the persistent storage. 
		/// When set to <i>false</i>, the property GetMultiTasks() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTasks
		{
			get { return _alwaysFetchTasks; }
			set	{ _alwaysFetchTasks = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'Tasks'.
		/// When set to true, the property GetMultiTasks() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchTasks flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasks
		{
			get	{ return _alreadyFetchedTasks;}
			set
			{
				// Going from true to false clears the in-memory tasks. Going to true keeps them.
				if(_alreadyFetchedTasks && !value && (_tasks != null))
				{
					_tasks.Clear();
				}
				_alreadyFetchedTasks = value;
			}
		}

		

		/// <summary> Gets the Users collection. This collection is retrieved through the m:n relation UsersInRoles, it does not sit as a member in this entity</summary>
		public virtual UserCollection Users
		{
			get	{ return GetMultiUsers(false); }
		}

		/// <summary> Gets / sets the value of the Always Fetch flag for the property 'Users'. When set to <i>true</i>, the collection 
		/// property 'Users' will always discard the in-memory version of the collection, if present, and refetch the collection from the persistent storage. 
		/// When set to <i>false</i>, the property GetMultiUsers() will not execute a refetch of the data if the data is already present in memory.</summary>
		[Browsable(false)]
		public bool AlwaysFetchUsers
		{
			get { return _alwaysFetchUsers; }
			set	{ _alwaysFetchUsers = value; }
		}

		/// <summary> Gets / sets the flag for prefetch / already fetched into the memory of the collection 'Users'.
		/// When set to true, the property GetMultiUsers() will not execute a refetch of the data if the data is present into the memory and 
		/// the AlwaysFetchUsers flag is set to false. Furthermore, when the data is already present in memory. </summary>
		[Browsable(false)]
		public bool AlreadyFetchedUsers
		{
			get	{ return _alreadyFetchedUsers;}
			set
			{
				// Going from true to false clears the in-memory users. Going to true keeps them.
				if(_alreadyFetchedUsers && !value && (_users != null))
				{
					_users.Clear();
				}
				_alreadyFetchedUsers = value;
			}
		}
		

		/// <summary> Returns true if the current object is a subType of another type. This means that this.LLBLGenProRuntimeConfiguration.ParentEntityName will return
		/// a non empty string. </summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets member related to the EntityInterface name/prefix. This mechanism is choosen to support interface
		/// implementations without the interface becoming available to the user code at the business logic tier. </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> The EntityType enum value for this entity. </summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity; }
		}
		#endregion

		/// <summary> Names of the related members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ResourcesInRoles</summary>
			public static readonly string ResourcesInRoles = "ResourcesInRoles";
			/// <summary>Member name TasksInRoles</summary>
			public static readonly string TasksInRoles = "TasksInRoles";
			/// <summary>Member name UsersInRoles</summary>
			public static readonly string UsersInRoles = "UsersInRoles";
			/// <summary>Member name Resources</summary>
			public static readonly string Resources = "Resources";
			/// <summary>Member name Tasks</summary>
			public static readonly string Tasks = "Tasks";
			/// <summary>Member name Users</summary>
			public static readonly string Users = "Users";
		}
	}
}
