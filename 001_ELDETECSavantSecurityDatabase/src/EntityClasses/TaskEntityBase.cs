using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Task'.<br/><br/></summary>
	[Serializable]
	public abstract class TaskEntityBase : CommonEntityBase
		, ISerializable
	{
		#region Class Member Declarations
		/// <summary>
		/// Each collection has two flags. The always flag forces a fetch on every access. The
		/// already flag records that a fetch or prefetch has filled the collection.
		/// </summary>
		private ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection _resourcesInTasks;
		private bool	_alwaysFetchResourcesInTasks, _alreadyFetchedResourcesInTasks;
		private ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection _tasksInRoles;
		private bool	_alwaysFetchTasksInRoles, _alreadyFetchedTasksInRoles;
		private ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection _resources;
		private bool	_alwaysFetchResources, _alreadyFetchedResources;
		private ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection _roles;
		private bool	_alwaysFetchRoles, _alreadyFetchedRoles;
		/// <summary>
		/// These static dictionaries are shared by all instances and filled once in the static
		/// constructor.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion

		#region Statics
		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name ResourcesInTasks</summary>
			public static readonly string ResourcesInTasks = "ResourcesInTasks";
			/// <summary>Member name TasksInRoles</summary>
			public static readonly string TasksInRoles = "TasksInRoles";
			/// <summary>Member name Resources</summary>
			public static readonly string Resources = "Resources";
			/// <summary>Member name Roles</summary>
			public static readonly string Roles = "Roles";
		}
		#endregion

		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static TaskEntityBase()
		{
			// Runs once per AppDomain, before first use, so CustomProperties and
			// FieldsCustomProperties are never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public TaskEntityBase():base()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		public TaskEntityBase(System.Guid iD):base()
		{
			InitClassFetch(iD, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		public TaskEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse):base()
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="iD"></param>
		/// <param name="validator">The custom validator object for this TaskEntity</param>
		public TaskEntityBase(System.Guid iD, IValidator validator):base()
		{
			InitClassFetch(iD, validator, null);
		}
	
		/// <summary> Private CTor, for (de)serialization</summary>
		protected TaskEntityBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// These keys must match the names written in GetObjectData, or GetValue throws
			// SerializationException.
			_resourcesInTasks = (ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection)info.GetValue("_resourcesInTasks", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection));
			_alwaysFetchResourcesInTasks = info.GetBoolean("_alwaysFetchResourcesInTasks");
			_alreadyFetchedResourcesInTasks = info.GetBoolean("_alreadyFetchedResourcesInTasks");

			_tasksInRoles = (ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection)info.GetValue("_tasksInRoles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection));
			_alwaysFetchTasksInRoles = info.GetBoolean("_alwaysFetchTasksInRoles");
			_alreadyFetchedTasksInRoles = info.GetBoolean("_alreadyFetchedTasksInRoles");

			_resources = (ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection)info.GetValue("_resources", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection));
			_alwaysFetchResources = info.GetBoolean("_alwaysFetchResources");
			_alreadyFetchedResources = info.GetBoolean("_alreadyFetchedResources");

			_roles = (ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection)info.GetValue("_roles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection));
			_alwaysFetchRoles = info.GetBoolean("_alwaysFetchRoles");
			_alreadyFetchedRoles = info.GetBoolean("_alreadyFetchedRoles");
			
			// Runs after every member has been restored, so the fixup sees the restored
			// collections and flags.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync fixup for resetting a FK field to its original value (which results in the FK field value being reset as well)</summary>
		/// <param name="fieldIndex">Index of the field which has to be reset.</param>
		/// <remarks>Not to be used in user code.</remarks>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Post read fixups for the types in the hierarchy, required by all entities types in the type hierarchy of this entity.</summary>
		/// <remarks>Not to be used in user code.</remarks>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a collection counts as fetched only if it holds items. For
			// example, a task read with 0 roles keeps _alreadyFetchedRoles false, so the next
			// Roles access queries the database.
			_alreadyFetchedResourcesInTasks = (_resourcesInTasks.Count > 0);
			_alreadyFetchedTasksInRoles = (_tasksInRoles.Count > 0);
			_alreadyFetchedResources = (_resources.Count > 0);
			_alreadyFetchedRoles = (_roles.Count > 0);
		}

		/// <summary>Gets the recursive collection of relations which result from this entity type into other entities. (recursive)</summary>
		/// <remarks>Not to be used in user code, only within llblgenpro generated code.</remarks>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the recursive collection of relations which result from this entity type into other entities. (recursive).</summary>
		/// <remarks>Not to be used in user code, only within llblgenpro generated code.</remarks>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ResourcesInTasks":
					toReturn.Add(TaskEntity.Relations.ResourcesInTasksEntityUsingTaskID);
					break;
				case "TasksInRoles":
					toReturn.Add(TaskEntity.Relations.TasksInRolesEntityUsingTaskID);
					break;
				case "Resources":
					// The aliases chain the joins: Task is "TaskEntity__", the link table is
					// "ResourcesInTasks_", and Resource has no alias. Resource has no alias
					// because it is the entity being fetched into the collection.
					toReturn.Add(TaskEntity.Relations.ResourcesInTasksEntityUsingTaskID, "TaskEntity__", "ResourcesInTasks_", JoinHint.None);
					toReturn.Add(ResourcesInTasksEntity.Relations.ResourceEntityUsingResourceID, "ResourcesInTasks_", string.Empty, JoinHint.None);
					break;
				case "Roles":
					// The same alias chain as for Resources, through "TasksInRoles_", ending at
					// Role with no alias.
					toReturn.Add(TaskEntity.Relations.TasksInRolesEntityUsingTaskID, "TaskEntity__", "TasksInRoles_", JoinHint.None);
					toReturn.Add(TasksInRolesEntity.Relations.RoleEntityUsingRoleID, "TasksInRoles_", string.Empty, JoinHint.None);
					break;

				// An unknown field name gives an empty RelationCollection, not an exception.
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// When the entity is marked for deletion, null is written in place of each collection.
			// A deserialized copy then holds null in these fields, while the flags are still
			// written as they were.
			info.AddValue("_resourcesInTasks", (!this.MarkedForDeletion?_resourcesInTasks:null));
			info.AddValue("_alwaysFetchResourcesInTasks", _alwaysFetchResourcesInTasks);
			info.AddValue("_alreadyFetchedResourcesInTasks", _alreadyFetchedResourcesInTasks);
			info.AddValue("_tasksInRoles", (!this.MarkedForDeletion?_tasksInRoles:null));
			info.AddValue("_alwaysFetchTasksInRoles", _alwaysFetchTasksInRoles);
			info.AddValue("_alreadyFetchedTasksInRoles", _alreadyFetchedTasksInRoles);
			info.AddValue("_resources", (!this.MarkedForDeletion?_resources:null));
			info.AddValue("_alwaysFetchResources", _alwaysFetchResources);
			info.AddValue("_alreadyFetchedResources", _alreadyFetchedResources);
			info.AddValue("_roles", (!this.MarkedForDeletion?_roles:null));
			info.AddValue("_alwaysFetchRoles", _alwaysFetchRoles);
			info.AddValue("_alreadyFetchedRoles", _alreadyFetchedRoles);

			// The base data is written after the members. The deserialization constructor reads
			// the members first and then lets the base restore the rest.
			base.GetObjectData(info, context);
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "ResourcesInTasks":
					// This is set even when entity is null, so a prefetch that found no related
					// rows still marks the collection as loaded and no lazy fetch follows.
					_alreadyFetchedResourcesInTasks = true;
					if(entity!=null)
					{
						this.ResourcesInTasks.Add((ResourcesInTasksEntity)entity);
					}
					break;
				case "TasksInRoles":
					_alreadyFetchedTasksInRoles = true;
					if(entity!=null)
					{
						this.TasksInRoles.Add((TasksInRolesEntity)entity);
					}
					break;
				case "Resources":
					_alreadyFetchedResources = true;
					if(entity!=null)
					{
						this.Resources.Add((ResourceEntity)entity);
					}
					break;
				case "Roles":
					_alreadyFetchedRoles = true;
					if(entity!=null)
					{
						this.Roles.Add((RoleEntity)entity);
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only the two 1:n link collections are handled here. Names for the m:n collections
			// fall through and do nothing.
			switch(fieldName)
			{
				case "ResourcesInTasks":
					_resourcesInTasks.Add((ResourcesInTasksEntity)relatedEntity);
					break;
				case "TasksInRoles":
					_tasksInRoles.Add((TasksInRolesEntity)relatedEntity);
					break;

				default:
					break;
			}
		}
		
		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the related entity from that collection.</summary>
		/// <remarks>Not to be used in user code.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "ResourcesInTasks":
					// Removal goes through the base so the related entity's back reference can be
					// cleared when signalRelatedEntityManyToOne is true.
					base.PerformRelatedEntityRemoval(_resourcesInTasks, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "TasksInRoles":
					base.PerformRelatedEntityRemoval(_tasksInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets the depending related entities. Always empty for this entity.</summary>
		public override System.Collections.Generic.List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets the dependent related entities. Always empty for this entity.</summary>
		public override System.Collections.Generic.List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets the entity collections this entity holds as members.</summary>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// Only the 1:n link collections are listed. Resources and Roles are read-only views
			// through the link tables and are left out.
			toReturn.Add(_resourcesInTasks);
			toReturn.Add(_tasksInRoles);
			return toReturn;
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();

			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets its own empty dictionary, so a lookup by a field name returns an
			// empty set and not a missing key.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
		}
		#endregion


		#region Custom Entity Fetch
		/// <summary>Retrieves the entity object with the specified PK value from the persistent storage into this object.
		/// Given the specified parameters, only performs the actual fetch if the entity was never updated or if refetching is allowed.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <returns>True if fetch was succesful, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid iD)
		{
			return FetchUsingPK(iD, null, null, null);
		}

		/// <summary>Retrieves the entity object with the specified PK value from the persistent storage into this object.
		/// Given the specified parameters, only performs the actual fetch if the entity was never updated or if refetching is allowed.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>True if fetch was succesful, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, null, null);
		}

		/// <summary>Retrieves the entity object with the specified PK value from the persistent storage into this object.
		/// Given the specified parameters, only performs the actual fetch if the entity was never updated or if refetching is allowed.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be used for caching.</param>
		/// <returns>True if fetch was succesful, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary>Retrieves the entity object with the specified PK value from the persistent storage into this object.
		/// Given the specified parameters, only performs the actual fetch if the entity was never updated or if refetching is allowed.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be used for caching.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance which specifies which fields to include and exclude during fetch. If null, no fields are excluded.</param>
		/// <returns>True if fetch was succesful, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary>Refetches the entity from the persistent storage. If the entity is new, it will load the entity from storage.</summary>
		/// <exception cref="ObjectDeletedException">Thrown when the entity is marked as deleted</exception>
		/// <exception cref="ORMQueryExecutionException">When a SQL error occurs during the refetch.</exception>
		public override bool Refetch()
		{
			// Reloads using the current ID value, so changing ID first makes this load a different
			// row into this instance.
			return Fetch(this.ID, null, null, null);
		}

		/// <summary> Tests if the original value of field with fieldIndex as index, is null</summary>
		/// <param name="fieldIndex"></param>
		public bool TestOriginalFieldValueForNull(TaskFieldIndex fieldIndex)
		{
			return (Fields[(int)fieldIndex].IsNull);
		}

		/// <summary> Tests if the current value of field with fieldIndex as index, is NULL</summary>
		/// <param name="fieldIndex"></param>
		public bool TestCurrentFieldValueForNull(TaskFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Gets all the relations of this type of entity, recursively.</summary>
		/// <returns>Collection with all relations of this entity type.</returns>
		public override System.Collections.Generic.List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.Savant.Security.Database.RelationClasses.TaskRelations().GetAllRelations();
		}
		#endregion
		
		#region Custom Collection Get Multi routines		   
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'ResourcesInTasks'.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInTasks(forceFetch, entityFactoryToUse, null);
		}
					
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'ResourcesInTasks'.</param>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Fetch only when the collection was never loaded, a refetch is forced, or
			// always-fetch is on. Never fetch while serializing, deserializing or in design mode,
			// so writing or reading the entity never starts a database query.
			if( ( !_alreadyFetchedResourcesInTasks || forceFetch || _alwaysFetchResourcesInTasks) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// not in designmode and not in a state of serializing or deserializing.
				if(base.ParticipatesInTransaction)
				{
					// enlist the collection in the transaction of this entity.
					if(!_resourcesInTasks.ParticipatesInTransaction)
					{
						// Each collection is enlisted only once, so its fetch runs inside the
						// entity's transaction and sees its uncommitted changes.
						base.Transaction.Add(_resourcesInTasks);
					}
				}

				// clear the current set if necessary.
				_resourcesInTasks.SuppressClearInGetMulti = !forceFetch;

				if(entityFactoryToUse!=null)
				{
					_resourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}

				_resourcesInTasks.GetMultiManyToOne(null, this, filter);

				// Put back the default so later GetMulti calls made directly on the collection
				// clear it as usual.
				_resourcesInTasks.SuppressClearInGetMulti=false;

				// This is set even when the fetch returns no rows. An empty result is therefore
				// not fetched again unless forceFetch or AlwaysFetchResourcesInTasks is set.
				_alreadyFetchedResourcesInTasks = true;
			}
			return _resourcesInTasks;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'ResourcesInTasks'. These settings will be taken into account
		/// when the property ResourcesInTasks is requested or GetMultiResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings apply to the next fetch only and do not reorder or trim items already
			// loaded.
			_resourcesInTasks.SortClauses=sortClauses;
			_resourcesInTasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiTasksInRoles(forceFetch, _tasksInRoles.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'TasksInRoles'.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiTasksInRoles(forceFetch, entityFactoryToUse, null);
		}
					
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'TasksInRoles'.</param>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection GetMultiTasksInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Same lazy-load rule as GetMultiResourcesInTasks: fetch only when not loaded, forced
			// or always-fetch, and never during serialization or in design mode.
			if( ( !_alreadyFetchedTasksInRoles || forceFetch || _alwaysFetchTasksInRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// not in designmode and not in a state of serializing or deserializing.
				if(base.ParticipatesInTransaction)
				{
					// enlist the collection in the transaction of this entity.
					if(!_tasksInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasksInRoles);
					}
				}

				// clear the current set if necessary.
				_tasksInRoles.SuppressClearInGetMulti = !forceFetch;

				if(entityFactoryToUse!=null)
				{
					_tasksInRoles.EntityFactoryToUse = entityFactoryToUse;
				}

				_tasksInRoles.GetMultiManyToOne(null, this, filter);

				// Put back the default so a direct GetMulti on the collection clears it as usual.
				_tasksInRoles.SuppressClearInGetMulti=false;

				// This is set even when no rows come back, so an empty set is not fetched again
				// without forceFetch or AlwaysFetchTasksInRoles.
				_alreadyFetchedTasksInRoles = true;
			}
			return _tasksInRoles;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'TasksInRoles'. These settings will be taken into account
		/// when the property TasksInRoles is requested or GetMultiTasksInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersTasksInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasksInRoles.SortClauses=sortClauses;
			_tasksInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		#endregion
		
		#region Custom Collection Get Multi (many to many) routines		   
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection GetMultiResources(bool forceFetch)
		{
			return GetMultiResources(forceFetch, _resources.EntityFactoryToUse);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.ResourcesInTasksEntityUsingTaskID (ResourcesInTasksCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'Resources'.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection GetMultiResources(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Many-to-many fetch. It uses the same guard as the 1:n fetches, but the query joins
			// through the ResourcesInTasks link table.
			if( ( !_alreadyFetchedResources || forceFetch || _alwaysFetchResources) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// not in designmode and not in a state of serializing or deserializing.
				if(base.ParticipatesInTransaction)
				{
					// enlist the collection in the transaction of this entity.
					if(!_resources.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resources);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// The alias "TaskEntity__" must match the start alias that
				// GetRelationsForField("Resources") gives the Task side of the join. If the two
				// differ, the filter points at a table that is not in the query.
				filter.Add(new FieldCompareValuePredicate(ELDETEC.Savant.Security.Database.HelperClasses.TaskFields.ID, ComparisonOperator.Equal, this.ID, "TaskEntity__"));

				// clear the current set if necessary.
				_resources.SuppressClearInGetMulti = !forceFetch;

				if(entityFactoryToUse!=null)
				{
					_resources.EntityFactoryToUse = entityFactoryToUse;
				}

				// The relations join Task to ResourcesInTasks to Resource. The filter keeps only
				// the rows for this task's ID.
				_resources.GetMulti(filter, GetRelationsForField("Resources"));
				_resources.SuppressClearInGetMulti=false;

				// This is set even when the task has no resources, so an empty set is not fetched
				// again without forceFetch.
				_alreadyFetchedResources = true;
			}
			return _resources;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'Resources'. These settings will be taken into account
		/// when the property Resources is requested or GetMultiResources is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersResources(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_resources.SortClauses=sortClauses;
			_resources.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch)
		{
			return GetMultiRoles(forceFetch, _roles.EntityFactoryToUse);
		}

		/// <summary>Retrieves in the current instance all the related entities, stored in the collection which are related to the current instance of TaskEntity through the relation TaskEntity.TasksInRolesEntityUsingTaskID (TasksInRolesCollection) All the other contents in the collection are discarded first. When the collection is returned from the method, it will have set its ContainingEntity/ContainingEntityInfo properties with a valid value.</summary>
		/// <param name="forceFetch">When true, any previously fetched related entities, stored inside the present instance will be discarded and refetched.</param>
        /// <param name="entityFactoryToUse">The entity factory to use if a fetch is necessary, which overrules the entity factory set in the member 'Roles'.</param>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Many-to-many fetch through the TasksInRoles link table, with the same lazy-load and
			// serialization guard.
			if( ( !_alreadyFetchedRoles || forceFetch || _alwaysFetchRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// not in designmode and not in a state of serializing or deserializing.
				if(base.ParticipatesInTransaction)
				{
					// enlist the collection in the transaction of this entity.
					if(!_roles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_roles);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// The alias "TaskEntity__" must match the start alias in
				// GetRelationsForField("Roles") for the filter to bind to the joined Task table.
				filter.Add(new FieldCompareValuePredicate(ELDETEC.Savant.Security.Database.HelperClasses.TaskFields.ID, ComparisonOperator.Equal, this.ID, "TaskEntity__"));

				// clear the current set if necessary.
				_roles.SuppressClearInGetMulti = !forceFetch;

				if(entityFactoryToUse!=null)
				{
					_roles.EntityFactoryToUse = entityFactoryToUse;
				}

				// The relations join Task to TasksInRoles to Role, so the collection holds Role
				// rows linked to this task.
				_roles.GetMulti(filter, GetRelationsForField("Roles"));
				_roles.SuppressClearInGetMulti=false;

				_alreadyFetchedRoles = true;
			}
			return _roles;
		}
		
		/// <summary> Sets the collection parameters for the collection for 'Roles'. These settings will be taken into account
		/// when the property Roles is requested or GetMultiRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items retrieved.</param>
		public virtual void SetCollectionParametersRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_roles.SortClauses=sortClauses;
			_roles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		#endregion


		#region Custom DAO InsertEntity routine overrides
		/// <summary>Saves the entity to the persistent storage, inserting a new entity. This method should be called for new Entity objects only. When called for
		///  an existing entity it will throw a ORMException. This method will only save the already set fields to a new entity, so
		/// fields which aren't set will not be saved. If after the save the entity is valid, IsNew will be set to false.
		/// </summary>
		/// <returns>True if the action succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">Thrown when the entity is not new or when the actual action causes an error.</exception>
		/// <exception cref="ObjectDeletedException">Thrown when the entity is already deleted.</exception>
		/// <exception cref="ORMEntityValidationException">Thrown when the entity is in an invalid state, saving actions couldn't be performed and the Validator indicated a problem.</exception>
		/// <exception cref="ObjectAlreadyExistsException">Thrown when a save is requested with a new object with a value for the primary key which already exists.</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when an optimistic concurrency problem occurred</exception>
		protected override bool InsertEntity()
        {
			ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO)CreateDAOInstance();
			// Runs in the entity's transaction when there is one, so the insert commits or rolls
			// back with the other work in it.
			return dao.AddNew(Fields, this.Transaction);
        }
		#endregion

		#region Custom DAO RelatedEntity routine overrides
		/// <summary>Sets the active context of the member collections to the active context of this entity.</summary>
		protected override void AddInternalsToContext()
		{
			// All four collections take the entity's context, so related entities they fetch are
			// stored in the same context.
			_resourcesInTasks.ActiveContext = this.ActiveContext;
			_tasksInRoles.ActiveContext = this.ActiveContext;

			_resources.ActiveContext = this.ActiveContext;
			_roles.ActiveContext = this.ActiveContext;
		}
		#endregion
		
		#region Custom DAO UpdateEntity routine overrides
        /// <summary>Saves the entity to the persistent storage to update the existing entity within the persistent storage. This method should be called for existing Entity objects only.
		/// This method will save all fields which have been modified. If after the save the entity is valid, IsDirty will be set to false.</summary>
		/// <returns>True if the update succeeded, false otherwise.</returns>
		/// <exception cref="ObjectDeletedException">Thrown when the entity is scheduled for deletion to persistent storage.</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when the entity is new or when the actual action causes an error.</exception>
		/// <exception cref="ORMEntityValidationException">Thrown when the entity is in an invalid state and couldn't be saved and the Validator indicated a problem.</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when an optimistic concurrency problem occurred</exception>
		protected override bool UpdateEntity()
        {
			ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction);
        }

		/// <summary>Saves the entity to the persistent storage to update the existing entity within the persistent storage. This method should be called for existing Entity objects only.
		/// This method will save all fields which have been modified. If after the save the entity is valid, IsDirty will be set to false</summary>
		/// <param name="updateRestriction">Predicate expression which should be used as a filter on the entities to update.</param>
		/// <returns>True if the update succeeded, false otherwise.</returns>
		/// <exception cref="ObjectDeletedException">Thrown when the entity is scheduled for deletion to persistent storage.</exception>
		/// <exception cref="ORMQueryExecutionException">Thrown when the entity is new or when the actual action causes an error.</exception>
		/// <exception cref="ORMEntityValidationException">Thrown when the entity is in an invalid state and couldn't be saved and the Validator indicated a problem.</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when an optimistic concurrency problem occurred</exception>
		protected override bool UpdateEntity(IPredicate updateRestriction)
        {
			ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO)CreateDAOInstance();
			// The restriction is added to the primary key filter, so the update can match no row
			// and then returns false.
			return dao.UpdateExisting(Fields, this.Transaction, updateRestriction);
        }
		#endregion

		#region Custom DAO Other routine overrides
		/// <summary>Initializes this instance for this entity with the default values in the contained fields, which are based on LLBLGen Pro field default value definition and .net type.</summary>
		/// <param name="validatorToUse">The validator object to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
        {
			// For a new entity, the fields are created before the members. Nothing is fetched, so
			// the order of the two does not matter here.
			OnInitializing();
			this.Fields = CreateFields();
			// A new entity is saved through InsertEntity, not UpdateEntity.
			this.IsNew = true;
			this.Validator = validatorToUse;
			
			InitClassMembers();

			OnInitialized();
        }

		/// <summary> Creates the fields collection and the entity field objects this object will contain. This method is called in the constructors of this class in relationship with IsNew</summary>
		/// <returns>Ready to use IEntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			IEntityFields fields = EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.Security.Database.EntityType.TaskEntity);
			
			return fields;
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.Savant.Security.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
	
		/// <summary>Creates the type default value provider.</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.Savant.Security.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets the related data of this entity, keyed by member name.</summary>
		/// <returns>Dictionary with the member collections of this entity.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			toReturn.Add("ResourcesInTasks", _resourcesInTasks);
			toReturn.Add("TasksInRoles", _tasksInRoles);

			toReturn.Add("Resources", _resources);
			toReturn.Add("Roles", _roles);
			return toReturn;
		}
		/// <summary>Initializes this instance and fetches the entity with the specified PK value from the persistent storage.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <param name="validator">The validator object for this TaskEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			
			// Members are created before the fetch because a prefetch path fills these collections
			// through SetRelatedEntityProperty while Fetch runs.
			InitClassMembers();
			
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			// When no row with this ID exists, the instance stays new, so a later Save inserts it
			// instead of updating it.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}
		private void InitClassMembers()
		{
			_resourcesInTasks = new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourcesInTasksEntityFactory());
			// Only the 1:n link collections get a containing entity. GetMultiManyToOne uses it to
			// filter on this task's ID and to set the Task reference on added items.
			_resourcesInTasks.SetContainingEntityInfo(this, "Task");
			_alwaysFetchResourcesInTasks = false;
			_alreadyFetchedResourcesInTasks = false;
			_tasksInRoles = new ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.TasksInRolesEntityFactory());
			_tasksInRoles.SetContainingEntityInfo(this, "Task");
			_alwaysFetchTasksInRoles = false;
			_alreadyFetchedTasksInRoles = false;
			// The m:n collections get no containing entity. Their queries build an explicit ID
			// filter in GetMultiResources and GetMultiRoles.
			_resources = new ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourceEntityFactory());
			_alwaysFetchResources = false;
			_alreadyFetchedResources = false;
			_roles = new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.RoleEntityFactory());
			_alwaysFetchRoles = false;
			_alreadyFetchedRoles = false;

			// This runs after every collection exists, so injected code and
			// OnInitClassMembersComplete can rely on them.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="iD">PK value of TaskEntity which data should be fetched into this TaskEntity object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The key is written into the fields before the fetch because the DAO reads the
				// primary key from the entity's own fields.
				this.Fields[(int)TaskFieldIndex.ID].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// True only when a row was loaded. A missing row leaves the state unchanged and
				// gives false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// This runs even when the DAO throws, so OnFetch and OnFetchComplete always come
				// in pairs.
				OnFetchComplete();
			}
		}

		/// <summary> Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateTaskDAO();
		}
		
		/// <summary> Creates the entity factory for this type.</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new TaskEntityFactory();
		}
		#endregion

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.Savant.Security.Database.RelationClasses.TaskRelations Relations
		{
			get	{ return new ELDETEC.Savant.Security.Database.RelationClasses.TaskRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'ResourcesInTasks' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathResourcesInTasks
		{
			// Index 0 relies on GetRelationsForField returning exactly one relation for a 1:n
			// name.
			get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection(), (IEntityRelation)GetRelationsForField("ResourcesInTasks")[0], (int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInTasksEntity, 0, null, null, null, "ResourcesInTasks", RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'TasksInRoles' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathTasksInRoles
		{
			get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection(), (IEntityRelation)GetRelationsForField("TasksInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, (int)ELDETEC.Savant.Security.Database.EntityType.TasksInRolesEntity, 0, null, null, null, "TasksInRoles", RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Resource' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathResources
		{
			get
			{
				// Relations creates a new TaskRelations object on each access. Setting the aliases
				// here changes this relation object and not the static property itself.
				IEntityRelation intermediateRelation = Relations.ResourcesInTasksEntityUsingTaskID;
				// The link table gets the alias "ResourcesInTasks_", which
				// GetRelationsForField("Resources") uses too. Both must match for the prefetch
				// join to line up.
				intermediateRelation.SetAliases(string.Empty, "ResourcesInTasks_");
				return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection(), intermediateRelation,	(int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, 0, null, null, GetRelationsForField("Resources"), "Resources", RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Role' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathRoles
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.TasksInRolesEntityUsingTaskID;
				// The alias must match "TasksInRoles_" in GetRelationsForField("Roles").
				intermediateRelation.SetAliases(string.Empty, "TasksInRoles_");
				return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(), intermediateRelation,	(int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("Roles"), "Roles", RelationType.ManyToMany);
			}
		}

		/// <summary>Returns the full name for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "TaskEntity";}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary> The custom properties for the fields of the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The ID property of the Entity Task</summary>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)TaskFieldIndex.ID, true); }
			set	{ SetValue((int)TaskFieldIndex.ID, value, true); }
		}

		/// <summary> The Name property of the Entity Task</summary>
		public virtual System.String Name
		{
			get { return (System.String)GetValue((int)TaskFieldIndex.Name, true); }
			set	{ SetValue((int)TaskFieldIndex.Name, value, true); }
		}

		/// <summary> The Description property of the Entity Task</summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)TaskFieldIndex.Description, true); }
			set	{ SetValue((int)TaskFieldIndex.Description, value, true); }
		}

		/// <summary> Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection ResourcesInTasks
		{
			// Each read may run a query, depending on the AlreadyFetched and AlwaysFetch flags.
			get	{ return GetMultiResourcesInTasks(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for ResourcesInTasks. When set to true, ResourcesInTasks is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time ResourcesInTasks is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResourcesInTasks
		{
			get	{ return _alwaysFetchResourcesInTasks; }
			set	{ _alwaysFetchResourcesInTasks = value; }	
		}		
				
		/// <summary>Gets / Sets the lazy loading flag if the property ResourcesInTasks already has been fetched. Setting this property to false when ResourcesInTasks has been fetched
		/// will clear the ResourcesInTasks collection well. Setting this property to true while ResourcesInTasks hasn't been fetched disables lazy loading for ResourcesInTasks</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResourcesInTasks
		{
			get { return _alreadyFetchedResourcesInTasks;}
			set 
			{
				// The collection is cleared only when the flag changes from true to false. Setting
				// true on an unfetched collection just stops the lazy fetch and leaves it empty.
				if(_alreadyFetchedResourcesInTasks && !value && (_resourcesInTasks != null))
				{
					_resourcesInTasks.Clear();
				}
				_alreadyFetchedResourcesInTasks = value;
			}
		}

		/// <summary> Retrieves all related entities of type 'TasksInRolesEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.TasksInRolesCollection TasksInRoles
		{
			get	{ return GetMultiTasksInRoles(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for TasksInRoles. When set to true, TasksInRoles is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time TasksInRoles is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchTasksInRoles
		{
			get	{ return _alwaysFetchTasksInRoles; }
			set	{ _alwaysFetchTasksInRoles = value; }	
		}		
				
		/// <summary>Gets / Sets the lazy loading flag if the property TasksInRoles already has been fetched. Setting this property to false when TasksInRoles has been fetched
		/// will clear the TasksInRoles collection well. Setting this property to true while TasksInRoles hasn't been fetched disables lazy loading for TasksInRoles</summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasksInRoles
		{
			get { return _alreadyFetchedTasksInRoles;}
			set 
			{
				// Clears only on a change from true to false. Setting true without a fetch leaves
				// TasksInRoles empty and blocks the lazy load.
				if(_alreadyFetchedTasksInRoles && !value && (_tasksInRoles != null))
				{
					_tasksInRoles.Clear();
				}
				_alreadyFetchedTasksInRoles = value;
			}
		}

		/// <summary> Retrieves all related entities of type 'ResourceEntity' using a relation of type 'm:n'.</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection Resources
		{
			// Each read may run the m:n join query when the collection is not yet loaded or
			// AlwaysFetchResources is on.
			get { return GetMultiResources(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for Resources. When set to true, Resources is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time Resources is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResources
		{
			get	{ return _alwaysFetchResources; }
			set	{ _alwaysFetchResources = value; }
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property Resources already has been fetched. Setting this property to false when Resources has been fetched
		/// will clear the Resources collection well. Setting this property to true while Resources hasn't been fetched disables lazy loading for Resources</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResources
		{
			get { return _alreadyFetchedResources;}
			set 
			{
				// Clears only on a change from true to false. Setting true first leaves Resources
				// empty and never queried.
				if(_alreadyFetchedResources && !value && (_resources != null))
				{
					_resources.Clear();
				}
				_alreadyFetchedResources = value;
			}
		}

		/// <summary> Retrieves all related entities of type 'RoleEntity' using a relation of type 'm:n'.</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection Roles
		{
			// Each read may run the m:n join query when the collection is not yet loaded or
			// AlwaysFetchRoles is on.
			get { return GetMultiRoles(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for Roles. When set to true, Roles is always refetched from the
		/// persistent storage. When set to false, the data is only fetched the first time Roles is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRoles
		{
			get	{ return _alwaysFetchRoles; }
			set	{ _alwaysFetchRoles = value; }
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property Roles already has been fetched. Setting this property to false when Roles has been fetched
		/// will clear the Roles collection well. Setting this property to true while Roles hasn't been fetched disables lazy loading for Roles</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRoles
		{
			get { return _alreadyFetchedRoles;}
			set 
			{
				// Clears only on a change from true to false. Setting true first leaves Roles
				// empty and never queried.
				if(_alreadyFetchedRoles && !value && (_roles != null))
				{
					_roles.Clear();
				}
				_alreadyFetchedRoles = value;
			}
		}

		/// <summary> Determines whether this entity is a subtype or not.</summary>
		/// <returns>Always false.</returns>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> Gets the EntityType enum value of the type of the entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity;}
		}
		#endregion
	}
}
