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
	/// <summary>Entity base class which represents the base class for the entity <b>ResourcesInRoles</b>.<br/><br/></summary>
	[Serializable]
	public abstract class ResourcesInRolesEntityBase : CommonEntityBase, ISerializable
	{
		private ResourceEntity _resource;
		private bool	_alwaysFetchResource, _alreadyFetchedResource, _resourceReturnsNewIfNotFound;
		private RoleEntity _role;
		private bool	_alwaysFetchRole, _alreadyFetchedRole, _roleReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Name of all navigator properties which represent an n:1 navigator</summary>
		public static class MemberNames
		{
			/// <summary>Member name Resource</summary>
			public static readonly string Resource = "Resource";
			/// <summary>Member name Role</summary>
			public static readonly string Role = "Role";
		}


		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static ResourcesInRolesEntityBase()
		{
			// The static constructor runs once per type, before first use. Every field name gets
			// an empty property dictionary even when it has no custom properties.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public ResourcesInRolesEntityBase()
		{
			InitClassEmpty(null);
		}


		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		public ResourcesInRolesEntityBase(System.Guid roleId, System.Guid resourceId)
		{
			InitClassFetch(roleId, resourceId, null, null);
		}

		/// <summary> CTor</summary>
		/// <remarks>For framework usage.</remarks>
		public ResourcesInRolesEntityBase(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(roleId, resourceId, null, prefetchPathToUse);
		}
		/// <summary> CTor</summary>
		public ResourcesInRolesEntityBase(System.Guid roleId, System.Guid resourceId, IValidator validator)
		{
			InitClassFetch(roleId, resourceId, validator, null);
		}
		/// <summary>Protected CTor for deserialization</summary>
		protected ResourcesInRolesEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Related entities are restored from the stream. Event handlers were not serialized,
			// so the AfterSave subscription is re-attached here for each non-null side.
			_resource = (ResourceEntity)info.GetValue("_resource", typeof(ResourceEntity));
			if(_resource!=null)
			{
				_resource.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_resourceReturnsNewIfNotFound = info.GetBoolean("_resourceReturnsNewIfNotFound");
			_alwaysFetchResource = info.GetBoolean("_alwaysFetchResource");
			_alreadyFetchedResource = info.GetBoolean("_alreadyFetchedResource");
			_role = (RoleEntity)info.GetValue("_role", typeof(RoleEntity));
			if(_role!=null)
			{
				_role.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_roleReturnsNewIfNotFound = info.GetBoolean("_roleReturnsNewIfNotFound");
			_alwaysFetchRole = info.GetBoolean("_alwaysFetchRole");
			_alreadyFetchedRole = info.GetBoolean("_alreadyFetchedRole");

			// This must run after the members above are restored, so that the framework fixups see
			// the related entities.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field has been set. </summary>
		/// <param name="fieldIndex">FK field index which was set</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// A changed foreign key value makes the cached related entity stale.
			switch((ResourcesInRolesFieldIndex)fieldIndex)
			{
				case ResourcesInRolesFieldIndex.RoleId:
					// The role is told to drop this entity, but the FK fields are not reset,
					// because they hold the value just set. Clearing the flag makes the next Role
					// access fetch the role for the new RoleId.
					DesetupSyncRole(true, false);
					_alreadyFetchedRole = false;
					break;
				case ResourcesInRolesFieldIndex.ResourceId:
					// Same handling as for RoleId: the resource is unsynced and the flag cleared,
					// so the next access loads the resource matching the new ResourceId.
					DesetupSyncResource(true, false);
					_alreadyFetchedResource = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to serialize the rest.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its related entities. After
			// deserialization both sides then read back as null.
			info.AddValue("_resource", (!this.MarkedForDeletion ? _resource : null));
			info.AddValue("_resourceReturnsNewIfNotFound", _resourceReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchResource", _alwaysFetchResource);
			info.AddValue("_alreadyFetchedResource", _alreadyFetchedResource);
			info.AddValue("_role", (!this.MarkedForDeletion ? _role : null));
			info.AddValue("_roleReturnsNewIfNotFound", _roleReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRole", _alwaysFetchRole);
			info.AddValue("_alreadyFetchedRole", _alreadyFetchedRole);

			// The base class writes the fields and state. The keys written above must match the
			// names read in the deserialization constructor.
			base.GetObjectData(info, context);
		}


		/// <summary>Will be called from within FixupDeserialization after all entities have been deserialized. Will execute operations necessary after deserialization has finished, like restoring event handlers for the framework</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading, a side counts as fetched only if its entity came along in the
			// data. A missing side is then lazily loaded on first access.
			_alreadyFetchedResource = (_resource != null);
			_alreadyFetchedRole = (_role != null);
		}


		/// <summary>Returns a corresponding RelationCollection instance for the fieldname specified which represents a RelationCollection to an related entity. If not found, an empty collection is returned</summary>
		/// <param name="fieldName">Name of the field which represents the name of the RelationCollection to retrieve.</param>
		/// <returns>RelationCollection instance</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations to the related entity mapped by the field name specified.</summary>
		/// <param name="fieldName">Name of the field which represents the relation to retrieve</param>
		/// <returns>RelationCollection instance, empty if the field name isn't known</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Resource":
					toReturn.Add(ResourcesInRolesEntity.Relations.ResourceEntityUsingResourceId);
					break;
				case "Role":
					toReturn.Add(ResourcesInRolesEntity.Relations.RoleEntityUsingRoleId);
					break;
				default:
					break;
			}
			return toReturn;
		}



		/// <summary>Sets the Entity property specified by propertyName to the entity instance specified. The propertyName is checked if it matches a fieldname for a Relation to m:1 or 1:1, if not, nothing happens. </summary>
		/// <param name="propertyName">Name of the navigator property to set, any fieldname can also be specified to improve speed.</param>
		/// <param name="entity">Entity to set as the related entity for this entity instance, mapped by the navigator property specified</param>
		/// <remarks>Can be used to set related entities mapped using a n:1 or 1:1 relation</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Resource":
					// The flag is set before assignment so that the setter's sync path, which
					// passes this flag by ref, sees the entity as already fetched. An unknown
					// propertyName is ignored.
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
		/// <summary>Sets the internal variable which will hold the entity instance for this entity which is related to this entity using the relation indicated by fieldName. It will also set the reverse relation, that is the relation from the entity entity back to this.entity. Used by synchronization logic only.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field of this entity which represents the relation to set the related entity for.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Resource":
					// This is only called back from the related entity's side of the sync, so it
					// wires the reference locally without signalling back.
					SetupSyncResource(relatedEntity);
					break;
				case "Role":
					SetupSyncRole(relatedEntity);
					break;
				default:
					break;
			}
		}
		/// <summary>Unsets the internal variable which holds the entity instance for this entity which is related to this entity using the relation indicated by fieldName. It will also reset the fields on this entity which are mapped by the relation indicated by fieldName. It will also unset the reverse relation, that is the relation from the entity entity back to this.entity. Used by synchronization logic only.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field of this entity which represents the relation to set the related entity for.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone related entity to remove it from its collections</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Resource":
					// The related entity started the unset, so it is not signalled again. The FK
					// fields are reset because the link is gone.
					DesetupSyncResource(false, true);
					break;
				case "Role":
					DesetupSyncRole(false, true);
					break;
				default:
					break;
			}
		}
		/// <summary>Gets a list of all entities this entity references, either directly or indirectly.</summary>
		/// <returns>List of entities this entity references either directly or indirectly</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// This entity has no entities it must wait for, so the list is always empty.
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		/// <summary>Gets a list of all entities referencing this entity, either directly or indirectly.</summary>
		/// <returns>List of entities referencing this entity either directly or indirectly</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// Both n:1 sides are reported when set. Null sides are skipped, so the list holds
			// between zero and two entries.
			if(_resource != null)
			{
				toReturn.Add(_resource);
			}
			if(_role != null)
			{
				toReturn.Add(_role);
			}
			return toReturn;
		}
		/// <summary> Gets a collection with all member EntityCollections of this entity object, which are filled with related entities.</summary>
		/// <returns>Collection with all member EntityCollections of this entity object, which are filled with related entities</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// This entity has no 1:n collections, so the list is always empty.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		/// <summary> Fetches the contents of this ResourcesInRolesEntity using  the entity data already specified in this object.</summary>
		/// <returns>true if Fetch succeeded, false if not.</returns>
		public bool FetchUsingPK(System.Guid roleId, System.Guid resourceId)
		{
			return FetchUsingPK( roleId,  resourceId, null, null, null);
		}

		/// <summary> Fetches the contents of this ResourcesInRolesEntity using  the entity data already specified in this object.</summary>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <returns>true if Fetch succeeded, false if not.</returns>
		public bool FetchUsingPK(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK( roleId,  resourceId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this ResourcesInRolesEntity using  the entity data already specified in this object.</summary>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for retrieval. Ambient context is ignored.</param>
		/// <returns>true if Fetch succeeded, false if not.</returns>
		public bool FetchUsingPK(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK( roleId,  resourceId, prefetchPathToUse, contextToUse, null);
		}
		

		/// <summary> Fetches the contents of this ResourcesInRolesEntity using  the entity data already specified in this object.</summary>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for retrieval. Ambient context is ignored.</param>
		/// <param name="excludedIncludedFields">The optional list of fields to exclude or include from the fetch, can be null. If null, no action is performed.</param>
		/// <returns>true if Fetch succeeded, false if not.</returns>
		public bool FetchUsingPK(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch( roleId,  resourceId, prefetchPathToUse, contextToUse, excludedIncludedFields );
		}

	
		/// <summary> Refetches the contents of the entity. </summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// The current key field values are used. If the row is gone, this returns false.
			return Fetch(this.RoleId, this.ResourceId, null, null, null);
		}

		/// <summary>Tests if the value of the field indicated by the ResourcesInRolesFieldIndex enum value specified is null / not set ('isn't loaded' for Oracle). If the entity isn't fetched from the database
		/// (meaning IsNew is true), the original value of the field is tested for it being set/NULL. If the value is fetched from the db, the current field value is tested for NULL/NOT SET.
		/// This method is to be used when working with the methods to get and set the original value of the field.</summary>
		/// <param name="fieldIndex">Index of field to test if its value is null/not set (Oracle)</param>
		/// <returns>true if field's value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(ResourcesInRolesFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests if the value of the field indicated by the ResourcesInRolesFieldIndex enum value specified is null / not set ('isn't loaded' for Oracle). If the current field value is
		/// NULL / not set, it will test the db-fetched value. If that value is also NULL, it will return true, otherwise it'll return false. This method is to be used when work with the methods
		/// to get and set the current field value.</summary>
		/// <param name="fieldIndex">Index of field to test if its value is null/not set (Oracle)</param>
		/// <returns>true if field's value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(ResourcesInRolesFieldIndex fieldIndex)
		{
			// This method doesn't call the base class implementation as inheriting classes can override this, which otherwise wouldn't be called.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns the relations of this entity (excluding the MemberEntity relations (add and remove methods))</summary>
		/// <returns>A list of all the relations this entity has.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ResourcesInRolesRelations().GetAllRelations();
		}




				/// <summary> Retrieves the related entity of type 'ResourceEntity' using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'ResourceEntity' which is related to this entity.</returns>
		public ResourceEntity GetSingleResource()
		{
			return GetSingleResource(false);
		}

		/// <summary> Retrieves the related entity of type 'ResourceEntity' using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'ResourceEntity' which is related to this entity.</returns>		
		public virtual ResourceEntity GetSingleResource(bool forceFetch)
		{
			// A fetch runs when nothing has been fetched yet, when the caller forces it, or when
			// AlwaysFetchResource is set. It never runs while serializing, deserializing or in
			// design mode, so those paths only see the cached _resource.
			if( ( !_alreadyFetchedResource || forceFetch || _alwaysFetchResource) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// This can veto the database call. The rest of the method still runs, so the flags
				// and the fallback to a new entity are applied even without a fetch.
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(ResourcesInRolesEntity.Relations.ResourceEntityUsingResourceId);

				ResourceEntity newEntity = new ResourceEntity();

				if(this.ParticipatesInTransaction)
				{
					// The empty entity joins the transaction before the fetch so that the fetch
					// runs on the same connection as this entity.
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					// The lookup uses this entity's foreign key field ResourceId, not any key held
					// by the cached _resource.
					fetchResult = newEntity.FetchUsingPK(this.ResourceId);
				}
				if(fetchResult)
				{
					if( this.ActiveContext != null )
					{
						// With an active context, the context's instance for this key replaces the
						// freshly fetched one. This keeps one object per identity inside the
						// context.
						newEntity = (ResourceEntity)this.ActiveContext.Get(newEntity);
					}
					Resource = newEntity;
				}
				else
				{
					if(_resourceReturnsNewIfNotFound)
					{
						// When lazy loading was vetoed, an existing _resource is kept. A new empty
						// entity is only assigned when nothing is cached, so a vetoed call cannot
						// wipe a loaded entity.
						if( shouldProcessFetch || (!shouldProcessFetch && _resource == null ))
						{
							Resource = newEntity;
						}
					}
					else
					{
						// With ReturnsNewIfNotFound off, a failed fetch detaches the related
						// entity, and the getter returns null.
						Resource = null;
					}
				}
				// The flag records only a real fetch. An empty placeholder leaves it false, so the
				// next call tries the database again.
				_alreadyFetchedResource = fetchResult;

				// remove it from the transaction again if it was added and we didn't have an active TOFC, active context but not in a transaction.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// The unfetched placeholder leaves the transaction again, so a later commit
					// does not treat it as part of the unit of work.
					this.Transaction.Remove(newEntity);
				}
			}
			
			return _resource;
		}


		/// <summary> Retrieves the related entity of type 'RoleEntity' using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'RoleEntity' which is related to this entity.</returns>
		public RoleEntity GetSingleRole()
		{
			return GetSingleRole(false);
		}

		/// <summary> Retrieves the related entity of type 'RoleEntity' using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'RoleEntity' which is related to this entity.</returns>		
		public virtual RoleEntity GetSingleRole(bool forceFetch)
		{
			// Same rules as GetSingleResource: a fetch runs if not yet fetched, if forced, or if
			// AlwaysFetchRole is set, and never during (de)serialization or in design mode.
			if( ( !_alreadyFetchedRole || forceFetch || _alwaysFetchRole) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(ResourcesInRolesEntity.Relations.RoleEntityUsingRoleId);

				RoleEntity newEntity = new RoleEntity();

				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					// The lookup uses this entity's RoleId foreign key.
					fetchResult = newEntity.FetchUsingPK(this.RoleId);
				}
				if(fetchResult)
				{
					if( this.ActiveContext != null )
					{
						// The context's instance for this key replaces the fetched one, to keep
						// identity unique within the context.
						newEntity = (RoleEntity)this.ActiveContext.Get(newEntity);
					}
					Role = newEntity;
				}
				else
				{
					if(_roleReturnsNewIfNotFound)
					{
						// A vetoed lazy load keeps an existing _role and only fills in a new empty
						// entity when none is cached.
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
				// Only a successful fetch marks the role as fetched, so an empty placeholder is
				// retried on the next access.
				_alreadyFetchedRole = fetchResult;

				// remove it from the transaction again if it was added and we didn't have an active TOFC, active context but not in a transaction.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// An unfetched placeholder is taken out of the transaction again.
					this.Transaction.Remove(newEntity);
				}
			}
			
			return _role;
		}


		/// <summary>Inserts the entity to the persistent storage</summary>
		/// <returns></returns>
		protected override bool InsertEntity()
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			return dao.AddNew(Fields, this.Transaction);
		}
		/// <summary>Add and/or removes internal entities which aren't needed anymore and/or are required but aren't present. </summary>
		protected override void AddInternalsToContext()
		{
			// The active context is passed on to loaded related entities, so they resolve
			// identities in the same context. Null sides are skipped.
			if(_resource != null)	
			{
				_resource.ActiveContext = ActiveContext;
			}
			if(_role != null)	
			{
				_role.ActiveContext = ActiveContext;
			}
		}

		/// <summary>Updates the entity in the persistent storage</summary>
		/// <returns></returns>
		protected override bool UpdateEntity()
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction);
		}

		/// <summary>Updates the entity in the persistent storage using a predicate</summary>
		/// <param name="updateRestriction">Predicate to use for update</param>
		/// <returns></returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ResourcesInRolesDAO dao = (ResourcesInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction, updateRestriction);
		}
	
		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			Fields = CreateFields();
			IsNew = true;
			Validator = validatorToUse;
		
			InitClassMembers();

			OnInitialized();
		}

		/// <summary> Creates a new IEntityFields object (resultset fields object).</summary>
		/// <returns>Creates a new IEntityFields object.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity);
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue object for type determination of default values</summary>
		/// <returns>Requested ITypeDefaultValue object.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary> Gathers all inheritance related data and returns default information for it. </summary>
		/// <returns>Inheritance information as nullable booleans for all inheritance corresponding navigators / collection of this entity.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Resource", _resource);
			toReturn.Add("Role", _role);
			return toReturn;
		}



		/// <summary>Initializes the class with the passed in parameters as the PK values using the passed in prefetch path, sorter and validator objects</summary>
		protected virtual void InitClassFetch(System.Guid roleId, System.Guid resourceId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Here the members are reset before the fields are created, which is the reverse of
			// the order in InitClassEmpty.
			InitClassMembers();
			Fields = CreateFields();
			// A failed fetch, for example when no row has both keys, leaves the instance as a new
			// entity carrying the given key values.
			IsNew = !Fetch(roleId, resourceId, prefetchPathToUse, null, null);
			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_resource = null;
			// By default a failed lazy load yields a new empty ResourceEntity rather than null.
			_resourceReturnsNewIfNotFound = true;
			_alwaysFetchResource = false;
			_alreadyFetchedResource = false;
			_role = null;
			// By default a failed lazy load yields a new empty RoleEntity rather than null.
			_roleReturnsNewIfNotFound = true;
			_alwaysFetchRole = false;
			_alreadyFetchedRole = false;
			// Dependency injection runs after the defaults are set, so injected values are not
			// overwritten by them.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		/// <summary> Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Each of the four mapped fields gets its own dictionary, so a lookup by field name
			// never misses for these names.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			//
			// RoleId's property hashtable
			//
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			//
			// ResourceId's property hashtable
			//
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ResourceId", fieldHashtable);
			//
			// AllowType's property hashtable
			//
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			//
			// DenyType's property hashtable
			//
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _resource</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncResource(bool signalRelatedEntity, bool resetFKFields)
		{
			// Only the ResourceId field is reset when resetFKFields is true. The reference is
			// cleared afterwards in every case.
			this.PerformDesetupSyncRelatedEntity( _resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", ResourcesInRolesEntity.Relations.ResourceEntityUsingResourceId, true, signalRelatedEntity, "ResourcesInRoles", resetFKFields, new int[] { (int)ResourcesInRolesFieldIndex.ResourceId } );
			_resource = null;
		}
	
		/// <summary> setups the sync logic for member _resource </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncResource(IEntity relatedEntity)
		{
			// Re-assigning the same instance returns early, which avoids an unsync and resync that
			// would reset the FK fields.
			if(_resource == relatedEntity)
			{
				return;
			}

			// Unsync current
			DesetupSyncResource(true, true);

			_resource = (ResourceEntity)relatedEntity;
			// The flag is passed by ref so that the framework can update it while wiring the sync.
			this.PerformSetupSyncRelatedEntity( _resource, new PropertyChangedEventHandler( OnResourcePropertyChanged ), "Resource", ResourcesInRolesEntity.Relations.ResourceEntityUsingResourceId, true, ref _alreadyFetchedResource, new string[] {  } );
		}

		/// <summary>Called when a property of the referenced _resource changes. Note: this doesn't work anymore for recursion in the graph. 
		/// When framework applications/solutions use recursion and sync of related entities in a graph, this framework will
		/// use recursive descent to keep the entities in sync, when they're changed, the entity graph isn't reloaded anymore.</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnResourcePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary> Removes the sync logic for member _role</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncRole(bool signalRelatedEntity, bool resetFKFields)
		{
			// Only the RoleId field is reset when resetFKFields is true.
			this.PerformDesetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", ResourcesInRolesEntity.Relations.RoleEntityUsingRoleId, true, signalRelatedEntity, "ResourcesInRoles", resetFKFields, new int[] { (int)ResourcesInRolesFieldIndex.RoleId } );
			_role = null;
		}
	
		/// <summary> setups the sync logic for member _role </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncRole(IEntity relatedEntity)
		{
			// Re-assigning the same role instance is a no-op.
			if(_role == relatedEntity)
			{
				return;
			}

			// Unsync current
			DesetupSyncRole(true, true);

			_role = (RoleEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", ResourcesInRolesEntity.Relations.RoleEntityUsingRoleId, true, ref _alreadyFetchedRole, new string[] {  } );
		}

		/// <summary>Called when a property of the referenced _role changes. Note: this doesn't work anymore for recursion in the graph. 
		/// When framework applications/solutions use recursion and sync of related entities in a graph, this framework will
		/// use recursive descent to keep the entities in sync, when they're changed, the entity graph isn't reloaded anymore.</summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguments</param>
		private void OnRolePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary>Fetches the entity from the persistent storage. </summary>
		/// <param name="prefetchPathToUse">Prefetch path to use for the fetch</param>
		/// <param name="contextToUse">Context to use for retrieval. Ambient context is ignored.</param>
		/// <param name="excludedIncludedFields">The optional list of fields to exclude or include from the fetch, can be null. If null, no action is performed.</param>
		/// <returns></returns>
		private bool Fetch(System.Guid roleId, System.Guid resourceId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The primary key values are written into the fields before the DAO reads them to
				// build the fetch.
				Fields[(int)ResourcesInRolesFieldIndex.RoleId].ForcedCurrentValueWrite(roleId);
				Fields[(int)ResourcesInRolesFieldIndex.ResourceId].ForcedCurrentValueWrite(resourceId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// A missing row leaves the state other than Fetched, which yields false rather
				// than an exception.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws.
				OnFetchComplete();
			}
		}

		/// <summary> Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Requested DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateResourcesInRolesDAO();
		}

		/// <summary>Creates a new IEntityFactory instance which is the factory of this entity. If the factory isn't available, the method will throw an exception.</summary>
		/// <returns>IEntityFactory instance if the factory was found, throws an exception otherwise</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ResourcesInRolesEntityFactory();
		}


		#region Custom Property Hashtable Setup
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>Only useable after at least one instance of this entity was constructed</remarks>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>Only useable after at least one instance of this entity was constructed</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return ResourcesInRolesEntity.CustomProperties;}}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable with custom properties</summary>
		/// <remarks>Only useable after at least one instance of this entity was constructed</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		/// <summary> The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable with custom properties</summary>
		/// <remarks>Only useable after at least one instance of this entity was constructed</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return ResourcesInRolesEntity.FieldsCustomProperties;}}
		#endregion


		#region Included code

		#endregion

		#region Custom Entity code

		#endregion

		#region Class Property Declarations

		/// <summary>Returns a new instance of the Relations class which represents the relationsobject for this entity</summary>
		public static ResourcesInRolesRelations Relations
		{
			// Each access builds a new relations object.
			get	{ return new ResourcesInRolesRelations(); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Resource' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathResource
		{
			get	
			{
				// Index 0 is valid because GetRelationsForField returns exactly one relation for
				// "Resource".
				return new PrefetchPathElement(new ResourceCollection(), (IEntityRelation)GetRelationsForField("Resource")[0], (int)EntityType.ResourcesInRolesEntity, (int)EntityType.ResourceEntity, 0, null, null, null, "Resource", RelationType.ManyToOne);
			}
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Role' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathRole
		{
			get	
			{
				// Index 0 is valid because GetRelationsForField returns exactly one relation for
				// "Role".
				return new PrefetchPathElement(new RoleCollection(), (IEntityRelation)GetRelationsForField("Role")[0], (int)EntityType.ResourcesInRolesEntity, (int)EntityType.RoleEntity, 0, null, null, null, "Role", RelationType.ManyToOne);
			}
		}


		/// <summary>The RoleId property of the Entity ResourcesInRoles<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ResourcesInRoles"."RoleId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.Guid RoleId
		{
			get { return (System.Guid)GetValue((int)ResourcesInRolesFieldIndex.RoleId, true); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.RoleId, value, true); }
		}

		/// <summary>The ResourceId property of the Entity ResourcesInRoles<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ResourcesInRoles"."ResourceId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is readonly): Not nullable, Not ReadOnly</remarks>
		public virtual System.Guid ResourceId
		{
			get { return (System.Guid)GetValue((int)ResourcesInRolesFieldIndex.ResourceId, true); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.ResourceId, value, true); }
		}

		/// <summary>The AllowType property of the Entity ResourcesInRoles<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ResourcesInRoles"."AllowType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Nullable , Not ReadOnly</remarks>
		public virtual Nullable<System.Int32> AllowType
		{
			get { return (Nullable<System.Int32>)GetValue((int)ResourcesInRolesFieldIndex.AllowType, false); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.AllowType, value, true); }
		}

		/// <summary>The DenyType property of the Entity ResourcesInRoles<br/><br/></summary>
		/// <remarks>Mapped on  table field: "ResourcesInRoles"."DenyType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Nullable , Not ReadOnly</remarks>
		public virtual Nullable<System.Int32> DenyType
		{
			get { return (Nullable<System.Int32>)GetValue((int)ResourcesInRolesFieldIndex.DenyType, false); }
			set	{ SetValue((int)ResourcesInRolesFieldIndex.DenyType, value, true); }
		}


		/// <summary> Gets / sets related entity of type 'ResourceEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual ResourceEntity Resource
		{
			get	{ return GetSingleResource(false); }
			set 
			{
				// During deserialization the link is wired directly, because the other side is
				// restored by its own data.
				if(this.IsDeserializing)
				{
					SetupSyncResource(value);
				}
				else
				{
					if(value==null)
					{
						if(_resource != null)
						{
							// Assigning null asks the current resource to drop this entity. That
							// call comes back through UnsetRelatedEntity and clears _resource. If
							// nothing is set, nothing happens.
							_resource.UnsetRelatedEntity(this, "ResourcesInRoles");
						}
					}
					else
					{
						if(_resource!=value)
						{
							// The related entity drives the link, which calls back into
							// SetRelatedEntity and so into SetupSyncResource.
							value.SetRelatedEntity(this, "ResourcesInRoles");
						}
					}
				}
			}
		}
		/// <summary>Gets / sets a value indicating whether the related entity should always be fetched when the entity is fetched, regardless of whether the entity has already been fetched before. If true, any 
		/// call to GetSingleResource() will cause a new fetch. This can be used to always fetch a related entity from the persistent storage when the entity itself is re-fetched from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlwaysFetchResource
		{
			get	{ return _alwaysFetchResource; }
			set	{ _alwaysFetchResource = value; }
		}

		/// <summary> Gets / sets a value indicating whether the related entity has already been fetched. If the related entity is returned using a call to GetSingleResource(), this
		/// flag is set to true, which is informative to the developer. If the flag is set to false and GetSingleResource() returns an entity, it will return that entity
		/// but recognize that it could be an empty entity (whether it is empty depends on the situation so that cannot be verified by this call).<br/><br/>
		/// Can be used to determine if this entity has already been fetched or isn't interested in fetching the related entity.</summary>
		/// <remarks>GetSingleResource() will not reset this property to false if the related entity has gone out of scope.</remarks>
		[Browsable(false)]
		public bool AlreadyFetchedResource
		{
			get { return _alreadyFetchedResource;}
			set 
			{
				// Turning the flag from true to false also detaches the loaded resource, so the
				// next access fetches it again.
				if(_alreadyFetchedResource && !value)
				{
					this.Resource = null;
				}
				_alreadyFetchedResource = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether GetSingleResource() should return a new instance of the related
		/// entity if that related entity wasn't found. If set to true, IsNew will be true on the entity returned by GetSingleResource() if that
		/// entity wasn't found in the persistent storage.</summary>
		[Browsable(false)]
		public bool ResourceReturnsNewIfNotFound
		{
			get	{ return _resourceReturnsNewIfNotFound; }
			set	{ _resourceReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets / sets related entity of type 'RoleEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual RoleEntity Role
		{
			get	{ return GetSingleRole(false); }
			set 
			{
				if(this.IsDeserializing)
				{
					// The link is wired directly during deserialization.
					SetupSyncRole(value);
				}
				else
				{
					if(value==null)
					{
						if(_role != null)
						{
							// Assigning null asks the current role to unlink this entity, which
							// clears _role through the callback.
							_role.UnsetRelatedEntity(this, "ResourcesInRoles");
						}
					}
					else
					{
						if(_role!=value)
						{
							// The role sets up both directions through the callback into
							// SetupSyncRole.
							value.SetRelatedEntity(this, "ResourcesInRoles");
						}
					}
				}
			}
		}
		/// <summary>Gets / sets a value indicating whether the related entity should always be fetched when the entity is fetched, regardless of whether the entity has already been fetched before. If true, any 
		/// call to GetSingleRole() will cause a new fetch. This can be used to always fetch a related entity from the persistent storage when the entity itself is re-fetched from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlwaysFetchRole
		{
			get	{ return _alwaysFetchRole; }
			set	{ _alwaysFetchRole = value; }
		}

		/// <summary> Gets / sets a value indicating whether the related entity has already been fetched. If the related entity is returned using a call to GetSingleRole(), this
		/// flag is set to true, which is informative to the developer. If the flag is set to false and GetSingleRole() returns an entity, it will return that entity
		/// but recognize that it could be an empty entity (whether it is empty depends on the situation so that cannot be verified by this call).<br/><br/>
		/// Can be used to determine if this entity has already been fetched or isn't interested in fetching the related entity.</summary>
		/// <remarks>GetSingleRole() will not reset this property to false if the related entity has gone out of scope.</remarks>
		[Browsable(false)]
		public bool AlreadyFetchedRole
		{
			get { return _alreadyFetchedRole;}
			set 
			{
				// Clearing a true flag detaches the loaded role, so the next access refetches it.
				if(_alreadyFetchedRole && !value)
				{
					this.Role = null;
				}
				_alreadyFetchedRole = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether GetSingleRole() should return a new instance of the related
		/// entity if that related entity wasn't found. If set to true, IsNew will be true on the entity returned by GetSingleRole() if that
		/// entity wasn't found in the persistent storage.</summary>
		[Browsable(false)]
		public bool RoleReturnsNewIfNotFound
		{
			get	{ return _roleReturnsNewIfNotFound; }
			set	{ _roleReturnsNewIfNotFound = value; }
		}

		/// <summary>Gets a value indicating if this entity is a subtype. All entities involved in the current instance's inheritance structure will return true. Only for entities in inheritance hierarchies</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		#endregion


		/// <summary>Gets the LLBLGenProEntityName of this Entity instance</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName {get { return "ResourcesInRolesEntity";}}
		/// <summary>Gets the type of this entity in integer form.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.ResourcesInRolesEntity; } }
	}
}
