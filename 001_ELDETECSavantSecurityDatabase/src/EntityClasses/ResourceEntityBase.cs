using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the entity 'Resource' and its related roles and tasks.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class ResourceEntityBase : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Link collection for the ResourcesInRoles table. The _alwaysFetch flag forces a database
		/// read on every access. The _alreadyFetched flag stops repeated lazy loads once the
		/// collection is filled.
		/// </summary>
		private ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection	_resourcesInRoles;
		private bool	_alwaysFetchResourcesInRoles, _alreadyFetchedResourcesInRoles;
		private ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection	_resourcesInTasks;
		private bool	_alwaysFetchResourcesInTasks, _alreadyFetchedResourcesInTasks;

		/// <summary>
		/// Roles reached through the ResourcesInRoles link table (many-to-many). This collection is
		/// read-only from this side: SetRelatedEntity, UnsetRelatedEntity and
		/// GetMemberEntityCollections leave it out.
		/// </summary>
		private ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection	_roles;
		private bool	_alwaysFetchRoles, _alreadyFetchedRoles;

		private ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection	_tasks;
		private bool	_alwaysFetchTasks, _alreadyFetchedTasks;
		/// <summary>
		/// Shared by every instance. Filled once by the static constructor and never replaced
		/// afterwards.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;



		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static ResourceEntityBase()
		{
			// Runs before any instance exists, so CustomProperties and FieldsCustomProperties are
			// never null when read through an instance.
			SetupCustomPropertyHashtables();
		}
		/// <summary> CTor</summary>
		public ResourceEntityBase()
			: base() 
		{
			// A new entity gets empty fields and empty, unfetched related collections. The first
			// access to a collection will query the database.
			InitClassEmpty(null);
		}



		/// <summary>CTor which will initialize the entity with the passed values (if the entity is present in the database). If not present in the database the entity will be initialized
		/// as new entity.</summary>
		/// <param name="iD">PK value for Resource which data should be fetched into this Resource object</param>
		public ResourceEntityBase(System.Guid iD)
			: base() 
		{
			// If no row has this key, the entity is left as a new entity with IsNew true instead
			// of throwing.
			InitClassFetch(iD, null, null);
		}


		/// <summary>CTor which will initialize the entity with the passed values (if the entity is present in the database) and will use the prefetchpath for prefetching. If not present in the database the entity will be initialized
		/// as new entity.</summary>
		/// <param name="iD">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use during the fetch. Only referenced hierarchy can be used for this entity, elements in the path can only be used when their hierarchy cycle has been closed.</param>
		public ResourceEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
			: base() 
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary>CTor which will initialize the entity with the passed values (if the entity is present in the database) using a custom validator implementation. If not present in the database the entity will be initialized
		/// as new entity.</summary>
		public ResourceEntityBase(System.Guid iD, IValidator validator)
			: base() 
		{
			InitClassFetch(iD, validator, null);
		}

		/// <summary>Initializes a new instance of the <see cref="ResourceEntityBase"/> class.</summary>
		/// <param name="info">The info object to deserialize from.</param>
		/// <param name="context">The context for the serialization action.</param>
		/// <remarks>Used by .NET serialization.</remarks>
		protected ResourceEntityBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The key strings must match those written in GetObjectData exactly, or GetValue and
			// GetBoolean throw on deserialization. The collections may come back null when the
			// entity was marked for deletion at serialization time.
			this._resourcesInRoles = (ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection)info.GetValue("_resourcesInRoles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection));
			this._alwaysFetchResourcesInRoles = info.GetBoolean("_alwaysFetchResourcesInRoles");
			this._alreadyFetchedResourcesInRoles = info.GetBoolean("_alreadyFetchedResourcesInRoles");
			this._resourcesInTasks = (ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection)info.GetValue("_resourcesInTasks", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection));
			this._alwaysFetchResourcesInTasks = info.GetBoolean("_alwaysFetchResourcesInTasks");
			this._alreadyFetchedResourcesInTasks = info.GetBoolean("_alreadyFetchedResourcesInTasks");
			this._roles = (ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection)info.GetValue("_roles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection));
			this._alwaysFetchRoles = info.GetBoolean("_alwaysFetchRoles");
			this._alreadyFetchedRoles = info.GetBoolean("_alreadyFetchedRoles");
			this._tasks = (ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection)info.GetValue("_tasks", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection));
			this._alwaysFetchTasks = info.GetBoolean("_alwaysFetchTasks");
			this._alreadyFetchedTasks = info.GetBoolean("_alreadyFetchedTasks");

			// Runs after the related collections and flags are restored, so the fixup sees the
			// complete member state.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}



		/// <summary>Performs the desync setup when a FK field was changed. The related entity is retrieved so the data can be synched.</summary>
		/// <param name="fieldIndex">Field index.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is a static instance, provided for rapid access</summary>
		/// <returns>inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider() { return InheritanceInfoProviderSingleton.GetInstance(); }
		#region Custom Entity code

		/// <summary>
		/// Marks the related collections as already fetched when they contain entities after the entity has been read from XML.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			// A collection read from XML counts as fetched only if it holds at least one entity.
			// An empty one stays unfetched, so the next access lazy-loads it from the database.
			_alreadyFetchedResourcesInRoles = (_resourcesInRoles.Count > 0);
			_alreadyFetchedResourcesInTasks = (_resourcesInTasks.Count > 0);
			_alreadyFetchedRoles = (_roles.Count > 0);
			_alreadyFetchedTasks = (_tasks.Count > 0);
		}



		/// <summary> Gets the relations of the Entity with the other entity classes. Needed by ORM Designer based templates.</summary>
		/// <returns>RelationCollection with all relations of the Entity with other Entity classes.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return ResourceEntityBase.GetRelationsForField(fieldName);
		}

		/// <summary> Gets the relations of the Entity with the other entity classes. Needed by ORM Designer based templates.</summary>
		/// <returns>RelationCollection with all relations of the Entity with other Entity classes.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// Unknown field names give an empty collection rather than an error.
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "ResourcesInRoles":
					relations.Add(ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceID);
					break;
				case "ResourcesInTasks":
					relations.Add(ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceID);
					break;
				case "Roles":
					// Roles needs two hops, Resource to ResourcesInRoles to Role. The alias
					// "ResourceEntity__" must match the alias used by the ID filter in
					// GetMultiRoles, and "ResourcesInRoles_" links the two hops. Renaming one side
					// breaks the join.
					relations.Add(ResourceEntityBase.Relations.ResourcesInRolesEntityUsingResourceID, "ResourceEntity__", "ResourcesInRoles_", JoinHint.None);
					relations.Add(ResourcesInRolesEntityBase.Relations.RoleEntityUsingRoleID, "ResourcesInRoles_", string.Empty, JoinHint.None);
					break;
				case "Tasks":
					// Same two-hop join as Roles, through ResourcesInTasks. The aliases must stay
					// in step with the filter in GetMultiTasks.
					relations.Add(ResourceEntityBase.Relations.ResourcesInTasksEntityUsingResourceID, "ResourceEntity__", "ResourcesInTasks_", JoinHint.None);
					relations.Add(ResourcesInTasksEntityBase.Relations.TaskEntityUsingTaskID, "ResourcesInTasks_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info object to serialize to.</param>
		/// <param name="context">The context for the serialization action.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// For an entity marked for deletion, the related collections are written as null so
			// they are not carried along. The flags are still written either way, so the key set
			// stays the same for the deserializing constructor.
			info.AddValue("_resourcesInRoles", (!this.MarkedForDeletion?_resourcesInRoles:null));
			info.AddValue("_alwaysFetchResourcesInRoles", _alwaysFetchResourcesInRoles);
			info.AddValue("_alreadyFetchedResourcesInRoles", _alreadyFetchedResourcesInRoles);
			info.AddValue("_resourcesInTasks", (!this.MarkedForDeletion?_resourcesInTasks:null));
			info.AddValue("_alwaysFetchResourcesInTasks", _alwaysFetchResourcesInTasks);
			info.AddValue("_alreadyFetchedResourcesInTasks", _alreadyFetchedResourcesInTasks);
			info.AddValue("_roles", (!this.MarkedForDeletion?_roles:null));
			info.AddValue("_alwaysFetchRoles", _alwaysFetchRoles);
			info.AddValue("_alreadyFetchedRoles", _alreadyFetchedRoles);
			info.AddValue("_tasks", (!this.MarkedForDeletion?_tasks:null));
			info.AddValue("_alwaysFetchTasks", _alwaysFetchTasks);
			info.AddValue("_alreadyFetchedTasks", _alreadyFetchedTasks);
			// The base data is written last. The member keys above are independent of it, so the
			// order only matters for consistency with the constructor.
			base.GetObjectData(info, context);
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>Dictionary with key-value pairs, name of the custom property and it's value</returns>
		public static Dictionary<string, string> CustomProperties {get {return _customProperties;}}
		/// <summary>Gets all field custom properties</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties; } }

		#endregion


		#region Class Property Declarations

		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.Savant.Security.Database.RelationClasses.ResourceRelations Relations { get { return new ELDETEC.Savant.Security.Database.RelationClasses.ResourceRelations();} }


		/// <summary> Returns a new IPrefetchPathElement object which contains all information to prefetch the related entities of type 'ResourcesInRoles' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathResourcesInRoles { get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection(), (IEntityRelation)GetRelationsForField("ResourcesInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity, 0, null, null, null, "ResourcesInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }

		/// <summary> Returns a new IPrefetchPathElement object which contains all information to prefetch the related entities of type 'ResourcesInTasks' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathResourcesInTasks { get { return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection(), (IEntityRelation)GetRelationsForField("ResourcesInTasks")[0], (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, (int)ELDETEC.Savant.Security.Database.EntityType.ResourcesInTasksEntity, 0, null, null, null, "ResourcesInTasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); } }

		/// <summary> Returns a new IPrefetchPathElement object which contains all information to prefetch the related entities of type 'Role' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathRoles { get { IEntityRelation relation = Relations.ResourcesInRolesEntityUsingResourceID; relation.SetAliases(string.Empty, "ResourcesInRoles_"); return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(), relation, (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("Roles"), "Roles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany ); } }

		/// <summary> Returns a new IPrefetchPathElement object which contains all information to prefetch the related entities of type 'Task' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathTasks { get { IEntityRelation relation = Relations.ResourcesInTasksEntityUsingResourceID; relation.SetAliases(string.Empty, "ResourcesInTasks_"); return new PrefetchPathElement(new ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection(), relation, (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity, (int)ELDETEC.Savant.Security.Database.EntityType.TaskEntity, 0, null, null, GetRelationsForField("Tasks"), "Tasks", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany ); } }

		/// <summary> The name of the Entity as it is modeled in the ORMDesigner (no namespace in it, just the name)</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string LLBLGenProEntityName {get {return "ResourceEntity";}}
 		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>Dictionary with key-value pairs, name of the custom property and it's value</returns>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties;}}
		/// <summary>Gets all field custom properties</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}

		/// <summary> The ID property of the Entity Resource<br/><br/></summary>
		public virtual System.Guid ID
		{
			// ID is the primary key. Fetch writes it directly before reading the row.
			get { return (System.Guid)GetValue((int)ResourceFieldIndex.ID, true); }
			set	{ SetValue((int)ResourceFieldIndex.ID, value, true); }
		}
		/// <summary> The Type property of the Entity Resource<br/><br/></summary>
		public virtual System.String Type
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.Type, true); }
			set	{ SetValue((int)ResourceFieldIndex.Type, value, true); }
		}
		/// <summary> The PrimaryID property of the Entity Resource<br/><br/></summary>
		public virtual Nullable<System.Guid> PrimaryID
		{
			// Unlike the other getters, PrimaryID and State pass false as the second GetValue
			// argument.
			get { return (Nullable<System.Guid>)GetValue((int)ResourceFieldIndex.PrimaryID, false); }
			set	{ SetValue((int)ResourceFieldIndex.PrimaryID, value, true); }
		}
		/// <summary> The SecondaryID property of the Entity Resource<br/><br/></summary>
		public virtual System.String SecondaryID
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.SecondaryID, true); }
			set	{ SetValue((int)ResourceFieldIndex.SecondaryID, value, true); }
		}
		/// <summary> The TertiaryID property of the Entity Resource<br/><br/></summary>
		public virtual System.String TertiaryID
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.TertiaryID, true); }
			set	{ SetValue((int)ResourceFieldIndex.TertiaryID, value, true); }
		}
		/// <summary> The State property of the Entity Resource<br/><br/></summary>
		public virtual Nullable<System.Int32> State
		{
			get { return (Nullable<System.Int32>)GetValue((int)ResourceFieldIndex.State, false); }
			set	{ SetValue((int)ResourceFieldIndex.State, value, true); }
		}
		/// <summary> The Description property of the Entity Resource<br/><br/></summary>
		public virtual System.String Description
		{
			get { return (System.String)GetValue((int)ResourceFieldIndex.Description, true); }
			set	{ SetValue((int)ResourceFieldIndex.Description, value, true); }
		}



		/// <summary> Gets the ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection object.<br/><br/></summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection ResourcesInRoles { get { return GetMultiResourcesInRoles(false); } }
		/// <summary>Gets / sets a value indicating whether the EntityCollection should always be refetched from the database when a GetMulti() call
		/// is done. </summary>
		[Browsable(false)]
		public bool AlwaysFetchResourcesInRoles
		{
			get	{ return _alwaysFetchResourcesInRoles; }
			set	{ _alwaysFetchResourcesInRoles = value; }	
		}
		/// <summary>Gets / sets a value indicating whether the EntityCollection ResourcesInRoles has already been fetched. Setting this property
		/// to false when ResourcesInRoles has been fetched will clear the ResourcesInRoles collection well. Setting this property to true while ResourcesInRoles hasn't been fetched
		/// disables lazy loading for ResourcesInRoles.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResourcesInRoles
		{
			get { return _alreadyFetchedResourcesInRoles;}
			set 
			{
				// The collection is cleared only on a change from true to false. Setting false
				// again, or setting true, leaves its contents alone. Setting true without fetching
				// stops later lazy loads, so the collection stays as it is.
				if(_alreadyFetchedResourcesInRoles && !value && (_resourcesInRoles != null))
				{
					_resourcesInRoles.Clear();
				}
				_alreadyFetchedResourcesInRoles = value;
			}
		}

		/// <summary> Gets the ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection object.<br/><br/></summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection ResourcesInTasks { get { return GetMultiResourcesInTasks(false); } }
		/// <summary>Gets / sets a value indicating whether the EntityCollection should always be refetched from the database when a GetMulti() call
		/// is done. </summary>
		[Browsable(false)]
		public bool AlwaysFetchResourcesInTasks
		{
			get	{ return _alwaysFetchResourcesInTasks; }
			set	{ _alwaysFetchResourcesInTasks = value; }	
		}
		/// <summary>Gets / sets a value indicating whether the EntityCollection ResourcesInTasks has already been fetched. Setting this property
		/// to false when ResourcesInTasks has been fetched will clear the ResourcesInTasks collection well. Setting this property to true while ResourcesInTasks hasn't been fetched
		/// disables lazy loading for ResourcesInTasks.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedResourcesInTasks
		{
			get { return _alreadyFetchedResourcesInTasks;}
			set 
			{
				// Same rule as AlreadyFetchedResourcesInRoles: the collection is cleared only on a
				// change from fetched to not fetched.
				if(_alreadyFetchedResourcesInTasks && !value && (_resourcesInTasks != null))
				{
					_resourcesInTasks.Clear();
				}
				_alreadyFetchedResourcesInTasks = value;
			}
		}

		/// <summary> Gets the ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection object.<br/><br/></summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection Roles { get { return GetMultiRoles(false); } }
		/// <summary>Gets / sets a value indicating whether the EntityCollection should always be refetched from the database when a GetMulti() call
		/// is done. </summary>
		[Browsable(false)]
		public bool AlwaysFetchRoles
		{
			get	{ return _alwaysFetchRoles; }
			set	{ _alwaysFetchRoles = value; }	
		}
		/// <summary>Gets / sets a value indicating whether the EntityCollection Roles has already been fetched. Setting this property
		/// to false when Roles has been fetched will clear the Roles collection well. Setting this property to true while Roles hasn't been fetched
		/// disables lazy loading for Roles.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRoles
		{
			get { return _alreadyFetchedRoles;}
			set 
			{
				// Same rule as AlreadyFetchedResourcesInRoles: the collection is cleared only on a
				// change from fetched to not fetched.
				if(_alreadyFetchedRoles && !value && (_roles != null))
				{
					_roles.Clear();
				}
				_alreadyFetchedRoles = value;
			}
		}

		/// <summary> Gets the ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection object.<br/><br/></summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection Tasks { get { return GetMultiTasks(false); } }
		/// <summary>Gets / sets a value indicating whether the EntityCollection should always be refetched from the database when a GetMulti() call
		/// is done. </summary>
		[Browsable(false)]
		public bool AlwaysFetchTasks
		{
			get	{ return _alwaysFetchTasks; }
			set	{ _alwaysFetchTasks = value; }	
		}
		/// <summary>Gets / sets a value indicating whether the EntityCollection Tasks has already been fetched. Setting this property
		/// to false when Tasks has been fetched will clear the Tasks collection well. Setting this property to true while Tasks hasn't been fetched
		/// disables lazy loading for Tasks.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedTasks
		{
			get { return _alreadyFetchedTasks;}
			set 
			{
				// Same rule as AlreadyFetchedResourcesInRoles: the collection is cleared only on a
				// change from fetched to not fetched.
				if(_alreadyFetchedTasks && !value && (_tasks != null))
				{
					_tasks.Clear();
				}
				_alreadyFetchedTasks = value;
			}
		}


		#endregion
		
		#region Custom Entity event handlers
		/// <summary>
		/// Called on Setting a related entity property based on the preferred SetRelatedEntityProperty method.
		/// </summary>
		/// <param name="propertyName">The propertyname.</param>
		/// <param name="entity">The entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "ResourcesInRoles":
					// The flag is set before the property is read. That makes the Add below skip a
					// lazy database load, so only the given entity is added. A null entity still
					// marks the collection fetched, leaving it empty without a query.
					_alreadyFetchedResourcesInRoles = true;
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
				case "Roles":
					// Same ordering as above: marking the collection fetched first keeps the Roles
					// getter from querying.
					_alreadyFetchedRoles = true;
					if(entity!=null)
					{
						this.Roles.Add((RoleEntity)entity);
					}
					break;
				case "Tasks":
					_alreadyFetchedTasks = true;
					if(entity!=null)
					{
						this.Tasks.Add((TaskEntity)entity);
					}
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the specified value. Field names which are not recognized are ignored.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <param name="fieldName">Name of field mapped onto the related entity's property which points back to this entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			// Only the link collections accept related entities here. "Roles", "Tasks" and unknown
			// names are ignored.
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
		
		/// <summary> Unsets the related entity property or collection named withName. Field names which are not recognized are ignored.</summary>
		/// <param name="relatedEntity">Entity to unset.</param>
		/// <param name="fieldName">Name of the field in this entity which has the mapping onto the other entity, usually the name of the property on which property the relation is mapped onto.</param>
		/// <param name="signalRelatedEntityManyToOne">when unsetting a 1:1 or 1:n relation, the counterpart entity is set to null. If the field name specified is pointing to a many-to-one related entity, it will not actually be updated in the database when persisting this entity. Set to true if the update has to be done right away on that related entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{ 
			// Only the link collections can be unset. Other names fall through without any change.
			switch(fieldName)
			{
				case "ResourcesInRoles":
					base.PerformRelatedEntityRemoval(_resourcesInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "ResourcesInTasks":
					base.PerformRelatedEntityRemoval(_resourcesInTasks, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Gets a list of all entities of the type 'ResourceEntity' which are related to this entity via a relation of the type 'n:1'. If no entities
		/// are found, answers an empty list.</summary>
		/// <returns>IList with referenced entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Always empty: this entity has no n:1 relation in the shown relations.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		/// <summary> Gets a list of all entities of the type 'ResourceEntity' which are related to this entity via a relation of the type '1:1'. If no entities
		/// are found, answers an empty list.</summary>
		/// <returns>IList with referenced entities</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// Always empty: this entity has no 1:1 relation.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		/// <summary> Gets a list of all EntityCollections which are filled with Entities which are related to this entity.</summary>
		/// <returns>IList with EntityCollection objects</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// Only the link-table collections are listed. Roles and Tasks are reached through the
			// link tables and are not treated as member collections.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_resourcesInRoles);
			toReturn.Add(_resourcesInTasks);

			return toReturn;
		}
		#endregion

		#region Entity fetch methods

		/// <summary>
		/// Fetches the contents of this entity from the persistent storage using the primary key.
		/// </summary>
		public bool FetchUsingPK(System.Guid iD)
		{
			// All FetchUsingPK overloads end in Fetch. They return false when no row has the key.
			return FetchUsingPK(iD, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}
		/// <summary>
		/// Fetches the contents of this entity from the persistent storage using the primary key.
		/// </summary>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}
		/// <summary>
		/// Fetches the contents of this entity from the persistent storage using the primary key.
		/// </summary>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}
		/// <summary>
		/// Fetches the contents of this entity from the persistent storage using the primary key.
		/// </summary>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}



		/// <summary>
		/// Refetches this entity from the persistent storage. Will reset any entity changes made which weren't persisted to the persistent storage yet. 
		/// To be used when for example db triggers are active which changed field values of the fetched entity after the insert/update.Will throw an 
		/// ORMEntityOutOfSyncException if the entity is out-of-sync or deleted in the meantime. To test if this is the case, call <i>IsOutOfSync()</i>. 
		/// </summary>
		/// <returns>true if Refetch succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">When the refetch query fails</exception>
		/// <exception cref="ORMEntityOutOfSyncException">When the entity was deleted or is outofsync</exception>
		public override bool Refetch()
		{
			// Refetches by the current ID, so any unsaved field changes are overwritten by the
			// stored values.
			return Fetch(this.ID, null, null, null) ;
		}
		#endregion

		#region Custom Entity fetch methods

		/// <summary> Determines whether the specified field in the Entity has a value. use this method when you need to know whether
		/// it's save to call a Get method on the field when this field represents an optional field. When it represents a mandatory field,
		/// you can always call the Get method.</summary>
		/// <param name="fieldIndex">Index of the field of which the current value needs to be tested.</param>
		/// <returns>true if the field has a value, false otherwise, in that case Get-methods will return the default value for the type
		/// or the default value explicitly set in the entity definition (if there is a default value defined)</returns>
		public bool TestOriginalFieldValueForNull(ResourceFieldIndex fieldIndex)
		{
			// This checks the field's IsNull state, not the current value. Use
			// TestCurrentFieldValueForNull for the value as it is now.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary> Determines whether the current value of the specified field in the Entity is NULL. use this method when you need to know whether
		/// it's save to read out the value of a field in the Entity when this field represents an optional field. When it represents a 
		/// mandatory field, you can always read out the value.</summary>
		/// <param name="fieldIndex">Index of the field of which the current value needs to be tested.</param>
		/// <returns>true if the field's current value is NULL, false otherwise, in that case Get-methods will return the default value for 
		/// the type or the default value explicitly set in the entity definition (if there is a default value defined)</returns>
		public bool TestCurrentFieldValueForNull(ResourceFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex) ;
		}
		#endregion

		#region GetRelationsMethod

		/// <summary>Gets all relations of this entity.</summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.Savant.Security.Database.RelationClasses.ResourceRelations().GetAllRelations();
		}

		#endregion

		#region Custom Persistence Retrieval Methods
		/// <summary> Retrieves in this Entity, the ResourcesInRoles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <returns>Collection with entities of type ResourcesInRoles</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch) 
		{
			// Passes the collection's current factory, so a factory set by an earlier call stays
			// in use.
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves in this Entity, the ResourcesInRoles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Collection with entities of type ResourcesInRoles</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInRoles(forceFetch, _resourcesInRoles.EntityFactoryToUse, filter);
		}

		///<summary> Retrieves in this Entity, the ResourcesInRoles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <returns>Collection with entities of type ResourcesInRoles</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInRoles(forceFetch, entityFactoryToUse, null);
		}



		/// <summary> Retrieves in this Entity, the ResourcesInRoles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Collection with entities of type ResourcesInRoles</returns>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection GetMultiResourcesInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			// A query runs only when the collection is not yet fetched, or forceFetch is set, or
			// AlwaysFetch is on. It never runs while serializing, deserializing or in design mode;
			// then the collection is returned as it is.
			if( ( !_alreadyFetchedResourcesInRoles || forceFetch || _alwaysFetchResourcesInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// only go to the db if we're not serializing, not deserializing inside an objectgraph and not for databinding in the designer
				if(base.ParticipatesInTransaction)
				{
					// The collection joins the entity's transaction only once, so the read runs in
					// that transaction and is not enlisted twice.
					if(!_resourcesInRoles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resourcesInRoles);
					}
				}
				// To prevent issues with cascaded deletes in the selfreferencing tree, the fetch into the local collection should override the 
				// setting of the RemovedFromHierarchy value in the fetched entities.
				_resourcesInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					// A passed factory replaces the collection's factory for this and all later
					// fetches.
					_resourcesInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// Loads the ResourcesInRoles rows that reference this entity as their resource.
				_resourcesInRoles.GetMultiManyToOne(this, null, filter);
				// Reset so later GetMulti calls on the collection itself clear it as usual.
				_resourcesInRoles.SuppressClearInGetMulti=false;
				// Marked fetched even if no rows came back. An empty result is not fetched again
				// unless forced or AlwaysFetch is on.
				_alreadyFetchedResourcesInRoles = true;
			}
			return _resourcesInRoles;
		}

		/// <summary> Sets the collection parameters for the collection for 'ResourcesInRoles'. These settings will be taken into account
		/// when the property ResourcesInRoles is requested or GetMultiResourcesInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort clauses to use for sorting the returned items. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersResourcesInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// These take effect on the next fetch only. Contents already loaded are not re-sorted
			// or trimmed.
			_resourcesInRoles.SortClauses=sortClauses;
			_resourcesInRoles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary> Retrieves in this Entity, the ResourcesInTasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <returns>Collection with entities of type ResourcesInTasks</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch) 
		{
			// Same flow as GetMultiResourcesInRoles, with the ResourcesInTasks collection.
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves in this Entity, the ResourcesInTasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Collection with entities of type ResourcesInTasks</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiResourcesInTasks(forceFetch, _resourcesInTasks.EntityFactoryToUse, filter);
		}

		///<summary> Retrieves in this Entity, the ResourcesInTasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <returns>Collection with entities of type ResourcesInTasks</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiResourcesInTasks(forceFetch, entityFactoryToUse, null);
		}



		/// <summary> Retrieves in this Entity, the ResourcesInTasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>Collection with entities of type ResourcesInTasks</returns>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection GetMultiResourcesInTasks(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter) 
		{
			// Same rule as GetMultiResourcesInRoles: a query runs only when unfetched, forced or
			// AlwaysFetch, and never during serialization or in design mode.
			if( ( !_alreadyFetchedResourcesInTasks || forceFetch || _alwaysFetchResourcesInTasks) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// only go to the db if we're not serializing, not deserializing inside an objectgraph and not for databinding in the designer
				if(base.ParticipatesInTransaction)
				{
					if(!_resourcesInTasks.ParticipatesInTransaction)
					{
						base.Transaction.Add(_resourcesInTasks);
					}
				}
				// To prevent issues with cascaded deletes in the selfreferencing tree, the fetch into the local collection should override the 
				// setting of the RemovedFromHierarchy value in the fetched entities.
				_resourcesInTasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_resourcesInTasks.EntityFactoryToUse = entityFactoryToUse;
				}
				_resourcesInTasks.GetMultiManyToOne(this, null, filter);
				// Reset so later direct GetMulti calls on the collection clear it as usual.
				_resourcesInTasks.SuppressClearInGetMulti=false;
				_alreadyFetchedResourcesInTasks = true;
			}
			return _resourcesInTasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'ResourcesInTasks'. These settings will be taken into account
		/// when the property ResourcesInTasks is requested or GetMultiResourcesInTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort clauses to use for sorting the returned items. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersResourcesInTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_resourcesInTasks.SortClauses=sortClauses;
			_resourcesInTasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary> Retrieves in this Entity, the Roles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <returns>Collection with entities of type Role</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch) 
		{
			// Roles has no filter overload. The join and the ID filter are built inside.
			return GetMultiRoles(forceFetch, _roles.EntityFactoryToUse);
		}

		///<summary> Retrieves in this Entity, the Roles collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <returns>Collection with entities of type Role</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Same fetch rule as the link collections.
			if( ( !_alreadyFetchedRoles || forceFetch || _alwaysFetchRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// only go to the db if we're not serializing, not deserializing inside an objectgraph and not for databinding in the designer
				if(base.ParticipatesInTransaction)
				{
					if(!_roles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_roles);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// Filters on this entity's ID through the "ResourceEntity__" alias set in
				// GetRelationsForField("Roles"). The alias and the relations must agree, or the
				// query cannot bind the filter.
				filter.Add(new FieldCompareValuePredicate(ResourceFields.ID, ComparisonOperator.Equal, ID, "ResourceEntity__"));
				// To prevent issues with cascaded deletes in the selfreferencing tree, the fetch into the local collection should override the 
				// setting of the RemovedFromHierarchy value in the fetched entities.
				_roles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_roles.EntityFactoryToUse = entityFactoryToUse;
				}
				// Runs the two-hop join, so a role linked more than once through ResourcesInRoles
				// can come back through each link.
				_roles.GetMulti(filter, GetRelationsForField("Roles"));
				_roles.SuppressClearInGetMulti=false;
				_alreadyFetchedRoles = true;
			}
			return _roles;
		}

		/// <summary> Sets the collection parameters for the collection for 'Roles'. These settings will be taken into account
		/// when the property Roles is requested or GetMultiRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort clauses to use for sorting the returned items. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_roles.SortClauses=sortClauses;
			_roles.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		/// <summary> Retrieves in this Entity, the Tasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <returns>Collection with entities of type Task</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch) 
		{
			return GetMultiTasks(forceFetch, _tasks.EntityFactoryToUse);
		}

		///<summary> Retrieves in this Entity, the Tasks collection</summary>
		/// <param name="forceFetch">Specifies if the collection needs to be refetched from the persistent storage, even if it's already available.</param>
		/// <param name="entityFactoryToUse">The entityFactory to use. Specify this to be able to use an entity sub type</param>
		/// <returns>Collection with entities of type Task</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection GetMultiTasks(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Same fetch rule as GetMultiRoles, for tasks through ResourcesInTasks.
			if( ( !_alreadyFetchedTasks || forceFetch || _alwaysFetchTasks) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// only go to the db if we're not serializing, not deserializing inside an objectgraph and not for databinding in the designer
				if(base.ParticipatesInTransaction)
				{
					if(!_tasks.ParticipatesInTransaction)
					{
						base.Transaction.Add(_tasks);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// Uses the same "ResourceEntity__" alias as GetRelationsForField("Tasks").
				filter.Add(new FieldCompareValuePredicate(ResourceFields.ID, ComparisonOperator.Equal, ID, "ResourceEntity__"));
				// To prevent issues with cascaded deletes in the selfreferencing tree, the fetch into the local collection should override the 
				// setting of the RemovedFromHierarchy value in the fetched entities.
				_tasks.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_tasks.EntityFactoryToUse = entityFactoryToUse;
				}
				// Runs the Resource to ResourcesInTasks to Task join, filtered on this entity's
				// ID.
				_tasks.GetMulti(filter, GetRelationsForField("Tasks"));
				_tasks.SuppressClearInGetMulti=false;
				_alreadyFetchedTasks = true;
			}
			return _tasks;
		}

		/// <summary> Sets the collection parameters for the collection for 'Tasks'. These settings will be taken into account
		/// when the property Tasks is requested or GetMultiTasks is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specifies the sort clauses to use for sorting the returned items. When not specified, no sorting is applied.</param>
		public virtual void SetCollectionParametersTasks(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_tasks.SortClauses=sortClauses;
			_tasks.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}
		#endregion
		
		/// <summary> Inserts the current Entity in the persistent storage using the DAO class specified.</summary>
		/// <returns>true if Insert succeeded, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">When the insert query failed</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when the Session is configured for optimistic concurrency control and the UpdateRestriction as
		///	specified by the entity's field definitions failed. </exception>
		/// <exception cref="ORMEntityValidationException">When the entity validator during insert failed</exception>
		protected override bool InsertEntity()
		{
			// The field values and the current transaction go to the DAO, so the insert joins any
			// open transaction.
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			return dao.AddNew(Fields, Transaction);
		}



		/// <summary>
		/// Adds the internals to the context passed. Used by the ContextBasedConcurrencyPredicateFactory to add internal
		/// objects to the predicates passed to the factory. Is overridden by EntityBase-inheriting EntityCollection classes to
		/// pass the entity internal objects to the predicate in context, so caller methods have ready-to-use instances of the objects
		/// in the contexts of the predicates required. 
		/// </summary>
		protected override void AddInternalsToContext()
		{
			// All four collections get the entity's context, so entities fetched into them resolve
			// against the same context.
			_resourcesInRoles.ActiveContext = base.ActiveContext;
			_resourcesInTasks.ActiveContext = base.ActiveContext;
			_roles.ActiveContext = base.ActiveContext;
			_tasks.ActiveContext = base.ActiveContext;
		}

		/// <summary> Updates the current Entity in the persistent storage using the DAO class specified.</summary>
		/// <returns>true if Update succeed, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">When the update query failed</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when the Session is configured for optimistic concurrency control and the UpdateRestriction as
		///	specified by the entity's field definitions failed. </exception>
		/// <exception cref="ORMEntityValidationException">When the entity validator during update failed</exception>
		protected override bool UpdateEntity()
		{
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			// The update runs in the entity's current transaction, if any.
			return dao.UpdateExisting(Fields, Transaction);
		}
		
		/// <summary> Updates the current Entity in the persistent storage, but filtered on the specified custom filter. In general,
		/// this method should only be called on empty but dirty entities, for example when only a filter/update restriction should
		/// be executed. Called from a LLBLGen Pro generated derived class</summary>
		/// <param name="updateRestriction">The custom DynamicUpdateRestriction.</param>
		/// <returns>true if Update succeed, false otherwise.</returns>
		/// <exception cref="ORMQueryExecutionException">When the update query failed</exception>
		/// <exception cref="ORMConcurrencyException">Thrown when the Session is configured for optimistic concurrency control and the UpdateRestriction as
		///	specified by the entity's field definitions failed. </exception>
		/// <exception cref="ORMEntityValidationException">When the entity validator during update failed</exception>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ResourceDAO dao = (ResourceDAO)CreateDAOInstance();
			// Adds the given restriction to the update's WHERE clause, so the update can match no
			// row and return false.
			return dao.UpdateExisting(Fields, Transaction, updateRestriction);
		}

		/// <summary>
		/// Initializes the class with empty data, as if it is a new Entity.
		/// </summary>
		/// <param name="validatorToUse">Validator object to use for this entity</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Here the fields are created before the related collections. InitClassFetch uses the
			// opposite order.
			this.Fields = CreateFields();
			// Set before the members are initialized, so the entity counts as new from that point
			// on.
			this.IsNew = true;

			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}


		/// <summary>
		/// Creates the IEntityFields object for this entity.
		/// </summary>
		/// <returns>IEntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.Savant.Security.Database.EntityType.ResourceEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the TypeDefaultValue provider that is used by this entity object.</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name.</summary>
		/// <returns>Dictionary with the related data objects</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> dictionaryToAdd = new Dictionary<string, object>();
			dictionaryToAdd.Add("ResourcesInRoles", _resourcesInRoles);
			dictionaryToAdd.Add("ResourcesInTasks", _resourcesInTasks);
			dictionaryToAdd.Add("Roles", _roles);
			dictionaryToAdd.Add("Tasks", _tasks);
			return dictionaryToAdd;
		}


		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// Each link collection records this entity as its container under "Resource". Roles
			// and Tasks do not, because they are read through joins.
			_resourcesInRoles = new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourcesInRolesEntityFactory());
			_resourcesInRoles.SetContainingEntityInfo(this, "Resource");
            _alwaysFetchResourcesInRoles = false;
			_alreadyFetchedResourcesInRoles = false;
			_resourcesInTasks = new ELDETEC.Savant.Security.Database.CollectionClasses.ResourcesInTasksCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.ResourcesInTasksEntityFactory());
			_resourcesInTasks.SetContainingEntityInfo(this, "Resource");
            _alwaysFetchResourcesInTasks = false;
			_alreadyFetchedResourcesInTasks = false;
			_roles = new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.RoleEntityFactory());
            _alwaysFetchRoles = false;
			_alreadyFetchedRoles = false;
			_tasks = new ELDETEC.Savant.Security.Database.CollectionClasses.TaskCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.TaskEntityFactory());
            _alwaysFetchTasks = false;
			_alreadyFetchedTasks = false;
			// Runs only after all four collections exist, so injected code can reach them.
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets an empty property dictionary, so FieldsCustomProperties has one
			// entry per field name and lookups by field name succeed.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PrimaryID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SecondaryID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TertiaryID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("State", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Description", fieldHashtable);
    	}
	


		/// <summary>Initializes the class for entity fetch</summary>
		/// <param name="iD">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="validator">The validator object for this ResourceEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			// The validator and the related collections are set before the fields are created and
			// the row is read.
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			bool wasFetchSuccessful = Fetch(iD, prefetchPathToUse, null, null);
			// A missing row leaves the entity new, so a later save inserts instead of updating.
			this.IsNew = (wasFetchSuccessful == false);

			OnInitialized();
		}



		/// <summary>Fetches the entity data, using an overloaded method.</summary>
		/// <param name="iD">PK value for Resource which data should be fetched into this Resource object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use during the fetch. Only referenced hierarchy can be used for this entity, elements in the path can only be used when their hierarchy cycle has been closed.</param>
		/// <param name="contextToUse">The context instance to use for the fetch.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance to use which field to exclude / include during the fetch</param>
		/// <returns>True if fetch succeeded, false if not</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The key is written into the fields without change tracking, because the DAO
				// reads the key from the fields to find the row.
				Fields[(int)ResourceFieldIndex.ID].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields ended in the Fetched state. When no row matches, the
				// result is false and no exception is thrown.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// Runs even when the DAO throws, so OnFetch and OnFetchComplete always come in
				// pairs.
				OnFetchComplete();
			}
		}


		/// <summary>Creates the DAO instance for this entity.</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateResourceDAO();
		}


		/// <summary>Creates a new entity collection factory instance for this entity. It is used to create related entity collections generically.</summary>
		/// <returns>a new IEntityFactory instance</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ResourceEntityFactory();
		}





		#region Class Property Declarations





		/// <summary>Returns false, as this entity is not a subtype in an inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		/// <summary>Returns the InheritanceHierarchyType value of this entity if it represent a type which is in an inheritance hierarchy, otherwise InheritanceHierarchyType.None</summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		/// <summary>The entity type value of this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue {get { return (int)ELDETEC.Savant.Security.Database.EntityType.ResourceEntity; } }
		#endregion

		/// <summary>Member names class, containing all member names which are defined on this Entity class. This class is mainly intended for O/R mapper based code.</summary>
		public static class MemberNames
		{
			/// <summary>Member name ResourcesInRoles.</summary>
			public static readonly string ResourcesInRoles = "ResourcesInRoles";
			/// <summary>Member name ResourcesInTasks.</summary>
			public static readonly string ResourcesInTasks = "ResourcesInTasks";
			/// <summary>Member name Roles.</summary>
			public static readonly string Roles = "Roles";
			/// <summary>Member name Tasks.</summary>
			public static readonly string Tasks = "Tasks";

		}
	}
}
