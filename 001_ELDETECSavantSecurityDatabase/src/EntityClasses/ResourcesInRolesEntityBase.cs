using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'ResourcesInRoles'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class ResourcesInRolesEntityBase : CommonEntityBase
				, ISerializable
	{
		#region Class Member Declarations
		private ResourceEntity _resource;
		private bool	_alwaysFetchResource, _alreadyFetchedResource, _resourceReturnsNewIfNotFound;
		private RoleEntity _role;
		private bool	_alwaysFetchRole, _alreadyFetchedRole, _roleReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#endregion

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the custom property hashtables for the typed view and typed entity s which are available in this assembly.</summary>
		static ResourcesInRolesEntityBase()
		{
			// Runs once per AppDomain before first use, so the static dictionaries are never null
			// when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary> Initializes the custom property hashtables for the typed view and typed entity s which are available in this assembly.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets an empty per-field dictionary. Key names must match the entity's
			// field names for lookups through FieldsCustomProperties.
			_fieldsCustomProperties.Add("RoleID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ResourceID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
		}
		#endregion


		#region Constructors

		/// <summary>
		/// CTor
		/// </summary>
		public ResourcesInRolesEntityBase()
		{
			InitClassEmpty(null);
		}

				
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		public ResourcesInRolesEntityBase(System.Guid roleID, System.Guid resourceID)
		{
			InitClassFetch(roleID, resourceID, null, null);
		}

				
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		public ResourcesInRolesEntityBase(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(roleID, resourceID, null, prefetchPathToUse);
		}

				
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="validator">The custom validator object for this ResourcesInRolesEntity</param>
		public ResourcesInRolesEntityBase(System.Guid roleID, System.Guid resourceID, IValidator validator)
		{
			InitClassFetch(roleID, resourceID, validator, null);
		}
		
		/// <summary> Protected constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ResourcesInRolesEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The value read here must match the key names written in GetObjectData. A renamed key
			// on either side breaks deserialization of existing data.
			_resource = (ResourceEntity)info.GetValue("_resource", typeof(ResourceEntity));
			if(_resource!=null)
			{
				// The AfterSave handler is re-attached because event subscriptions are not part of
				// the restored state. A deserialized Resource would otherwise not notify this
				// entity after it is saved.
				_resource.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_resourceReturnsNewIfNotFound = info.GetBoolean("_resourceReturnsNewIfNotFound");
			_alwaysFetchResource = info.GetBoolean("_alwaysFetchResource");
			_alreadyFetchedResource = info.GetBoolean("_alreadyFetchedResource");

			_role = (RoleEntity)info.GetValue("_role", typeof(RoleEntity));
			if(_role!=null)
			{
				_role.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_roleReturnsNewIfNotFound = info.GetBoolean("_roleReturnsNewIfNotFound");
			_alwaysFetchRole = info.GetBoolean("_alwaysFetchRole");
			_alreadyFetchedRole = info.GetBoolean("_alreadyFetchedRole");

			// Fix-up runs last, once all related members are restored, so the base class sees the
			// complete state.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion


		/// <summary>Performs the desync setup when a FK field is changed via a public property, which uses a field index.</summary>
		/// <param name="fieldIndex">The field index.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Changing a key column through its property detaches the matching related entity and
			// clears its fetched flag. The next access then lazy-loads the entity for the new key
			// instead of returning the stale one.
			switch((ResourcesInRolesFieldIndex)fieldIndex)
			{
				case ResourcesInRolesFieldIndex.RoleID:
					// signalRelatedEntity is true so the old Role is told about the detach.
					// resetFKFields is false because the FK field itself is the value just being
					// set.
					DesetupSyncRole(true, false);
					_alreadyFetchedRole = false;
					break;
				case ResourcesInRolesFieldIndex.ResourceID:
					DesetupSyncResource(true, false);
					_alreadyFetchedResource = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Returns the IInheritanceInfoProvider instance for this entity which represents the entity inheritance tree this entity is in.</summary>
		/// <returns>IInheritanceInfoProvider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Applies any post-XmlDeserialization fixes, if necessary.</summary>
		protected override void PostReadXmlFixups()
		{
			// XML deserialization restores the related members but not the fetched flags. A
			// present entity is treated as already fetched so the first access does not overwrite
			// it with a database fetch.
			_alreadyFetchedResource = (_resource != null);
			_alreadyFetchedRole = (_role != null);
		}

		/// <summary>Returns the RelationCollection with the relations the entity of type field fieldName has.</summary>
		/// <param name="fieldName">Name of the field of which to get the active relations of, which polymorphically also have the related entity set for field fieldName</param>
		/// <returns>Empty RelationCollection if the field isn't a field which represents a related entity into an N:1 relation, or the related entity is not set. Otherwise it returns the set of relations which make up the relationset in which the field is declared together with all child relationsets of this set</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Returns the RelationCollection with the relations the entity of this type has with field FieldName</summary>
		/// <param name="fieldName">Name of the field of which to get the active relations of, which don't polymorphically also have the related entity set for field fieldName</param>
		/// <returns>Empty RelationCollection if the field isn't a field which represents a related entity into an N:1 relation, or the related entity is not set. Otherwise it returns the set of relations which make up the relationset in which the field is declared</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// Unknown field names yield an empty collection rather than an error.
			switch(fieldName)
			{
				case "Resource":
					toReturn.Add(Relations.ResourceEntityUsingResourceID);
					break;
				case "Role":
					toReturn.Add(Relations.RoleEntityUsingRoleID);
					break;
			}
			return toReturn;
		}
		/// <summary> Gets the serialization data and adds it to the info parameter.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Related entities are omitted when this entity is marked for deletion, so a deleted
			// link does not carry its Resource and Role graph into the serialized data. The
			// deserializing constructor accepts the resulting null.
			info.AddValue("_resource", (!this.MarkedForDeletion?_resource:null));
			info.AddValue("_resourceReturnsNewIfNotFound", _resourceReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchResource", _alwaysFetchResource);
			info.AddValue("_alreadyFetchedResource", _alreadyFetchedResource);
			info.AddValue("_role", (!this.MarkedForDeletion?_role:null));
			info.AddValue("_roleReturnsNewIfNotFound", _roleReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRole", _alwaysFetchRole);
			info.AddValue("_alreadyFetchedRole", _alreadyFetchedRole);

			base.GetObjectData(info, context);
		}


		/// <summary> Sets the related entity property to the entity specified. If the property is not found, false is returned</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>For Remoting purposes it can be handy to just set one entity that is related to this entity, without actually setting
		/// the related entity's property to this entity. In that case, this method can be used.</remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Resource":
					// The flag is set before assigning so the Resource getter, if reached during
					// the assignment chain, does not lazy-load and replace the entity being set.
					_alreadyFetchedResource = true;
					this.Resource = (ResourceEntity)entity;
					break;
				case "Role":
					_alreadyFetchedRole = true;
					this.Role = (RoleEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance passed. Used by prefetch path logic.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of the field the instance should be set to.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Resource":
					SetupSyncResource(relatedEntity);
					break;
				case "Role":
					SetupSyncRole(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal variable pointing to the instance passed, and the foreign key, if present</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of the field of which the instance should be unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Resource":
					DesetupSyncResource(false, true);
					break;
				case "Role":
					DesetupSyncRole(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referenced by this entity in their properties marked with the attribute SD.LLBLGen.Pro.ORMSupportClasses.DependsOnAttribute. This meant to be used for dependency resolution when persisting a graph.</summary>
		/// <returns></returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Always empty: this entity declares no related entities that must be saved after it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities referenced by this entity in any of their properties. This is meant to be used for dependency resolution when persisting a graph. Only entities which are currently fetched are taken into account, no additional queries are executed.</summary>
		/// <returns></returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// Resource and Role are returned when loaded, as entities this row depends on and that
			// must be persisted before it. Unloaded ones are not fetched here.
			List<IEntity> toReturn = new List<IEntity>();
			if(_resource!=null)
			{
				toReturn.Add(_resource);
			}
			if(_role!=null)
			{
				toReturn.Add(_role);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all IEntityCollections referenced by this entity in their properties marked with the attribute SD.LLBLGen.Pro.ORMSupportClasses.AssociatedEntityCollectionAttribute. This meant to be used for dependency management only.</summary>
		/// <returns></returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		
		/// <summary>Retrieves the data for the entity using a pk value. If prefetchPathToUse is not null, then the prefetch path will be applied. If contextToUse is null, the LLBLGenProDataContext assigned to this entity will be used to dynamically create the DataContext to use for the fetch (recommended!). Will fetch all fields.</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid roleID, System.Guid resourceID)
		{
			return FetchUsingPK(roleID, resourceID, null, null, null);
		}

		/// <summary>Retrieves the data for the entity using a pk value. If prefetchPathToUse is not null, then the prefetch path will be applied. If contextToUse is null, the LLBLGenProDataContext assigned to this entity will be used to dynamically create the DataContext to use for the fetch (recommended!). Will fetch all fields.</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(roleID, resourceID, prefetchPathToUse, null, null);
		}

		/// <summary>Retrieves the data for the entity using a pk value. If prefetchPathToUse is not null, then the prefetch path will be applied. If contextToUse is null, the LLBLGenProDataContext assigned to this entity will be used to dynamically create the DataContext to use for the fetch (recommended!). Will fetch all fields.</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as the context to fetch any of the related entities in the prefetch path.</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(roleID, resourceID, prefetchPathToUse, contextToUse,  null);
		}

		/// <summary>Retrieves the data for the entity using a pk value. If prefetchPathToUse is not null, then the prefetch path will be applied. If contextToUse is null, the LLBLGenProDataContext assigned to this entity will be used to dynamically create the DataContext to use for the fetch (recommended!). Will fetch the fields passed in.</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as the context to fetch any of the related entities in the prefetch path.</param>
		/// <param name="excludedIncludedFields">The list of field to exclude or include during fetch, which hasn't got the pk fields in it. Can be left empty to fetch all fields but the queried PK fields/FK fields</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(roleID, resourceID, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary>ReFetches the entity and any updates to the entity made in other instances. The current is replaced by whats in the db. If the entity isn't found in persistent storage,
		/// the method throws an ORMEntityNotFoundException. Any in-memory changes made to the current entity are erased, together with the new related entities which are attached to the current entity. In-memory NEW related entities which aren't saved in the db in separate instances are NOT removed from the current entity's state.</summary>
		/// <returns>true if Refetch succeeded, otherwise false.</returns>
		/// <remarks>If the entity doesn't exist in the persistent storage, a PersistenceSpecificOperationException is thrown, which wraps the original exception coming from the persistence layer.</remarks>
		public override bool Refetch()
		{
			// Refetch reuses the current key values. If either key was changed in memory, the row
			// for the new keys is loaded.
			return Fetch(this.RoleID, this.ResourceID, null, null, null);
		}
		
		/// <summary>Checks if the current value of the field of the field index passed in, represents null (not set).</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the value of the field with field index is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ResourcesInRolesFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
				
		/// <summary>Checks if the current value of the field of the field index passed in, represents null (not set).</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if the value of the field with field index is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ResourcesInRolesFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		
		/// <summary> Returns all definitions of the relations this entity has. (to other entities)</summary>
		/// <returns>
		/// List of IEntityRelation objects.
		/// </returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ResourcesInRolesRelations().GetAllRelations();
		}
		/// <summary>Retrieves the related entity of type 'ResourceEntity', using a relation of type 'n:1'. This method is equal to the public property lazy load. If not already set, the entity is fetched when accessed by the public property Resource.<br/><br/></summary>
		/// <returns>ResourceEntity</returns>
		public ResourceEntity GetSingleResource()
		{
			return GetSingleResource(false);
		}
		
		/// <summary>Retrieves the related entity of type 'ResourceEntity', using a relation of type 'n:1'. If forceFetch is true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage. Multiple calls to this property will return the same instance, namely the instance as it was retrieved first with the fetch.<br/><br/></summary>
		/// <returns>ResourceEntity</returns>
		public virtual ResourceEntity GetSingleResource(bool forceFetch) 
		{
			// Lazy load runs when the related entity was never fetched, when forceFetch is true,
			// or when AlwaysFetchResource is set. It is skipped while serializing, deserializing
			// or in design mode, so those phases never issue a query and simply return the current
			// _resource.
			if( ( !_alreadyFetchedResource || forceFetch || _alwaysFetchResource) && !IsSerializing && !IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.ResourceEntityUsingResourceID);
				ResourceEntity newEntity = new ResourceEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.ResourceID);
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						// When a context is active, the context's existing instance for the same
						// key replaces the freshly fetched one. Repeated lazy loads in one context
						// then share a single object.
						newEntity = (ResourceEntity)this.ActiveContext.Get(newEntity);
					}
					this.Resource = newEntity;
				}
				else
				{
					if(_resourceReturnsNewIfNotFound)
					{
						// On a failed fetch with ReturnsNewIfNotFound, an existing in-memory
						// Resource is replaced only when lazy loading actually ran. When lazy
						// loading was suppressed, a new empty instance is assigned only if nothing
						// is set yet, so a Resource attached in memory is not discarded.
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
				// _alreadyFetchedResource tracks only fetch success. After a miss the next access
				// tries the database again, even if a new empty instance was assigned above.
				_alreadyFetchedResource = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// The placeholder added to the transaction before the fetch is taken out again
					// when nothing was loaded, so the transaction does not keep an entity that was
					// never read.
					this.Transaction.Remove(newEntity);
				}
			}
			return _resource;
		}
		
		/// <summary>Retrieves the related entity of type 'RoleEntity', using a relation of type 'n:1'. This method is equal to the public property lazy load. If not already set, the entity is fetched when accessed by the public property Role.<br/><br/></summary>
		/// <returns>RoleEntity</returns>
		public RoleEntity GetSingleRole()
		{
			return GetSingleRole(false);
		}
		
		/// <summary>Retrieves the related entity of type 'RoleEntity', using a relation of type 'n:1'. If forceFetch is true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage. Multiple calls to this property will return the same instance, namely the instance as it was retrieved first with the fetch.<br/><br/></summary>
		/// <returns>RoleEntity</returns>
		public virtual RoleEntity GetSingleRole(bool forceFetch) 
		{
			// Same gating as GetSingleResource: never fetched, forced, or always-fetch. It is
			// suppressed during serialization, deserialization and design mode.
			if( ( !_alreadyFetchedRole || forceFetch || _alwaysFetchRole) && !IsSerializing && !IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.RoleEntityUsingRoleID);
				RoleEntity newEntity = new RoleEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.RoleID);
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						// Swap in the context's existing instance so one context holds a single
						// RoleEntity per key.
						newEntity = (RoleEntity)this.ActiveContext.Get(newEntity);
					}
					this.Role = newEntity;
				}
				else
				{
					if(_roleReturnsNewIfNotFound)
					{
						// Same rule as for Resource: a missed fetch replaces an existing Role only
						// when lazy loading ran. Otherwise a new instance is assigned only if no
						// Role is set.
						if(performLazyLoading || (!performLazyLoading && (_role==null)))
						{
							this.Role = newEntity;
						}
					}
					else
					{
						this.Role = null;
					}
				}
				// Only a successful fetch marks Role as loaded; a miss leaves it retriable on the
				// next access.
				_alreadyFetchedRole = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// The unused placeholder is removed from the transaction when the fetch found
					// nothing.
					this.Transaction.Remove(newEntity);
				}
			}
			return _role;
		}
		
		/// <summary>Saves the entity.</summary>
		/// <returns>true if save succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			// Insert and the updates below use this entity's transaction, which may be null when
			// it does not participate in one.
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>
		/// Pushes this entity's active context onto loaded related entities so they are tracked by
		/// the same context.
		/// </summary>
		protected override void AddInternalsToContext()
		{
			if(_resource != null)
			{
				_resource.ActiveContext = this.ActiveContext;
			}
			if(_role != null)
			{
				_role.ActiveContext = this.ActiveContext;
			}

		}
		
		/// <summary>Updates this entity's changes to the persistent storage.</summary>
		/// <returns>true if update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity to persistent storage with an optional transaction.</summary>
		/// <param name="updateRestriction">The additional update restriction, which equals to the filter part for action queries.</param>
		/// <returns>true if update succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Fields are created before IsNew is set, because IsNew is applied to the fields
			// object.
			this.Fields = CreateFields();
			this.IsNew = true;
			
			this.Validator = validatorToUse;
			InitClassMembers();
			
			OnInitialized();
		}

		/// <summary>Creates and initializes the FieldInfoObject collection object for this entity.</summary>
		/// <returns></returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity);
		}

		/// <summary>Creates a new Transaction object </summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>ready to use Transaction object</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates and initializes the ITypeDefaultValue object.</summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary> Returns all actual first level fetched relations (if applicable) which were used to construct the related entities collections</summary>
		/// <returns>A dictionary with relations as the key and the actual facet instances used to fetch the related entity or entity collection</returns>
		/// <remarks>Internal use by the designer.</remarks>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Resource", _resource);
			toReturn.Add("Role", _role);
			return toReturn;
		}


		
		/// <summary> Initializes the class with the passed in values as the new values.</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="validator">The Validator object for this ResourcesInRolesEntity</param>
		protected virtual void InitClassFetch(System.Guid roleID, System.Guid resourceID, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Unlike InitClassEmpty, members are reset before the fields are created, because
			// Fetch below needs Fields and the related-entity flags in their default state.
			InitClassMembers();
			this.Fields = CreateFields();
			// IsNew is the inverse of fetch success. A key with no row leaves an entity that a
			// later save will insert, with the two key fields already set to the requested values.
			bool wasSuccesful = Fetch(roleID, resourceID, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;
			
			OnInitialized();
		}

		/// <summary>Initializes the members, after a clone or fetch.</summary>
		private void InitClassMembers()
		{
			_resource = null;
			// Both ReturnsNewIfNotFound flags default to true. A lazy load that misses then yields
			// an empty new entity rather than null.
			_resourceReturnsNewIfNotFound = true;
			_alwaysFetchResource = false;
			_alreadyFetchedResource = false;
			_role = null;
			_roleReturnsNewIfNotFound = true;
			_alwaysFetchRole = false;
			_alreadyFetchedRole = false;
		

			// Dependency injection runs after the members are reset so injected values are not
			// overwritten.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}


		
		
		#region Entity Framework Code
		private void DesetupSyncResource(bool signalRelatedEntity, bool resetFKFields)
		{
			PerformDesetupSyncRelatedEntity(_resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", Relations.ResourceEntityUsingResourceID, true, signalRelatedEntity, "ResourcesInRoles", resetFKFields, new int[] { (int)ResourcesInRolesFieldIndex.ResourceID } );		
			// The member is cleared only after the base detach has used it to unhook the handler
			// and reset the ResourceID field.
			_resource = null;
		}
		
		/// <summary>setups the sync logic for member _resource</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncResource(IEntity relatedEntity)
		{
			// Reassigning the same instance is a no-op. Otherwise the old entity is fully
			// detached, including FK reset and its notification, before the new one is wired in.
			if(_resource!=relatedEntity)
			{		
				DesetupSyncResource(true, true);
				_resource = (ResourceEntity)relatedEntity;
				// An empty field-name list means no fields of Resource are copied into this
				// entity's FK fields by the property-changed sync. The handler below also acts on
				// no property.
				PerformSetupSyncRelatedEntity( _resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", Relations.ResourceEntityUsingResourceID, true, ref _alreadyFetchedResource, new string[] {  } );
			}
		}
		
		/// <summary>Event handler which is raised when a property of the referenced entity Resource changes. It will indicate to the entity that the value of a field holding a key value to that entity has changed, so the foreign key field can be updated.</summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
		private void OnResourcePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
				break;
			}
		}
		
		private void DesetupSyncRole(bool signalRelatedEntity, bool resetFKFields)
		{
			PerformDesetupSyncRelatedEntity(_role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", Relations.RoleEntityUsingRoleID, true, signalRelatedEntity, "ResourcesInRoles", resetFKFields, new int[] { (int)ResourcesInRolesFieldIndex.RoleID } );		
			_role = null;
		}
		
		/// <summary>setups the sync logic for member _role</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRole(IEntity relatedEntity)
		{
			if(_role!=relatedEntity)
			{		
				DesetupSyncRole(true, true);
				_role = (RoleEntity)relatedEntity;
				PerformSetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", Relations.RoleEntityUsingRoleID, true, ref _alreadyFetchedRole, new string[] {  } );
			}
		}
		
		/// <summary>Event handler which is raised when a property of the referenced entity Role changes. It will indicate to the entity that the value of a field holding a key value to that entity has changed, so the foreign key field can be updated.</summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
		private void OnRolePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
				break;
			}
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the pk value passed along</summary>
		/// <param name="roleID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="resourceID">PK value for ResourcesInRoles which data should be fetched into this ResourcesInRoles object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which will be used as the context to fetch any of the related entities in the prefetch path.</param>
		/// <param name="excludedIncludedFields">The list of field to exclude or include during fetch, which hasn't got the pk fields in it.</param>
		/// <returns>True if the fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid roleID, System.Guid resourceID, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();

				// The key values are written with ForcedCurrentValueWrite before FetchExisting,
				// because the DAO reads the key to fetch from these fields. This bypasses the
				// normal setter, so no FK desync logic runs for these writes.
				this.Fields[(int)ResourcesInRolesFieldIndex.RoleID].ForcedCurrentValueWrite(roleID);
				this.Fields[(int)ResourcesInRolesFieldIndex.ResourceID].ForcedCurrentValueWrite(resourceID);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state afterwards, not by the DAO call. A key with
				// no matching row therefore yields false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs in finally, so it is paired with OnFetch even when the DAO
				// throws. The exception still propagates.
				OnFetchComplete();
			}
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Data Access Object</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateResourcesInRolesDAO();
		}
		
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		/// <returns>Factory object to create entities of the type of this class.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ResourcesInRolesEntityFactory();
		}
		#endregion
		

		#region Property Declarations


		/// <summary> Gets the Relations object holding all relations of this entity with other entity classes.</summary>
		public static ResourcesInRolesRelations Relations
		{
			// A new relations object is built on every access; callers should not rely on
			// reference equality between results.
			get	{ return new ResourcesInRolesRelations(); }
		}


		/// <summary>Returns the custom properties hashtable for this Entity-type. This hashtable represents the TableInfo custom properties for this Entity type</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}



		/// <summary>Gets a IPrefetchPathElement object which represents an element in the IPrefetchPath tree used for the PrefetchPath feature. Use this element if you want the Resource object to be eagerly fetched. Inside the filter and sort objects supplied, only the fields of the related entity can be referenced.</summary>
		public static IPrefetchPathElement PrefetchPathResource
		{
			// GetRelationsForField("Resource") always holds exactly one relation, so index 0 is
			// valid. Renaming the field case in GetRelationsForField would make this throw.
			get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.ResourceCollection(),(IEntityRelation)GetRelationsForField("Resource")[0], (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, 0, null, null, null, "Resource", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Gets a IPrefetchPathElement object which represents an element in the IPrefetchPath tree used for the PrefetchPath feature. Use this element if you want the Role object to be eagerly fetched. Inside the filter and sort objects supplied, only the fields of the related entity can be referenced.</summary>
		public static IPrefetchPathElement PrefetchPathRole
		{
			// Relies on GetRelationsForField("Role") returning its single relation at index 0.
			get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(),(IEntityRelation)GetRelationsForField("Role")[0], (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, 0, null, null, null, "Role", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		
		/// <summary> Determines whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{ 
			get {return false;}
		}
		
		/// <summary> The LLBLGen Pro type of this instance </summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> The name of the actual generated entity. Usually LLBLGenProEntityName + "Entity", however for self-servicing this is not correct as TypedView are 'abused' as Entity, which results in type 'TypedViewEntity'. This routine is to return the correct name.</summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "ResourcesInRolesEntity";}
		}
		

		/// <summary>Returns the custom properties hashtable for this Entity-type. This hashtable represents the TableInfo custom properties for this Entity type</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return ResourcesInRolesEntity.CustomProperties;}
		}
		
		/// <summary> Returns the custom properties for the fields of this entity type. The returned collection contains per fieldname (key) a collection of key-value pairs which represent the custom properties for that particular field. These custom properties are XML mapping related data.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns the custom properties for the fields of this entity type. The returned collection contains per fieldname (key) a collection of key-value pairs which represent the custom properties for that particular field. These custom properties are XML mapping related data.</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return ResourcesInRolesEntity.FieldsCustomProperties;}
		}






		/// <summary> Gets / sets the value of the RoleID field.<br/><br/>
		/// Mapped on physical table: ResourcesInRoles, column name: RoleID<br/>
		/// Mapped on view field: ResourcesInRoles.RoleID<br/>
		/// Table field characteristics (type, precision, scale, length): Type: Guid, Precision: 0, Scale: 0, Length: 16, HasDefault: False, IsNullable: False, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsComputed: False<br/>
		/// Default value: <noDefaultValue><br/>
		/// Collation: <br/>Description: </summary>
		public virtual System.Guid RoleID
		{
			// The key getters pass true where AllowType and DenyType pass false.
			get { return (System.Guid)GetValue((int)ResourcesInRolesFieldIndex.RoleID, true); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.RoleID, value, true); }		
		}

		/// <summary> Gets / sets the value of the ResourceID field.<br/><br/>
		/// Mapped on physical table: ResourcesInRoles, column name: ResourceID<br/>
		/// Mapped on view field: ResourcesInRoles.ResourceID<br/>
		/// Table field characteristics (type, precision, scale, length): Type: Guid, Precision: 0, Scale: 0, Length: 16, HasDefault: False, IsNullable: False, IsPrimaryKey: True, IsForeignKey: True, IsIdentity: False, IsComputed: False<br/>
		/// Default value: <noDefaultValue><br/>
		/// Collation: <br/>Description: </summary>
		public virtual System.Guid ResourceID
		{
			get { return (System.Guid)GetValue((int)ResourcesInRolesFieldIndex.ResourceID, true); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.ResourceID, value, true); }		
		}

		/// <summary> Gets / sets the value of the AllowType field.<br/><br/>
		/// Mapped on physical table: ResourcesInRoles, column name: AllowType<br/>
		/// Mapped on view field: ResourcesInRoles.AllowType<br/>
		/// Table field characteristics (type, precision, scale, length): Type: Integer, Precision: 10, Scale: 0, Length: 4, HasDefault: True, IsNullable: True, IsPrimaryKey: False, IsForeignKey: False, IsIdentity: False, IsComputed: False<br/>
		/// Default value: <noDefaultValue><br/>
		/// Collation: <br/>Description: Flags that specify the kinds of accesses allowed to the resource by the member of the associated role<br/> Permission Bits table: 1 - Read, 2 - Write, 4 - Add, 8 - Remove, 16 - Delete, 32 - Use , 64 - Create, 1073741824 - Execute<br/></summary>
		public virtual Nullable<System.Int32> AllowType
		{
			// AllowType is a nullable flag set. Per the column description, for example, 3 means
			// Read and Write (1 + 2). Null means the column holds no value.
			get { return (Nullable<System.Int32>)GetValue((int)ResourcesInRolesFieldIndex.AllowType, false); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.AllowType, value, true); }		
		}

		/// <summary> Gets / sets the value of the DenyType field.<br/><br/>
		/// Mapped on physical table: ResourcesInRoles, column name: DenyType<br/>
		/// Mapped on view field: ResourcesInRoles.DenyType<br/>
		/// Table field characteristics (type, precision, scale, length): Type: Integer, Precision: 10, Scale: 0, Length: 4, HasDefault: True, IsNullable: True, IsPrimaryKey: False, IsForeignKey: False, IsIdentity: False, IsComputed: False<br/>
		/// Default value: <noDefaultValue><br/>
		/// Collation: <br/>Description: Flags that specify the kinds of accesses denied to the resource by the member of the associated role<br/> Permission Bits table: 1 - Read, 2 - Write, 4 - Add, 8 - Remove, 16 - Delete, 32 - Use , 64 - Create , 1073741824 - Execute<br/></summary>
		public virtual Nullable<System.Int32> DenyType
		{
			// DenyType uses the same bit values as AllowType. For example, 16 denies Delete.
			get { return (Nullable<System.Int32>)GetValue((int)ResourcesInRolesFieldIndex.DenyType, false); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.DenyType, value, true); }		
		}


		/// <summary> Gets / sets related entity of type 'ResourceEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual ResourceEntity Resource
		{
			get	{ return GetSingleResource(false); }
			set
			{
				// During deserialization the link is wired directly on this side only. Otherwise
				// the assignment goes through the related entity, which calls back into
				// SetRelatedEntity/UnsetRelatedEntity, so both ends stay consistent.
				if(base.IsDeserializing)
				{
					SetupSyncResource(value);
				}
				else
				{
					// Assigning null when no Resource is held does nothing.
					if(value==null)
					{
						if(_resource != null)
						{
							_resource.UnsetRelatedEntity(this, "ResourcesInRoles");
						}
					}
					else
					{
						// Assigning the current instance again is skipped to avoid a needless
						// detach and re-attach.
						if(_resource!=value)
						{
							value.SetRelatedEntity(this, "ResourcesInRoles");
						}
					}
				}
			}
		}
		
		/// <summary> Gets / sets a value indicating whether the lazy loaded related entity of type 'Resource' should always be fetched when the entity is fetched, ongeacht of it has already been fetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchResource
		{
			get	{ return _alwaysFetchResource; }
			set	{ _alwaysFetchResource = value; }
		}
				
		/// <summary> Gets / sets a value indicating whether the related entity of property 'Resource' was already fetched. Setting it to false, will ensure that the next time the related entity property 'Resource' is accessed, the entity will be refetched from the persistent storage
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedResource
		{
			get	{ return _alreadyFetchedResource; }
				set 
				{
					// Clearing the flag from true to false also drops the held Resource, so the
					// next read refetches rather than returning the old object.
					if(_alreadyFetchedResource && !value)
					{
						this.Resource = null;
					}
					_alreadyFetchedResource = value; 
				}
		}
		
		/// <summary> Gets / sets value indicating whether the Resource property sets the In-Memory related entity to a new instance of the Related entity when the related id is not found in the database. 
		/// When false, the Resource property will set the In-memory related entity to NULL if the related ID is not found in the database. True by default.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool ResourceReturnsNewIfNotFound
		{
			get { return _resourceReturnsNewIfNotFound; }
			set	{ _resourceReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets / sets related entity of type 'RoleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[System.ComponentModel.Browsable(false)]
		public virtual RoleEntity Role
		{
			get	{ return GetSingleRole(false); }
			set
			{
				// During deserialization only this side is wired. Otherwise the assignment is
				// routed through the Role entity so both ends are updated.
				if(base.IsDeserializing)
				{
					SetupSyncRole(value);
				}
				else
				{
					if(value==null)
					{
						if(_role != null)
						{
							_role.UnsetRelatedEntity(this, "ResourcesInRoles");
						}
					}
					else
					{
						if(_role!=value)
						{
							value.SetRelatedEntity(this, "ResourcesInRoles");
						}
					}
				}
			}
		}
		
		/// <summary> Gets / sets a value indicating whether the lazy loaded related entity of type 'Role' should always be fetched when the entity is fetched, ongeacht of it has already been fetched</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchRole
		{
			get	{ return _alwaysFetchRole; }
			set	{ _alwaysFetchRole = value; }
		}
				
		/// <summary> Gets / sets a value indicating whether the related entity of property 'Role' was already fetched. Setting it to false, will ensure that the next time the related entity property 'Role' is accessed, the entity will be refetched from the persistent storage
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedRole
		{
			get	{ return _alreadyFetchedRole; }
				set 
				{
					// Clearing the flag from true to false drops the held Role, forcing a refetch
					// on next access.
					if(_alreadyFetchedRole && !value)
					{
						this.Role = null;
					}
					_alreadyFetchedRole = value; 
				}
		}
		
		/// <summary> Gets / sets value indicating whether the Role property sets the In-Memory related entity to a new instance of the Related entity when the related id is not found in the database. 
		/// When false, the Role property will set the In-memory related entity to NULL if the related ID is not found in the database. True by default.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool RoleReturnsNewIfNotFound
		{
			get { return _roleReturnsNewIfNotFound; }
			set	{ _roleReturnsNewIfNotFound = value; }
		}


		#endregion

		/// <summary>Generic Property to return the LLBLGenProEntityTypeValue enum value for this entity. It's mainly used by the .NET Reflector add-in.</summary>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity; }
		}
		#region Included Code

		#endregion
		
		
		/// <summary> Member names, which can be used with the DataBinding member names</summary>
		public static class MemberNames
		{
			/// <summary> What it says</summary>
			public static readonly string Resource = "Resource";

			/// <summary> What it says</summary>
			public static readonly string Role = "Role";
		}
	}
}
