/*
 * Defines the abstract base for a UsersInRoles entity: a link row with a composite primary key
 * (RoleId, UserId), two dates, and lazily loaded many-to-one references to one UserEntity and one
 * RoleEntity. The constructors and the FetchUsingPK and Refetch overloads all end in the private
 * Fetch, which writes both key values into Fields and asks the UsersInRoles DAO to load the row.
 * Reading User or Role goes through GetSingleUser or GetSingleRole, which load the related entity
 * by the matching foreign key unless a per-relation "already fetched" flag says the cached
 * reference is current. Those flags, the cached references and the "returns new if not found"
 * flags are per-instance state kept in step by the SetupSync and DesetupSync helpers, by
 * serialization, and by the foreign key change hook.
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
	/// <summary>
	/// Persistence base for one user-to-role assignment, keyed by the pair (RoleId, UserId); the
	/// related User and Role are cached in fields and loaded on demand.
	/// </summary>
	[Serializable]
	public abstract class UsersInRolesEntityBase : CommonEntityBase, ISerializable
	{
		/// <summary>
		/// Cached related user; it is null until it is loaded, assigned or deserialized, and it is
		/// cleared again when the UserId foreign key changes.
		/// </summary>
		private UserEntity _user;
		/// <summary>
		/// _alreadyFetchedUser stops GetSingleUser from reloading, _alwaysFetchUser forces a reload
		/// on every read, and _userReturnsNewIfNotFound chooses between an empty new UserEntity and
		/// null when the load finds nothing.
		/// </summary>
		private bool	_alwaysFetchUser, _alreadyFetchedUser, _userReturnsNewIfNotFound;
		private RoleEntity _role;
		private bool	_alwaysFetchRole, _alreadyFetchedRole, _roleReturnsNewIfNotFound;
		/// <summary>
		/// Static and shared by all instances, filled once by the static constructor.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		public static class MemberNames
		{
			public static readonly string User = "User";
			public static readonly string Role = "Role";
		}


		/// <summary>
		/// Builds the shared custom property tables once, before any instance or static member is
		/// used.
		/// </summary>
		static UsersInRolesEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>
		/// Starts a new, unsaved entity with empty fields and no related entities loaded.
		/// </summary>
		public UsersInRolesEntityBase()
		{
			InitClassEmpty(null);
		}


		/// <summary>
		/// Loads the row with this key pair; if no row matches, the instance stays marked as new
		/// with the key values already written.
		/// </summary>
		public UsersInRolesEntityBase(System.Guid roleId, System.Guid userId)
		{
			InitClassFetch(roleId, userId, null, null);
		}

		public UsersInRolesEntityBase(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(roleId, userId, null, prefetchPathToUse);
		}
		public UsersInRolesEntityBase(System.Guid roleId, System.Guid userId, IValidator validator)
		{
			InitClassFetch(roleId, userId, validator, null);
		}
		/// <summary>
		/// Restores the cached related entities and their flags from the names written by
		/// GetObjectData; these names must stay the same in both methods.
		/// </summary>
		protected UsersInRolesEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_user = (UserEntity)info.GetValue("_user", typeof(UserEntity));
			if(_user!=null)
			{
				// Subscribes again to the user's AfterSave event, because event subscriptions are
				// not restored by deserialization.
				_user.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_userReturnsNewIfNotFound = info.GetBoolean("_userReturnsNewIfNotFound");
			_alwaysFetchUser = info.GetBoolean("_alwaysFetchUser");
			_alreadyFetchedUser = info.GetBoolean("_alreadyFetchedUser");
			_role = (RoleEntity)info.GetValue("_role", typeof(RoleEntity));
			if(_role!=null)
			{
				_role.AfterSave += new EventHandler(OnEntityAfterSave);
			}
			_roleReturnsNewIfNotFound = info.GetBoolean("_roleReturnsNewIfNotFound");
			_alwaysFetchRole = info.GetBoolean("_alwaysFetchRole");
			_alreadyFetchedRole = info.GetBoolean("_alreadyFetchedRole");

			// Runs only after all related fields are restored, so the base can finish rebuilding
			// field and persistence information.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>
		/// Runs when a foreign key field is set directly; the cached related entity for that key is
		/// dropped and its fetched flag is cleared, so the next read of User or Role loads the
		/// entity that matches the new key.
		/// </summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((UsersInRolesFieldIndex)fieldIndex)
			{
				case UsersInRolesFieldIndex.RoleId:
					// Signals the old role but does not reset foreign key fields, because RoleId
					// has just been given its new value.
					DesetupSyncRole(true, false);
					_alreadyFetchedRole = false;
					break;
				case UsersInRolesFieldIndex.UserId:
					DesetupSyncUser(true, false);
					_alreadyFetchedUser = false;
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
			// A related entity is written as null when this entity is marked for deletion, so it
			// is not carried along with an entity that is being deleted.
			info.AddValue("_user", (!this.MarkedForDeletion ? _user : null));
			info.AddValue("_userReturnsNewIfNotFound", _userReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchUser", _alwaysFetchUser);
			info.AddValue("_alreadyFetchedUser", _alreadyFetchedUser);
			info.AddValue("_role", (!this.MarkedForDeletion ? _role : null));
			info.AddValue("_roleReturnsNewIfNotFound", _roleReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchRole", _alwaysFetchRole);
			info.AddValue("_alreadyFetchedRole", _alreadyFetchedRole);

			base.GetObjectData(info, context);
		}


		/// <summary>
		/// After XML reading the fetched flags only mirror whether the XML held each related
		/// entity, so a missing one is loaded on first read.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedUser = (_user != null);
			_alreadyFetchedRole = (_role != null);
		}


		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>
		/// Maps a navigation name to its single relation; any other name, including null, gives an
		/// empty collection.
		/// </summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "User":
					toReturn.Add(UsersInRolesEntity.Relations.UserEntityUsingUserId);
					break;
				case "Role":
					toReturn.Add(UsersInRolesEntity.Relations.RoleEntityUsingRoleId);
					break;
				default:
					break;
			}
			return toReturn;
		}



		/// <summary>
		/// Used when a related entity arrives from outside, for example from prefetching; the flag
		/// is set before assignment so the getter does not load the entity again.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "User":
					_alreadyFetchedUser = true;
					this.User = (UserEntity)entity;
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
		/// Links the given entity as User or Role and registers for its changes; names that are not
		/// recognised are ignored.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "User":
					SetupSyncUser(relatedEntity);
					break;
				case "Role":
					SetupSyncRole(relatedEntity);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Unlinks the current User or Role; the foreign key fields are reset to match the removed
		/// link.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "User":
					DesetupSyncUser(false, true);
					break;
				case "Role":
					DesetupSyncRole(false, true);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Returns an empty list, since this entity declares no related entities that depend on it.
		/// </summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}
		/// <summary>
		/// Lists only the related User and Role already held in memory; references that were never
		/// loaded are left out and no loading is triggered.
		/// </summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_user != null)
			{
				toReturn.Add(_user);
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
		public bool FetchUsingPK(System.Guid roleId, System.Guid userId)
		{
			return FetchUsingPK( roleId,  userId, null, null, null);
		}

		public bool FetchUsingPK(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK( roleId,  userId, prefetchPathToUse, null, null);
		}

		public bool FetchUsingPK(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK( roleId,  userId, prefetchPathToUse, contextToUse, null);
		}
		

		/// <summary>
		/// Every FetchUsingPK overload ends here; the result is true only when the row was found
		/// and loaded.
		/// </summary>
		public bool FetchUsingPK(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch( roleId,  userId, prefetchPathToUse, contextToUse, excludedIncludedFields );
		}

	
		/// <summary>
		/// Reloads by the key values currently in Fields, so a key changed since the last fetch
		/// loads a different row.
		/// </summary>
		public override bool Refetch()
		{
			return Fetch(this.RoleId, this.UserId, null, null, null);
		}

		/// <summary>
		/// Reads the null state of the stored field object, while TestCurrentFieldValueForNull asks
		/// the base about the current value.
		/// </summary>
		public bool TestOriginalFieldValueForNull(UsersInRolesFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		public bool TestCurrentFieldValueForNull(UsersInRolesFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		public override List<IEntityRelation> GetAllRelations()
		{
			return new UsersInRolesRelations().GetAllRelations();
		}




		public UserEntity GetSingleUser()
		{
			return GetSingleUser(false);
		}

		/// <summary>
		/// Loads the related user by UserId when it has not been fetched, when forceFetch is true,
		/// or when AlwaysFetchUser is set; no load happens while serializing, deserializing or in
		/// design mode. For example, after a failed load _alreadyFetchedUser stays false, so the
		/// next read of User tries again.
		/// </summary>
		public virtual UserEntity GetSingleUser(bool forceFetch)
		{
			if( ( !_alreadyFetchedUser || forceFetch || _alwaysFetchUser) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// The base can turn lazy loading off for this relation; the code below then still
				// decides what to assign to User.
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(UsersInRolesEntity.Relations.UserEntityUsingUserId);

				UserEntity newEntity = new UserEntity();

				if(this.ParticipatesInTransaction)
				{
					// The new entity joins this entity's transaction so its fetch runs on the same
					// connection; it is removed again below if nothing was found.
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					fetchResult = newEntity.FetchUsingPK(this.UserId);
				}
				if(fetchResult)
				{
					if( this.ActiveContext != null )
					{
						// With an active context, the instance already tracked by that context is
						// used instead of the freshly loaded copy.
						newEntity = (UserEntity)this.ActiveContext.Get(newEntity);
					}
					User = newEntity;
				}
				else
				{
					// Not found: by default an empty new UserEntity is assigned, but when lazy
					// loading was skipped an existing user is kept and only a null user is
					// replaced.
					if(_userReturnsNewIfNotFound)
					{
						if( shouldProcessFetch || (!shouldProcessFetch && _user == null ))
						{
							User = newEntity;
						}
					}
					else
					{
						User = null;
					}
				}
				// Only a successful load counts as fetched, so a failed or skipped load is
				// repeated on the next read.
				_alreadyFetchedUser = fetchResult;

				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			
			return _user;
		}


		public RoleEntity GetSingleRole()
		{
			return GetSingleRole(false);
		}

		/// <summary>
		/// Same logic as GetSingleUser, for the role found by RoleId and its own set of flags.
		/// </summary>
		public virtual RoleEntity GetSingleRole(bool forceFetch)
		{
			if( ( !_alreadyFetchedRole || forceFetch || _alwaysFetchRole) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(UsersInRolesEntity.Relations.RoleEntityUsingRoleId);

				RoleEntity newEntity = new RoleEntity();

				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}

				bool fetchResult = false;
				if(shouldProcessFetch)
				{
					// Loads the role by the RoleId stored in this entity's fields.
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
					// Not found: an empty new RoleEntity is assigned by default; when lazy loading
					// was skipped an existing role is kept.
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
		/// Inserts the current field values through a DAO and the current transaction, if any.
		/// </summary>
		protected override bool InsertEntity()
		{
			UsersInRolesDAO dao = (UsersInRolesDAO)this.CreateDAOInstance();
			return dao.AddNew(Fields, this.Transaction);
		}
		/// <summary>
		/// Passes this entity's active context on to the related entities that are already loaded.
		/// </summary>
		protected override void AddInternalsToContext()
		{
			if(_user != null)	
			{
				_user.ActiveContext = ActiveContext;
			}
			if(_role != null)	
			{
				_role.ActiveContext = ActiveContext;
			}
		}

		protected override bool UpdateEntity()
		{
			UsersInRolesDAO dao = (UsersInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction);
		}

		/// <summary>
		/// The update is limited by the extra predicate as well as the key.
		/// </summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			UsersInRolesDAO dao = (UsersInRolesDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(Fields, this.Transaction, updateRestriction);
		}
	
		/// <summary>
		/// Order matters: Fields must exist before InitClassMembers runs, so code reached through
		/// PerformDependencyInjection and OnInitClassMembersComplete sees them.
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
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity);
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
		/// Always returns both keys, with null values for references not held in memory.
		/// </summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("User", _user);
			toReturn.Add("Role", _role);
			return toReturn;
		}



		/// <summary>
		/// Unlike InitClassEmpty, members are reset before Fields are created, and IsNew reflects
		/// whether the fetch found the row.
		/// </summary>
		protected virtual void InitClassFetch(System.Guid roleId, System.Guid userId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			Fields = CreateFields();
			IsNew = !Fetch(roleId, userId, prefetchPathToUse, null, null);
			OnInitialized();
		}

		/// <summary>
		/// Resets the cached related entities and all flags, so by default a missing related row
		/// gives an empty new entity instead of null.
		/// </summary>
		private void InitClassMembers()
		{
			_user = null;
			_userReturnsNewIfNotFound = true;
			_alwaysFetchUser = false;
			_alreadyFetchedUser = false;
			_role = null;
			_roleReturnsNewIfNotFound = true;
			_alwaysFetchRole = false;
			_alreadyFetchedRole = false;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		/// <summary>
		/// Adds one empty per-field dictionary for each of the four fields, keyed by field name;
		/// the entity-level dictionary stays empty.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;

			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("RoleId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("AssignationDate", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ExpirationDate", fieldHashtable);
		}

		/// <summary>
		/// Detaches the current user and clears the cache; resetFKFields says whether the UserId
		/// field is reset along with it.
		/// </summary>
		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", UsersInRolesEntity.Relations.UserEntityUsingUserId, true, signalRelatedEntity, "UsersInRoles", resetFKFields, new int[] { (int)UsersInRolesFieldIndex.UserId } );
			_user = null;
		}
	
		/// <summary>
		/// Re-linking the same instance does nothing; otherwise the old user is detached with its
		/// foreign key reset, and then the new one is attached.
		/// </summary>
		private void SetupSyncUser(IEntity relatedEntity)
		{
			if(_user == relatedEntity)
			{
				return;
			}

			DesetupSyncUser(true, true);

			_user = (UserEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _user, new PropertyChangedEventHandler( OnUserPropertyChanged ), "User", UsersInRolesEntity.Relations.UserEntityUsingUserId, true, ref _alreadyFetchedUser, new string[] {  } );
		}

		/// <summary>
		/// Every property name reaches the default branch, so changes on the user are received but
		/// nothing is done with them.
		/// </summary>
		private void OnUserPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary>
		/// Same as DesetupSyncUser, for the role and the RoleId field.
		/// </summary>
		private void DesetupSyncRole(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", UsersInRolesEntity.Relations.RoleEntityUsingRoleId, true, signalRelatedEntity, "UsersInRoles", resetFKFields, new int[] { (int)UsersInRolesFieldIndex.RoleId } );
			_role = null;
		}
	
		/// <summary>
		/// Same as SetupSyncUser, for the role.
		/// </summary>
		private void SetupSyncRole(IEntity relatedEntity)
		{
			if(_role == relatedEntity)
			{
				return;
			}

			DesetupSyncRole(true, true);

			_role = (RoleEntity)relatedEntity;
			this.PerformSetupSyncRelatedEntity( _role, new PropertyChangedEventHandler( OnRolePropertyChanged ), "Role", UsersInRolesEntity.Relations.RoleEntityUsingRoleId, true, ref _alreadyFetchedRole, new string[] {  } );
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
		/// Both key fields are written even on an entity that already has values, so the DAO loads
		/// by exactly the given pair; OnFetchComplete runs even when the DAO throws.
		/// </summary>
		private bool Fetch(System.Guid roleId, System.Guid userId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				Fields[(int)UsersInRolesFieldIndex.RoleId].ForcedCurrentValueWrite(roleId);
				Fields[(int)UsersInRolesFieldIndex.UserId].ForcedCurrentValueWrite(userId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// The DAO leaves the state at Fetched only when a row was found, so a missing row
				// gives false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateUsersInRolesDAO();
		}

		protected override IEntityFactory CreateEntityFactory()
		{
			return new UsersInRolesEntityFactory();
		}


		#region Custom Property Hashtable Setup
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return UsersInRolesEntity.CustomProperties;}}

		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties;}}

		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return UsersInRolesEntity.FieldsCustomProperties;}}
		#endregion


		#region Included code

		#endregion

		#region Custom Entity code

		#endregion

		#region Class Property Declarations

		/// <summary>
		/// Returns a new relations object on every call.
		/// </summary>
		public static UsersInRolesRelations Relations
		{
			get	{ return new UsersInRolesRelations(); }
		}

		/// <summary>
		/// Builds a prefetch element from the first relation for "User"; this depends on that name
		/// matching the case in GetRelationsForField.
		/// </summary>
		public static IPrefetchPathElement PrefetchPathUser
		{
			get	
			{
				return new PrefetchPathElement(new UserCollection(), (IEntityRelation)GetRelationsForField("User")[0], (int)EntityType.UsersInRolesEntity, (int)EntityType.UserEntity, 0, null, null, null, "User", RelationType.ManyToOne);
			}
		}

		public static IPrefetchPathElement PrefetchPathRole
		{
			get	
			{
				return new PrefetchPathElement(new RoleCollection(), (IEntityRelation)GetRelationsForField("Role")[0], (int)EntityType.UsersInRolesEntity, (int)EntityType.RoleEntity, 0, null, null, null, "Role", RelationType.ManyToOne);
			}
		}


		/// <summary> The RoleId property of the Entity UsersInRoles<br/><br/></summary>
		public virtual System.Guid RoleId
		{
			// Part of the composite primary key; setting it runs PerformDesyncSetupFKFieldChange,
			// which drops the cached Role.
			get { return (System.Guid)GetValue((int)UsersInRolesFieldIndex.RoleId, true); }
			set	{ SetValue((int)UsersInRolesFieldIndex.RoleId, value, true); }
		}
		/// <summary> The UserId property of the Entity UsersInRoles<br/><br/></summary>
		public virtual System.Guid UserId
		{
			get { return (System.Guid)GetValue((int)UsersInRolesFieldIndex.UserId, true); }
			set	{ SetValue((int)UsersInRolesFieldIndex.UserId, value, true); }
		}
		/// <summary> The AssignationDate property of the Entity UsersInRoles<br/><br/></summary>
		public virtual System.DateTime AssignationDate
		{
			get { return (System.DateTime)GetValue((int)UsersInRolesFieldIndex.AssignationDate, true); }
			set	{ SetValue((int)UsersInRolesFieldIndex.AssignationDate, value, true); }
		}
		/// <summary> The ExpirationDate property of the Entity UsersInRoles<br/><br/></summary>
		public virtual System.Nullable<System.DateTime> ExpirationDate
		{
			// Nullable; a database NULL reads as a null value.
			get { return (System.Nullable<System.DateTime>)GetValue((int)UsersInRolesFieldIndex.ExpirationDate, false); }
			set	{ SetValue((int)UsersInRolesFieldIndex.ExpirationDate, value, true); }
		}


		/// <summary>
		/// The getter may load from the database. The setter does not assign _user directly: it
		/// asks the new or old user to link or unlink this entity, except during deserialization.
		/// </summary>
		[Browsable(false)]
		public virtual UserEntity User
		{
			get	{ return GetSingleUser(false); }
			set 
			{
				if(this.IsDeserializing)
				{
					SetupSyncUser(value);
				}
				else
				{
					if(value==null)
					{
						if(_user != null)
						{
							// Unlinking goes through the current user, passing this entity's
							// navigation name on that side.
							_user.UnsetRelatedEntity(this, "UsersInRoles");
						}
					}
					else
					{
						// Assigning the user already linked does nothing.
						if(_user!=value)
						{
							value.SetRelatedEntity(this, "UsersInRoles");
						}
					}
				}
			}
		}
		[Browsable(false)]
		public bool AlwaysFetchUser
		{
			get	{ return _alwaysFetchUser; }
			set	{ _alwaysFetchUser = value; }
		}

		/// <summary>
		/// Setting this to false when it was true also clears User, so the next read loads again.
		/// </summary>
		[Browsable(false)]
		public bool AlreadyFetchedUser
		{
			get { return _alreadyFetchedUser;}
			set 
			{
				if(_alreadyFetchedUser && !value)
				{
					this.User = null;
				}
				_alreadyFetchedUser = value;
			}
		}

		[Browsable(false)]
		public bool UserReturnsNewIfNotFound
		{
			get	{ return _userReturnsNewIfNotFound; }
			set	{ _userReturnsNewIfNotFound = value; }
		}

		/// <summary>
		/// Works the same way as User, for the role.
		/// </summary>
		[Browsable(false)]
		public virtual RoleEntity Role
		{
			get	{ return GetSingleRole(false); }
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
							_role.UnsetRelatedEntity(this, "UsersInRoles");
						}
					}
					else
					{
						if(_role!=value)
						{
							value.SetRelatedEntity(this, "UsersInRoles");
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

		/// <summary>
		/// Same rule as AlreadyFetchedUser: changing it from true to false clears Role.
		/// </summary>
		[Browsable(false)]
		public bool AlreadyFetchedRole
		{
			get { return _alreadyFetchedRole;}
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

		/// <summary>
		/// This entity is not part of an inheritance hierarchy, as the two overrides here report.
		/// </summary>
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


		/// <summary>
		/// The entity name and type value used by the base; the value matches the EntityType used
		/// in CreateFields.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName {get { return "UsersInRolesEntity";}}
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity; } }
	}
}
