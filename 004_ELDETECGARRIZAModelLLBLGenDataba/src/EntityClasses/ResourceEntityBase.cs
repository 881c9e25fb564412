///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.9.1.5
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
//////////////////////////////////////////////////////////////
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>Base class for the ResourceEntity class.</summary>
	[Serializable]
	public abstract class ResourceEntityBase : CommonEntityBase, ISerializable
	{
		private ResourcesInRolesCollection	_resourcesInRoles;
		private bool	_alwaysFetchResourcesInRoles, _alreadyFetchedResourcesInRoles;
		private ResourcesInTasksCollection	_resourcesInTasks;
		private bool	_alwaysFetchResourcesInTasks, _alreadyFetchedResourcesInTasks;
		private RoleCollection _roleCollectionViaResourcesInRoles;
		private bool	_alwaysFetchRoleCollectionViaResourcesInRoles, _alreadyFetchedRoleCollectionViaResourcesInRoles;
		private TaskCollection _taskCollectionViaResourcesInTasks;
		private bool	_alwaysFetchTaskCollectionViaResourcesInTasks, _alreadyFetchedTaskCollectionViaResourcesInTasks;
		
		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;


		/// <summary> Initializes the class members</summary>
		static ResourceEntityBase()
		{
			// The static constructor fills the custom property tables once per AppDomain, before
			// any instance or static member is used.
			SetupCustomPropertyHashtables();
		}

		/// <summary> Initializes a new instance of the <see cref="ResourceEntityBase"/> class.</summary>
		public ResourceEntityBase()
		{
			InitClassEmpty(null);
		}

		/// <summary> Initializes a new instance of the <see cref="ResourceEntityBase"/> class.</summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		public ResourceEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary> Initializes a new instance of the <see cref="ResourceEntityBase"/> class.</summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public ResourceEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}

		/// <summary> Initializes a new instance of the <see cref="ResourceEntityBase"/> class.</summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="validator">The custom validator object for this ResourceEntity</param>
		public ResourceEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}

		/// <summary> Private constructor, for (de)serialization</summary>
		protected ResourceEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Each key read here must match a key written in GetObjectData. A renamed or missing
			// key makes GetValue or GetBoolean throw during deserialization.
			_resourcesInRoles = (ResourcesInRolesCollection)info.GetValue("_resourcesInRoles", typeof(ResourcesInRolesCollection));
			_alwaysFetchResourcesInRoles = info.GetBoolean("_alwaysFetchResourcesInRoles");
			_alreadyFetchedResourcesInRoles = info.GetBoolean("_alreadyFetchedResourcesInRoles");

			_resourcesInTasks = (ResourcesInTasksCollection)info.GetValue("_resourcesInTasks", typeof(ResourcesInTasksCollection));
			_alwaysFetchResourcesInTasks = info.GetBoolean("_alwaysFetchResourcesInTasks");
			_alreadyFetchedResourcesInTasks = info.GetBoolean("_alreadyFetchedResourcesInTasks");
			_roleCollectionViaResourcesInRoles = (RoleCollection)info.GetValue("_roleCollectionViaResourcesInRoles", typeof(RoleCollection));
			_alwaysFetchRoleCollectionViaResourcesInRoles = info.GetBoolean("_alwaysFetchRoleCollectionViaResourcesInRoles");
			_alreadyFetchedRoleCollectionViaResourcesInRoles = info.GetBoolean("_alreadyFetchedRoleCollectionViaResourcesInRoles");
			_taskCollectionViaResourcesInTasks = (TaskCollection)info.GetValue("_taskCollectionViaResourcesInTasks", typeof(TaskCollection));
			_alwaysFetchTaskCollectionViaResourcesInTasks = info.GetBoolean("_alwaysFetchTaskCollectionViaResourcesInTasks");
			_alreadyFetchedTaskCollectionViaResourcesInTasks = info.GetBoolean("_alreadyFetchedTaskCollectionViaResourcesInTasks");
			
			// This runs after all members are restored, so the base class can rebuild field and
			// persistence metadata on a fully set-up object.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		
		/// <summary>Performs a desync action when the FK field with the index specified in the param has been changed.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
		

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}


		/// <summary> Performs the post read actions for XML deserialized entities: marks the related collections which contain data as fetched.</summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a collection counts as fetched only if it contains entities. An
			// empty one stays unfetched, so the next access to its property queries the database.
			_alreadyFetchedResourcesInRoles = (_resourcesInRoles.Count > 0);
			_alreadyFetchedResourcesInTasks = (_resourcesInTasks.Count > 0);
			_alreadyFetchedRoleCollectionViaResourcesInRoles = (_roleCollectionViaResourcesInRoles.Count > 0);
			_alreadyFetchedTaskCollectionViaResourcesInTasks = (_taskCollectionViaResourcesInTasks.Count > 0);
		}
		
		
		/// <summary> Gets the relation objects which represent the relation the fieldName specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>A RelationCollection instance, empty if the field name is unknown.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relation objects which represent the relation the fieldName specified.</summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>A RelationCollection instance, empty if the field name is unknown.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "ResourcesInRoles":
					toReturn.Add(Relations.ResourcesInRolesEntityUsingResourceId);
					break;
				case "ResourcesInTasks":
					toReturn.Add(Relations.ResourcesInTasksEntityUsingResourceId);
					break;
				case "RoleCollectionViaResourcesInRoles":
					// In the first hop, Resource is aliased "ResourceEntity__" and the link table
					// "ResourcesInRoles_". The m:n fetch filters on the first alias.
					toReturn.Add(Relations.ResourcesInRolesEntityUsingResourceId, "ResourceEntity__", "ResourcesInRoles_", JoinHint.None);
					// The second hop starts from the same "ResourcesInRoles_" alias, which chains
					// the two joins. The Role side gets no alias, so the fields of the collection
					// being fetched refer to it directly.
					toReturn.Add(ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleId, "ResourcesInRoles_", string.Empty, JoinHint.None);
					break;
				case "TaskCollectionViaResourcesInTasks":
					// Resource is aliased "ResourceEntity__" and the task link table
					// "ResourcesInTasks_". The m:n task fetch filters on the first alias.
					toReturn.Add(Relations.ResourcesInTasksEntityUsingResourceId, "ResourceEntity__", "ResourcesInTasks_", JoinHint.None);
					// The hop continues from "ResourcesInTasks_". Task is left unaliased so the
					// TaskCollection's fields bind to it.
					toReturn.Add(ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskId, "ResourcesInTasks_", string.Empty, JoinHint.None);
					break;
				// An unknown field name gives back an empty RelationCollection, not an error.
				default:
					break;
			}

			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// If the entity is marked for deletion, null is written in place of each related
			// collection, so its related data is not serialized. The fetched flags are still
			// written as they are.
			info.AddValue("_resourcesInRoles", (!this.MarkedForDeletion?_resourcesInRoles:null));
			info.AddValue("_alwaysFetchResourcesInRoles", _alwaysFetchResourcesInRoles);
			info.AddValue("_alreadyFetchedResourcesInRoles", _alreadyFetchedResourcesInRoles);
			info.AddValue("_resourcesInTasks", (!this.MarkedForDeletion?_resourcesInTasks:null));
			info.AddValue("_alwaysFetchResourcesInTasks", _alwaysFetchResourcesInTasks);
			info.AddValue("_alreadyFetchedResourcesInTasks", _alreadyFetchedResourcesInTasks);
			info.AddValue("_roleCollectionViaResourcesInRoles", (!this.MarkedForDeletion?_roleCollectionViaResourcesInRoles:null));
			info.AddValue("_alwaysFetchRoleCollectionViaResourcesInRoles", _alwaysFetchRoleCollectionViaResourcesInRoles);
			info.AddValue("_alreadyFetchedRoleCollectionViaResourcesInRoles", _alreadyFetchedRoleCollectionViaResourcesInRoles);
			info.AddValue("_taskCollectionViaResourcesInTasks", (!this.MarkedForDeletion?_taskCollectionViaResourcesInTasks:null));
			info.AddValue("_alwaysFetchTaskCollectionViaResourcesInTasks", _alwaysFetchTaskCollectionViaResourcesInTasks);
			info.AddValue("_alreadyFetchedTaskCollectionViaResourcesInTasks", _alreadyFetchedTaskCollectionViaResourcesInTasks);

			base.GetObjectData(info, context);
		}

		/// <summary>Sets the passed entity as the related entity object to this entity through the relation specified by the fieldName</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "ResourcesInRoles":
					// The fetched flag is set before the entity is added. The property below calls
					// GetMulti(false), and if the flag were still false, that call would first
					// load the collection from the database and mix those rows with the ones being
					// assembled here.
					_alreadyFetchedResourcesInRoles = true;
					// A null entity still marks the relation as fetched, which records that the
					// relation has no related rows, so no lazy load happens later.
					if(entity!=null)
					{
						this.ResourcesInRoles.Add((ResourcesInRolesEntity)entity);
					}
					break;
				case "ResourcesInTasks":
					_alreadyFetchedResourcesInTasks = true;
					if(entity!=null)
					{
						this.ResourcesInTasks.Add((ResourcesInTasksEntity)entity);
					}
					break;
				case "RoleCollectionViaResourcesInRoles":
					_alreadyFetchedRoleCollectionViaResourcesInRoles = true;
					if(entity!=null)
					{
						this.RoleCollectionViaResourcesInRoles.Add((RoleEntity)entity);
					}
					break;
				case "TaskCollectionViaResourcesInTasks":
					_alreadyFetchedTaskCollectionViaResourcesInTasks = true;
					if(entity!=null)
					{
						this.TaskCollectionViaResourcesInTasks.Add((TaskEntity)entity);
					}
					break;
			default:
				break;
			}
		}
		
		/// <summary>Adds the passed entity to the related collection specified by the fieldName.</summary>
		/// <param name="relatedEntity">Instance of the entity to add to the related collection.</param>
		/// <param name="fieldName">Name of the field which holds the relation.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only the two 1:n link collections are handled here. Role and Task names fall through
			// to default and are ignored, because the m:n collections are read-only views built by
			// joins.
			switch(fieldName)
			{
				case "ResourcesInRoles":
					_resourcesInRoles.Add((ResourcesInRolesEntity)relatedEntity);
					break;
				case "ResourcesInTasks":
					_resourcesInTasks.Add((ResourcesInTasksEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Removes the passed entity from the related collection specified by the fieldName.</summary>
		/// <param name="relatedEntity">Instance of the entity to remove the relation with.</param>
		/// <param name="fieldName">Name of the field which holds the relation.</param>
		/// <param name="signalRelatedEntityManyToOne">If set to TRUE, it will call the related entity's UnsetRelatedEntity method</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// As in SetRelatedEntity, only the link collections take part. Removing a link entity
			// here does not touch the m:n Role or Task collections, which keep their contents
			// until they are fetched again.
			switch(fieldName)
			{
				case "ResourcesInRoles":
					PerformRelatedEntityRemoval(_resourcesInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ResourcesInTasks":
					PerformRelatedEntityRemoval(_resourcesInTasks, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity, which will be deleted as well if this entity is deleted</summary>
		/// <returns>List with entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// The list is always empty, so deleting a Resource through this entity removes no
			// related entities along with it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities which this entity references, which depend on this entity and which will be saved / deleted if this entity is saved / deleted</summary>
		/// <returns>List with entities</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// The list is always empty, so saving this entity never saves related entities through
			// this path.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		

		/// <summary>Returns a list with the entity collections of the 1:n relations this entity has.</summary>
		/// <returns>List with IEntityCollections</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// Only the two 1:n collections are listed. The m:n Role and Task collections are left
			// out, so recursive saves never work on them.
			List<IEntityCollection>	toReturn = new List<IEntityCollection>();
			toReturn.Add(_resourcesInRoles);
			toReturn.Add(_resourcesInTasks);
			return toReturn;
		}
	

		/// <summary>
		/// Fetches the entity from the persistent storage, using the pk passed
		/// </summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		/// <summary>
		/// Fetches the entity from the persistent storage, using the pk passed
		/// </summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary>
		/// Fetches the entity from the persistent storage, using the pk passed
		/// </summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to bind to this fetch action, can be null. If live buffering is enabled, the entity fetched will be stored in that context.</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>
		/// Fetches the entity from the persistent storage, using the pk passed
		/// </summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to bind to this fetch action, can be null. If live buffering is enabled, the entity fetched will be stored in that context.</param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>
		/// Refetches this entity from the persistent storage
		/// </summary>
		/// <returns>True if refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// The fetch uses the Id the entity holds now. If Id was changed after loading, this
			// loads the row for the new value into the entity.
			return Fetch(this.Id, null, null, null);
		}
		
		/// <summary> Determines whether the specified fieldIndex is original value null.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>
		///		<br />
		///		<see langword="true" /> if [is value null] [the specified field index]; otherwise, <see langword="false" />.
		///		<br /><br />
		/// </returns>
		public bool TestOriginalFieldValueForNull(ResourceFieldIndex fieldIndex)
		{
			// This reads IsNull straight from the field object. TestCurrentFieldValueForNull below
			// asks the base class about the current value instead.
			return Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary> Determines whether the specified fieldIndex is current value null.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>
		///		<br />
		///		<see langword="true" /> if [is value null] [the specified field index]; otherwise, <see langword="false" />.
		///		<br /><br />
		/// </returns>
		public bool TestCurrentFieldValueForNull(ResourceFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}
				
		/// <summary>Gets all relations of this entity type.</summary>
		/// <returns>A list with relation metadata objects which point from this Entity Type to the related entity types. Will return an empty list if no relations are present.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.ResourceRelations().GetAllRelations();
		}
		
	
		/// <summary>Retrieves all related entities of type 'ResourcesInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch)
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, null);
		}
				
		/// <summary>Retrieves all related entities of type 'ResourcesInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'ResourcesInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInRoles(forceFetch, entityFactoryToUse, null);
		}
		
		/// <summary>Retrieves all related entities of type 'ResourcesInRolesEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch runs only when the collection has not been loaded yet, when forceFetch is
			// set, or when AlwaysFetch is on. It never runs while the entity is serializing,
			// deserializing or in design mode, so reading the property in those states returns the
			// collection as it stands.
			if( ( !_alreadyFetchedResourcesInRoles || forceFetch || _alwaysFetchResourcesInRoles) && !this.IsSerializing && !this.IsDeserializing && !base.InDesignMode)
			{
				// When this entity is part of a transaction, the collection is enlisted too. The
				// lazy load then reads through the same connection and sees uncommitted changes
				// made in that transaction.
				if(ParticipatesInTransaction)
				{
					if(!_resourcesInRoles.ParticipatesInTransaction)
					{
						Transaction.Add(_resourcesInRoles);
					}
				}
				// When forceFetch is false, the existing contents are kept and the fetched rows
				// are merged in, so unsaved entities already in the collection survive. A forced
				// fetch clears the collection first.
				_resourcesInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resourcesInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The rows are selected by this entity's primary key through the ResourceId
				// foreign key on the link entity.
				_resourcesInRoles.GetMultiManyToOne(this, null, filter);
				// The flag is reset once the fetch is done, so a later GetMulti on the same
				// collection clears it as usual instead of inheriting the merge behavior.
				_resourcesInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedResourcesInRoles = true;
			}
			return _resourcesInRoles;
		}


		/// <summary> Sets the collection parameters for the collection for 'ResourcesInRoles'. These settings will be taken into account
		/// when the property ResourcesInRoles is requested or GetMultiResourcesInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersResourcesInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These settings are kept on the collection and used on every later fetch of it, not
			// only the next one.
			_resourcesInRoles.SortClauses=sortClauses;
			_resourcesInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		

	
		/// <summary>Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, null);
		}
				
		/// <summary>Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInTasks(forceFetch, entityFactoryToUse, null);
		}
		
		/// <summary>Retrieves all related entities of type 'ResourcesInTasksEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedResourcesInTasks || forceFetch || _alwaysFetchResourcesInTasks) && !this.IsSerializing && !this.IsDeserializing && !base.InDesignMode)
			{
				if(ParticipatesInTransaction)
				{
					if(!_resourcesInTasks.ParticipatesInTransaction)
					{
						Transaction.Add(_resourcesInTasks);
					}
				}
				_resourcesInTasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}
				_resourcesInTasks.GetMultiManyToOne(this, null, filter);
				_resourcesInTasks.SuppressClearInGetMulti=false;
				_alreadyFetchedResourcesInTasks = true;
			}
			return _resourcesInTasks;
		}


		/// <summary> Sets the collection parameters for the collection for 'ResourcesInTasks'. These settings will be taken into account
		/// when the property ResourcesInTasks is requested or GetMultiResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_resourcesInTasks.SortClauses=sortClauses;
			_resourcesInTasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		

	
		/// <summary>Retrieves all related entities of type 'RoleEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection GetMultiRoleCollectionViaResourcesInRoles(bool forceFetch)
		{
			return GetMultiRoleCollectionViaResourcesInRoles(forceFetch, _roleCollectionViaResourcesInRoles.EntityFactoryToUse);
		}

		/// <summary>Retrieves all related entities of type 'RoleEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection GetMultiRoleCollectionViaResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedRoleCollectionViaResourcesInRoles || forceFetch || _alwaysFetchRoleCollectionViaResourcesInRoles) && !this.IsSerializing && !this.IsDeserializing && !base.InDesignMode)
			{
				if(ParticipatesInTransaction)
				{
					if(!_roleCollectionViaResourcesInRoles.ParticipatesInTransaction)
					{
						Transaction.Add(_roleCollectionViaResourcesInRoles);
					}
				}

				IPredicateExpression filter = new PredicateExpression();
				// The alias "ResourceEntity__" must match the alias given to this entity in
				// GetRelationsForField("RoleCollectionViaResourcesInRoles"). If the two differ,
				// the predicate refers to a table that is not in the join.
				filter.Add(new FieldCompareValuePredicate(ResourceFields.Id, ComparisonOperator.Equal, Id, "ResourceEntity__"));

				_roleCollectionViaResourcesInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_roleCollectionViaResourcesInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// This joins Resource to ResourcesInRoles to Role and keeps only the roles linked
				// to this resource's Id. A role linked twice through the link table can show up
				// more than once, depending on how GetMulti handles duplicates.
				_roleCollectionViaResourcesInRoles.GetMulti(filter, GetRelationsForField("RoleCollectionViaResourcesInRoles"));
				_roleCollectionViaResourcesInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedRoleCollectionViaResourcesInRoles = true;
			}
			return _roleCollectionViaResourcesInRoles;
		}

		/// <summary> Sets the collection parameters for the collection for 'RoleCollectionViaResourcesInRoles'. These settings will be taken into account
		/// when the property RoleCollectionViaResourcesInRoles is requested or GetMultiRoleCollectionViaResourcesInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersRoleCollectionViaResourcesInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_roleCollectionViaResourcesInRoles.SortClauses=sortClauses;
			_roleCollectionViaResourcesInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
	
		/// <summary>Retrieves all related entities of type 'TaskEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection GetMultiTaskCollectionViaResourcesInTasks(bool forceFetch)
		{
			return GetMultiTaskCollectionViaResourcesInTasks(forceFetch, _taskCollectionViaResourcesInTasks.EntityFactoryToUse);
		}

		/// <summary>Retrieves all related entities of type 'TaskEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the property.</param>
		/// <param name="entityFactoryToUse">The factory instance to use, if a different factory instance is preferred.</param>
		/// <returns>Filled collection of the type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection GetMultiTaskCollectionViaResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedTaskCollectionViaResourcesInTasks || forceFetch || _alwaysFetchTaskCollectionViaResourcesInTasks) && !this.IsSerializing && !this.IsDeserializing && !base.InDesignMode)
			{
				if(ParticipatesInTransaction)
				{
					if(!_taskCollectionViaResourcesInTasks.ParticipatesInTransaction)
					{
						Transaction.Add(_taskCollectionViaResourcesInTasks);
					}
				}

				IPredicateExpression filter = new PredicateExpression();
				// The alias "ResourceEntity__" must match the alias given to this entity in
				// GetRelationsForField("TaskCollectionViaResourcesInTasks"). Otherwise the filter
				// does not bind to the joined Resource table.
				filter.Add(new FieldCompareValuePredicate(ResourceFields.Id, ComparisonOperator.Equal, Id, "ResourceEntity__"));

				_taskCollectionViaResourcesInTasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_taskCollectionViaResourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}
				// This joins Resource to ResourcesInTasks to Task and keeps only the tasks linked
				// to this resource's Id.
				_taskCollectionViaResourcesInTasks.GetMulti(filter, GetRelationsForField("TaskCollectionViaResourcesInTasks"));
				_taskCollectionViaResourcesInTasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTaskCollectionViaResourcesInTasks = true;
			}
			return _taskCollectionViaResourcesInTasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'TaskCollectionViaResourcesInTasks'. These settings will be taken into account
		/// when the property TaskCollectionViaResourcesInTasks is requested or GetMultiTaskCollectionViaResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersTaskCollectionViaResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_taskCollectionViaResourcesInTasks.SortClauses=sortClauses;
			_taskCollectionViaResourcesInTasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		

		/// <summary>Performs the insert action of a new Entity instance to the persistent storage, using its current field values.</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			// The insert runs in this entity's transaction, if it has one, and the result says
			// whether the insert succeeded.
			return dao.AddNew(Fields, Transaction);
		}
		
		/// <summary>Binds all related collections of this instance to the active context of this instance.</summary>
		protected override void AddInternalsToContext()
		{
			// All four collections share this entity's context, so entities loaded through them
			// are tied into the same context.
			this._resourcesInRoles.ActiveContext=base.ActiveContext;
			this._resourcesInTasks.ActiveContext=base.ActiveContext;
			this._roleCollectionViaResourcesInRoles.ActiveContext=base.ActiveContext;
			this._taskCollectionViaResourcesInTasks.ActiveContext=base.ActiveContext;
		}
				
		/// <summary>Updates the current instance in the persistent storage using the field values of this instance.</summary>
		/// <returns>True if the action succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, Transaction);
		}

		/// <summary>Updates existing entities by performing a set update operation on the entity using an update filter, using the field values of this instance.</summary>
		/// <param name="updateRestriction">The filter to use as the update restriction</param>
		/// <returns>True if the action succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, Transaction, updateRestriction);
		}
		
		/// <summary>
		/// Initializes the class members
		/// </summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();
			
			OnInitialized();
		}
		

		/// <summary> Creates the Fields collection object and initializes every IEntityField object in it with the right settings.</summary>
		/// <returns>Fully initialized IEntityFields object.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity);
		}
		

		/// <summary>
		/// Creates a new Transaction object
		/// </summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary> Creates a new type default value provider instance</summary>
		/// <returns>Instance of a type default value provider.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name.</summary>
		/// <returns>Dictionary with per name the related referenced data element.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("ResourcesInRoles", _resourcesInRoles);
			toReturn.Add("ResourcesInTasks", _resourcesInTasks);
			toReturn.Add("RoleCollectionViaResourcesInRoles", _roleCollectionViaResourcesInRoles);
			toReturn.Add("TaskCollectionViaResourcesInTasks", _taskCollectionViaResourcesInTasks);
			return toReturn;
		}

		/// <summary> Initializes the class members and fetches the entity with the PK passed.</summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="validator">The validator object for this ResourceEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Here the members are set up before CreateFields, which is the reverse of
			// InitClassEmpty. Each path has its own order, so keep it when changing either one.
			InitClassMembers();
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// When no row matches the id, the entity stays new, so a later save inserts it instead
			// of updating it. When the row is found, IsNew becomes false and a save updates that
			// row.
			this.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_resourcesInRoles = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection(new ResourcesInRolesEntityFactory());
			// The link collection is told its owning entity and the "Resource" navigator name.
			// Link entities added to it can then be tied back to this resource.
			_resourcesInRoles.SetContainingEntityInfo(this, "Resource");
			_alwaysFetchResourcesInRoles = false;
			_alreadyFetchedResourcesInRoles = false;
			_resourcesInTasks = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection(new ResourcesInTasksEntityFactory());
			_resourcesInTasks.SetContainingEntityInfo(this, "Resource");
			_alwaysFetchResourcesInTasks = false;
			_alreadyFetchedResourcesInTasks = false;
			// The m:n collections get no containing-entity info, so adding entities to them
			// creates no links.
			_roleCollectionViaResourcesInRoles = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection(new RoleEntityFactory());
			_alwaysFetchRoleCollectionViaResourcesInRoles = false;
			_alreadyFetchedRoleCollectionViaResourcesInRoles = false;
			_taskCollectionViaResourcesInTasks = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection(new TaskEntityFactory());
			_alwaysFetchTaskCollectionViaResourcesInTasks = false;
			_alreadyFetchedTaskCollectionViaResourcesInTasks = false;

			// Dependency injection and the completion hook run only after every collection exists,
			// so injected code and overrides can rely on them being non-null.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			
			// Each field gets its own empty dictionary keyed by field name, so lookups by any of
			// the seven field names return an empty table instead of throwing.
			Dictionary<string, string> customPropsFieldId = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", customPropsFieldId);
			Dictionary<string, string> customPropsFieldType = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", customPropsFieldType);
			Dictionary<string, string> customPropsFieldPrimaryId = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PrimaryId", customPropsFieldPrimaryId);
			Dictionary<string, string> customPropsFieldSecondaryId = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecondaryId", customPropsFieldSecondaryId);
			Dictionary<string, string> customPropsFieldTertiaryId = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TertiaryId", customPropsFieldTertiaryId);
			Dictionary<string, string> customPropsFieldState = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("State", customPropsFieldState);
			Dictionary<string, string> customPropsFieldDescription = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", customPropsFieldDescription);
			
		}
		#endregion	

		/// <summary>
		/// Fetches the entity from the persistent storage using the PK.
		/// </summary>
		/// <param name="id">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to bind to this fetch action, can be null. If live buffering is enabled, the entity fetched will be stored in that context.</param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>True if entity was found in the persistent storage, false otherwise.</returns>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				this.Fields[(int)ResourceFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// A missing row does not throw. The fields simply do not reach the Fetched state,
				// so the caller gets false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// This runs in a finally block, so OnFetchComplete pairs with OnFetch even when
				// the DAO throws and the exception goes on to the caller.
				OnFetchComplete();
			}
		}
		
		/// <summary> Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateResourceDAO();
		}

		/// <summary> Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ResourceEntityFactory();
		}


		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ResourceRelations Relations
		{
			// Each get returns a new ResourceRelations. Because of that, the SetAliases calls in
			// the prefetch path properties change only their own copy of the relation and leave no
			// shared state behind.
			get	{ return new ResourceRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		

		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information to prefetch the 'ResourcesInRoles' relation for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathResourcesInRoles
		{
			// Index [0] is valid because GetRelationsForField returns exactly one relation for
			// "ResourcesInRoles".
			get { return new PrefetchPathElement((IEntityCollection) new ResourcesInRolesCollection(), (IEntityRelation)GetRelationsForField("ResourcesInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity, 0, null, null, null, "ResourcesInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information to prefetch the 'ResourcesInTasks' relation for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathResourcesInTasks
		{
			// Index [0] is valid because GetRelationsForField returns exactly one relation for
			// "ResourcesInTasks".
			get { return new PrefetchPathElement((IEntityCollection) new ResourcesInTasksCollection(), (IEntityRelation)GetRelationsForField("ResourcesInTasks")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInTasksEntity, 0, null, null, null, "ResourcesInTasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information to prefetch the 'RoleCollectionViaResourcesInRoles' relation for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathRoleCollectionViaResourcesInRoles
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.ResourcesInRolesEntityUsingResourceId;
				// The link table is aliased "ResourcesInRoles_", the same alias
				// GetRelationsForField uses, so the intermediate relation and the join relations
				// point to one table instance. Resource itself stays unaliased.
				intermediateRelation.SetAliases(string.Empty, "ResourcesInRoles_");
				return new PrefetchPathElement((IEntityCollection) new RoleCollection(), intermediateRelation,(int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("RoleCollectionViaResourcesInRoles"), "RoleCollectionViaResourcesInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); 
			}
		}

		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information to prefetch the 'TaskCollectionViaResourcesInTasks' relation for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathTaskCollectionViaResourcesInTasks
		{
			get
			{
				IEntityRelation intermediateRelation = Relations.ResourcesInTasksEntityUsingResourceId;
				// The link table is aliased "ResourcesInTasks_", the same as in
				// GetRelationsForField("TaskCollectionViaResourcesInTasks"), so the hops line up.
				intermediateRelation.SetAliases(string.Empty, "ResourcesInTasks_");
				return new PrefetchPathElement((IEntityCollection) new TaskCollection(), intermediateRelation,(int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TaskEntity, 0, null, null, GetRelationsForField("TaskCollectionViaResourcesInTasks"), "TaskCollectionViaResourcesInTasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany); 
			}
		}
		
		/// <summary> The LLBLGenProEntityName property of the Entity Resource<br/><br/></summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "ResourceEntity";	}
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <remarks>Used by DataBinding sub-system</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties for the passed fieldname. Container for all FieldsCustomProperties for all fields</summary>
		/// <remarks>Used by DataBinding sub-system</remarks>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}
		
		/// <summary> The Id property of the Entity Resource<br/><br/></summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)ResourceFieldIndex.Id, true); }
			set	{ SetValue((int)ResourceFieldIndex.Id, value, true); }
		}

		/// <summary> The Type property of the Entity Resource<br/><br/></summary>
		public virtual System.String Type
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.Type, true); }
			set	{ SetValue((int)ResourceFieldIndex.Type, value, true); }
		}

		/// <summary> The PrimaryId property of the Entity Resource<br/><br/></summary>
		public virtual Nullable<System.Guid> PrimaryId
		{
			// PrimaryId is nullable, so a database NULL comes back as null.
			get { return (Nullable<System.Guid>)GetValue((int)ResourceFieldIndex.PrimaryId, false); }
			set	{ SetValue((int)ResourceFieldIndex.PrimaryId, value, true); }
		}

		/// <summary> The SecondaryId property of the Entity Resource<br/><br/></summary>
		public virtual System.String SecondaryId
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.SecondaryId, true); }
			set	{ SetValue((int)ResourceFieldIndex.SecondaryId, value, true); }
		}

		/// <summary> The TertiaryId property of the Entity Resource<br/><br/></summary>
		public virtual System.String TertiaryId
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.TertiaryId, true); }
			set	{ SetValue((int)ResourceFieldIndex.TertiaryId, value, true); }
		}

		/// <summary> The State property of the Entity Resource<br/><br/></summary>
		public virtual Nullable<System.Int32> State
		{
			// State is nullable, so a database NULL comes back as null.
			get { return (Nullable<System.Int32>)GetValue((int)ResourceFieldIndex.State, false); }
			set	{ SetValue((int)ResourceFieldIndex.State, value, true); }
		}

		/// <summary> The Description property of the Entity Resource<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.Description, true); }
			set	{ SetValue((int)ResourceFieldIndex.Description, value, true); }
		}

		/// <summary> Gets the ResourcesInRoles collection</summary>
		/// <remarks>One to many relation with the related entity: ResourcesInRolesEntity</remarks>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInRolesCollection ResourcesInRoles
		{
			// Reading this property can hit the database the first time, or every time when
			// AlwaysFetchResourcesInRoles is set.
			get	{ return GetMultiResourcesInRoles(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for ResourcesInRoles. True if eager fetching is enabled, false otherwise.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResourcesInRoles
		{
			get	{ return _alwaysFetchResourcesInRoles; }
			set	{ _alwaysFetchResourcesInRoles = value; }
		}

		/// <summary> Gets / sets the lazy loading flag for ResourcesInRoles already fetched. Setting it to false, will clear the related collection ResourcesInRoles.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResourcesInRoles
		{
			get { return _alreadyFetchedResourcesInRoles;}
			set 
			{
				// The collection is cleared only on a change from true to false, so the next
				// access reloads it. Setting the flag to true, or to false while it is already
				// false, leaves the contents alone.
				if(_alreadyFetchedResourcesInRoles && !value && (_resourcesInRoles != null))
				{
					_resourcesInRoles.Clear();
				}
				_alreadyFetchedResourcesInRoles = value;
			}
		}

		/// <summary> Gets the ResourcesInTasks collection</summary>
		/// <remarks>One to many relation with the related entity: ResourcesInTasksEntity</remarks>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.ResourcesInTasksCollection ResourcesInTasks
		{
			get	{ return GetMultiResourcesInTasks(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for ResourcesInTasks. True if eager fetching is enabled, false otherwise.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResourcesInTasks
		{
			get	{ return _alwaysFetchResourcesInTasks; }
			set	{ _alwaysFetchResourcesInTasks = value; }
		}

		/// <summary> Gets / sets the lazy loading flag for ResourcesInTasks already fetched. Setting it to false, will clear the related collection ResourcesInTasks.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResourcesInTasks
		{
			get { return _alreadyFetchedResourcesInTasks;}
			set 
			{
				// The collection is cleared only when the flag goes from true to false. Any other
				// assignment changes just the flag.
				if(_alreadyFetchedResourcesInTasks && !value && (_resourcesInTasks != null))
				{
					_resourcesInTasks.Clear();
				}
				_alreadyFetchedResourcesInTasks = value;
			}
		}

		/// <summary> Gets the RoleCollectionViaResourcesInRoles collection. Will perform a fetch if required. Use this property to access the collection, instead of accessing a private field for this purpose.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection RoleCollectionViaResourcesInRoles
		{
			// Reading this property can run the m:n query. Sorting and row limits come from
			// SetCollectionParametersRoleCollectionViaResourcesInRoles.
			get { return GetMultiRoleCollectionViaResourcesInRoles(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for RoleCollectionViaResourcesInRoles. True if eager fetching is enabled, false otherwise.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRoleCollectionViaResourcesInRoles
		{
			get { return _alwaysFetchRoleCollectionViaResourcesInRoles; }
			set	{ _alwaysFetchRoleCollectionViaResourcesInRoles = value; }
		}

		/// <summary> Gets / sets the lazy loading flag for RoleCollectionViaResourcesInRoles already fetched. Setting it to false, will clear the related collection RoleCollectionViaResourcesInRoles.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRoleCollectionViaResourcesInRoles
		{
			get { return _alreadyFetchedRoleCollectionViaResourcesInRoles;}
			set 
			{
				// The collection is cleared only on a change from true to false, so the next
				// property access runs the m:n join again.
				if(_alreadyFetchedRoleCollectionViaResourcesInRoles && !value && (_roleCollectionViaResourcesInRoles != null))
				{
					_roleCollectionViaResourcesInRoles.Clear();
				}
				_alreadyFetchedRoleCollectionViaResourcesInRoles = value;
			}
		}

		/// <summary> Gets the TaskCollectionViaResourcesInTasks collection. Will perform a fetch if required. Use this property to access the collection, instead of accessing a private field for this purpose.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TaskCollection TaskCollectionViaResourcesInTasks
		{
			get { return GetMultiTaskCollectionViaResourcesInTasks(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for TaskCollectionViaResourcesInTasks. True if eager fetching is enabled, false otherwise.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTaskCollectionViaResourcesInTasks
		{
			get { return _alwaysFetchTaskCollectionViaResourcesInTasks; }
			set	{ _alwaysFetchTaskCollectionViaResourcesInTasks = value; }
		}

		/// <summary> Gets / sets the lazy loading flag for TaskCollectionViaResourcesInTasks already fetched. Setting it to false, will clear the related collection TaskCollectionViaResourcesInTasks.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedTaskCollectionViaResourcesInTasks
		{
			get { return _alreadyFetchedTaskCollectionViaResourcesInTasks;}
			set 
			{
				// The collection is cleared only on a change from true to false, so the next
				// property access runs the m:n join again.
				if(_alreadyFetchedTaskCollectionViaResourcesInTasks && !value && (_taskCollectionViaResourcesInTasks != null))
				{
					_taskCollectionViaResourcesInTasks.Clear();
				}
				_alreadyFetchedTaskCollectionViaResourcesInTasks = value;
			}
		}
		

		/// <summary> Returns true if the sub-type of this entity belongs to the type hierarchy this type indicated, otherwise false.</summary>
		protected override bool LLBLGenProIsSubType
		{
			// The entity is not in any inheritance hierarchy, so it is never treated as a subtype.
			get { return false; }
		}

		/// <summary> Returns the TypeHierarchyType this Entity is a part of, None if it isn't a part of any hierarchies.</summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> Returns the type of the entity of this object instance, congruent with a value in the ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType enum.</summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourceEntity; }
		}

		#endregion

		#region MemberNames
		/// <summary>Statically held names of the related members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ResourcesInRoles</summary>
			public static readonly string ResourcesInRoles = "ResourcesInRoles";
			/// <summary>Member name ResourcesInTasks</summary>
			public static readonly string ResourcesInTasks = "ResourcesInTasks";
			/// <summary>Member name RoleCollectionViaResourcesInRoles</summary>
			public static readonly string RoleCollectionViaResourcesInRoles = "RoleCollectionViaResourcesInRoles";
			/// <summary>Member name TaskCollectionViaResourcesInTasks</summary>
			public static readonly string TaskCollectionViaResourcesInTasks = "TaskCollectionViaResourcesInTasks";
		}
		#endregion
	}
}
