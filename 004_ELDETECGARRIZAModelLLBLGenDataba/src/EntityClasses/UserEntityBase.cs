using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'User'.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class UserEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection	_token;
		private bool	_alwaysFetchToken, _alreadyFetchedToken;
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection	_usersInRoles;
		private bool	_alwaysFetchUsersInRoles, _alreadyFetchedUsersInRoles;
		private ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection	_roles;
		private bool	_alwaysFetchRoles, _alreadyFetchedRoles;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		static UserEntityBase()
		{
			// The custom-property tables are filled once per type, before any instance or static
			// accessor uses them.
			SetupCustomPropertyHashtables();
		}

		public UserEntityBase()
		{
			InitClassEmpty(null);
		}
		
		/// <summary>Initializes a new instance of the <see cref="UserEntityBase"/> class.</summary>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		public UserEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}

		/// <summary>Initializes a new instance of the <see cref="UserEntityBase"/> class.</summary>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		public UserEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
		/// <summary>Initializes a new instance of the UserEntityBase</summary>
		/// <param name="id">PK value for User which data should be fetched into this User object. If the value is not specified, a new entity is created.</param>
		/// <param name="validator">The custom validator object for this UserEntity</param>
		public UserEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}

		/// <summary>Protected constructor for deserialization.</summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		protected UserEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// deserialize member data
			_token = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection)info.GetValue("_token", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection));
			_alwaysFetchToken = info.GetBoolean("_alwaysFetchToken");
			_alreadyFetchedToken = info.GetBoolean("_alreadyFetchedToken");
			_usersInRoles = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection)info.GetValue("_usersInRoles", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection));
			_alwaysFetchUsersInRoles = info.GetBoolean("_alwaysFetchUsersInRoles");
			_alreadyFetchedUsersInRoles = info.GetBoolean("_alreadyFetchedUsersInRoles");
			_roles = (ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection)info.GetValue("_roles", typeof(ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection));
			_alwaysFetchRoles = info.GetBoolean("_alwaysFetchRoles");
			_alreadyFetchedRoles = info.GetBoolean("_alreadyFetchedRoles");


			// This runs after every member is restored, so field and persistence info are tied
			// back to the live provider singletons before the object is used.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field is changed. If the field maps onto a relation for which the entity
		/// has a navigator set, that navigator will be changed to a new instance or updated if already set. If a related entity is available using this FK
		/// field it will be set as well.
		/// </summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}




		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
				

		/// <summary>Performs post-deserialization cleanup. It will correctly reset the AlreadyFetchedXX flags for the collections which have been serialized and related
		/// entity fields which are populated if available with the deserialized related entity instance. If the referenced entities were not serialized, the referenced entities
		/// are not populated.</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading XML the loaded flags are rebuilt from the contents. A non-empty
			// collection counts as already fetched, while an empty one will be fetched lazily on
			// first access, because an empty collection may simply not have been serialized.
			_alreadyFetchedToken = (_token.Count > 0);
			_alreadyFetchedUsersInRoles = (_usersInRoles.Count > 0);
			_alreadyFetchedRoles = (_roles.Count > 0);
		}




		/// <summary>Returns the relations of this entity (entity-type) which represent the relation of this entity's entity-type with the field represented by the
		/// passed in fieldIndex.</summary>
		/// <param name="fieldName">the fieldname for which the relations have to be collected</param>
		/// <returns>relation or relations for this entity-type with passed in fieldIndex</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Returns the relations of this entity (entity-type) which represent the relation of this entity's entity-type with the field represented by the
		/// passed in fieldIndex.</summary>
		/// <param name="fieldName">the fieldname for which the relations have to be collected</param>
		/// <returns>relation or relations for this entity-type with passed in fieldIndex</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "Token":
					toReturn.Add(Relations.TokenEntityUsingUserId);
					break;
				case "UsersInRoles":
					toReturn.Add(Relations.UsersInRolesEntityUsingUserId);
					break;
				case "Roles":
					// The m:n path goes through the link table in two joins. The aliases chain
					// them: the user side is "UserEntity__", the link table is "UsersInRoles_",
					// and the role side has no alias so it maps to the collection being fetched.
					// GetMultiRoles filters on "UserEntity__", so these names must stay in step
					// with it.
					toReturn.Add(Relations.UsersInRolesEntityUsingUserId, "UserEntity__", "UsersInRoles_", JoinHint.None);
					toReturn.Add(UsersInRolesEntityBase.Relations.RoleEntityUsingRoleId, "UsersInRoles_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Gets all related data objects, based on the relations the entity participates in.</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Token", _token);
			toReturn.Add("UsersInRoles", _usersInRoles);
			toReturn.Add("Roles", _roles);
			return toReturn;
		}

		/// <summary>Populates the object with data for its properties</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set for the property, which will be set in a typesafe manner.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Token":
					// The collection counts as fetched even when entity is null, so a prefetch
					// that found no related rows does not trigger a lazy fetch later.
					_alreadyFetchedToken = true;
					if(entity!=null)
					{
						this.Token.Add((TokenEntity)entity);
					}
					break;
				case "UsersInRoles":
					_alreadyFetchedUsersInRoles = true;
					if(entity!=null)
					{
						this.UsersInRoles.Add((UsersInRolesEntity)entity);
					}
					break;
				case "Roles":
					// Roles is marked as fetched here too, so a prefetched but empty role set is
					// not queried again on first access.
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

		/// <summary>Adds a running entity to the related entity. This method is used by the runtime library and isn't meant to be used publicly.</summary>
		/// <param name="relatedEntity">Running entity. This entity will be added to the related entity.</param>
		/// <param name="fieldName">Name of the fieldname on which the relation this relatedEntity participates in is present.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				// Only the two direct 1:n collections are handled. Roles is reached through the
				// link table, so it has no running-entity sync here and other names are ignored.
				case "Token":
					_token.Add((TokenEntity)relatedEntity);
					break;
				case "UsersInRoles":
					_usersInRoles.Add((UsersInRolesEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Removes a running entity to the related entity. This method is used by the runtime library and isn't meant to be used publicly.</summary>
		/// <param name="relatedEntity">Running entity. This entity will be removed from the related entity.</param>
		/// <param name="fieldName">Name of the fieldname on which the relation this relatedEntity participates in is present.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the related entity, otherwise it won't.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			// Removal is only handled for the direct 1:n collections; any other field name, Roles
			// included, does nothing.
			switch(fieldName)
			{
				case "Token":
					base.PerformRelatedEntityRemoval(_token, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "UsersInRoles":
					base.PerformRelatedEntityRemoval(_usersInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}
	
		/// <summary>Gets a list of all entities this Entity references and will exclude self references. Will be used when deleting entities, which should
		/// only remove the referenced entities.</summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// The list is always empty: this entity has no many-to-one relation, so it depends on
			// no other entity when deleting.
			List<IEntity> dependingRelatedEntities = new List<IEntity>();

			return dependingRelatedEntities;
		}

		/// <summary>Gets a list of all entities which depend on this entity (the parent entities of this entity). Will be used when deleting entities, which should
		/// only remove the referenced entities.</summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{	
			// The list is always empty, so no parent entity is removed along with this one when it
			// is deleted.
			List<IEntity> dependentRelatedEntities = new List<IEntity>();

			return dependentRelatedEntities;
		}

		/// <summary>Gets a list of all the EntityCollections that are directly referenced by this Entity. Used for recursive saves.</summary>
		/// <returns>Collection with 0..n EntityCollections</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{	
			// Only the 1:n collections are returned for recursive saves. Roles is left out because
			// role membership is saved through the UsersInRoles link rows.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_token);
			toReturn.Add(_usersInRoles);

			return toReturn;

		}


		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static UserRelations Relations
		{
			get { return new UserRelations(); }
		}

		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Token' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathToken
		{
			// Index 0 is used because GetRelationsForField("Token") always holds exactly one
			// relation.
			get { return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection(), (IEntityRelation)GetRelationsForField("Token")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity, 0, null, null, null, "Token", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'UsersInRoles' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathUsersInRoles
		{
			// GetRelationsForField("UsersInRoles") always returns exactly one relation, so index 0
			// is valid.
			get { return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection(), (IEntityRelation)GetRelationsForField("UsersInRoles")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UsersInRolesEntity, 0, null, null, null, "UsersInRoles", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Role' for this entity.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathRoles
		{
			get
			{
				// Relations builds a new UserRelations on every access, so setting aliases here
				// changes only this relation instance and not any shared one.
				IEntityRelation intermediateRelation = Relations.UsersInRolesEntityUsingUserId;
				// The link table gets the same "UsersInRoles_" alias used in
				// GetRelationsForField("Roles"), so the intermediate relation matches the join
				// list passed as the last-but-one argument.
				intermediateRelation.SetAliases(string.Empty, "UsersInRoles_");
				return new PrefetchPathElement(new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection(), intermediateRelation, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("Roles"), "Roles", RelationType.ManyToMany);
			}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "UserEntity"; }
		}

		/// <summary>Returns the custom properties for this entity type.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return CustomProperties;}}

		/// <summary>Returns the custom properties for the fields of this entity type.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;} }

		/// <summary>Returns the custom properties for the fields of this entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}

		/// <summary>The Id property of the Entity User<br/><br/></summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)UserFieldIndex.Id, true); }
			set	{ SetValue((int)UserFieldIndex.Id, value, true); }
		}

		/// <summary>The Login property of the Entity User<br/><br/></summary>
		public virtual System.String Login
		{
			get { return (System.String)GetValue((int)UserFieldIndex.Login, true); }
			set	{ SetValue((int)UserFieldIndex.Login, value, true); }
		}

		/// <summary>The FirstName property of the Entity User<br/><br/></summary>
		public virtual System.String FirstName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.FirstName, true); }
			set	{ SetValue((int)UserFieldIndex.FirstName, value, true); }
		}

		/// <summary>The LastName property of the Entity User<br/><br/></summary>
		public virtual System.String LastName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.LastName, true); }
			set	{ SetValue((int)UserFieldIndex.LastName, value, true); }
		}

		/// <summary>The Email property of the Entity User<br/><br/></summary>
		public virtual System.String Email
		{
			get { return (System.String)GetValue((int)UserFieldIndex.Email, true); }
			set	{ SetValue((int)UserFieldIndex.Email, value, true); }
		}

		/// <summary>The IsActive property of the Entity User<br/><br/></summary>
		public virtual System.Int32 IsActive
		{
			// The flag is stored as an Int32 and not as a bool, so callers compare against
			// numbers.
			get { return (System.Int32)GetValue((int)UserFieldIndex.IsActive, true); }
			set	{ SetValue((int)UserFieldIndex.IsActive, value, true); }
		}

		/// <summary>The IsAnonymous property of the Entity User<br/><br/></summary>
		public virtual System.Int32 IsAnonymous
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.IsAnonymous, true); }
			set	{ SetValue((int)UserFieldIndex.IsAnonymous, value, true); }
		}

		/// <summary>The PasswordModificationDate property of the Entity User<br/><br/></summary>
		public virtual System.Nullable<System.DateTime> PasswordModificationDate
		{
			// This is the only getter that passes false, because the column is nullable; the
			// result may be null when no password change date is stored.
			get { return (System.Nullable<System.DateTime>)GetValue((int)UserFieldIndex.PasswordModificationDate, false); }
			set	{ SetValue((int)UserFieldIndex.PasswordModificationDate, value, true); }
		}

		/// <summary>The ShouldChangePassword property of the Entity User<br/><br/></summary>
		public virtual System.Int32 ShouldChangePassword
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.ShouldChangePassword, true); }
			set	{ SetValue((int)UserFieldIndex.ShouldChangePassword, value, true); }
		}

		/// <summary>The Salt property of the Entity User<br/><br/></summary>
		public virtual System.Byte[] Salt
		{
			get { return (System.Byte[])GetValue((int)UserFieldIndex.Salt, true); }
			set	{ SetValue((int)UserFieldIndex.Salt, value, true); }
		}

		/// <summary>The HashedPassword property of the Entity User<br/><br/></summary>
		public virtual System.Byte[] HashedPassword
		{
			get { return (System.Byte[])GetValue((int)UserFieldIndex.HashedPassword, true); }
			set	{ SetValue((int)UserFieldIndex.HashedPassword, value, true); }
		}

		/// <summary>The ResetPassword property of the Entity User<br/><br/></summary>
		public virtual System.Int32 ResetPassword
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.ResetPassword, true); }
			set	{ SetValue((int)UserFieldIndex.ResetPassword, value, true); }
		}

		/// <summary>The Type property of the Entity User<br/><br/></summary>
		public virtual System.Int32 Type
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.Type, true); }
			set	{ SetValue((int)UserFieldIndex.Type, value, true); }
		}

		/// <summary>Retrieves all related entities of type 'TokenEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection Token
		{
			get { return GetMultiToken(false); }
		}
		
		/// <summary>Gets or sets a value indicating whether the 'Token' collection is already fetched. Setting it to false will clear the collection if not empty.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedToken
		{
			// Setting this back to false after a load clears the collection, so the next access
			// starts from an empty set and fetches again. Setting it to true never fetches
			// anything.
			get { return _alreadyFetchedToken;}
			set 
			{ 
				if(_alreadyFetchedToken && !value && (_token != null))
				{
					_token.Clear();
				}
				_alreadyFetchedToken = value;
			}
		}
		
		/// <summary>Retrieves all related entities of type 'UsersInRolesEntity' using a relation of type '1:n'.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection UsersInRoles
		{
			get { return GetMultiUsersInRoles(false); }
		}

		
		/// <summary>Gets or sets a value indicating whether the 'UsersInRoles' collection is already fetched. Setting it to false will clear the collection if not empty.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedUsersInRoles
		{
			// Turning this from true to false clears the loaded link rows, so the next read of
			// UsersInRoles queries them again.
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
		
		/// <summary>Gets or sets a value indicating whether the 'Token' collection should always be refetched, unless it's present in a prefetch path. By default this property is set false. When true, this UserEntity instance will run each time you ask for the
		/// collection and will by-pass all caching.
		/// </summary>
		[Browsable(false)]
		public bool AlwaysFetchToken 
		{
			get { return _alwaysFetchToken; }
			set { _alwaysFetchToken = value; }
		}
		/// <summary>Gets or sets a value indicating whether the 'UsersInRoles' collection should always be refetched, unless it's present in a prefetch path. By default this property is set false. When true, this UserEntity instance will run each time you ask for the
		/// collection and will by-pass all caching.
		/// </summary>
		[Browsable(false)]
		public bool AlwaysFetchUsersInRoles 
		{
			get { return _alwaysFetchUsersInRoles; }
			set { _alwaysFetchUsersInRoles = value; }
		}
		/// <summary>Retrieves all related entities of type 'RoleEntity' using a relation of type 'm:n'.</summary>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection Roles
		{
			get { return GetMultiRoles(false); }
		}
		/// <summary>Gets or sets a value indicating whether the 'Roles' collection should always be refetched, unless it's present in a prefetch path. By default this property is set false. When true, this UserEntity instance will run each time you ask for the
		/// collection and will by-pass all caching.
		/// </summary>
		[Browsable(false)]
		public bool AlwaysFetchRoles 
		{
			get { return _alwaysFetchRoles; }
			set { _alwaysFetchRoles = value; }
		}
		/// <summary>Gets or sets a value indicating whether the 'Roles' collection is already fetched. Setting it to false will clear the collection if not empty.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedRoles
		{
			// Turning this from true to false empties the loaded roles, so the next read of Roles
			// runs the m:n query again.
			get { return _alreadyFetchedRoles;}
			set 
			{ 
				if(_alreadyFetchedRoles && !value && (_roles != null))
				{
					_roles.Clear();
				}
				_alreadyFetchedRoles = value;
			}
		}

		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
						

		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity; }
		}

		#endregion
		#region Included Member Name Definitions
		
		/// <summary>Member name definitions for strong-typed referencing to members.</summary>
		public static class MemberNames
		{
			/// <summary>Member name Token</summary>
			public static readonly string Token = "Token";
			/// <summary>Member name UsersInRoles</summary>
			public static readonly string UsersInRoles = "UsersInRoles";
			/// <summary>Member name Roles</summary>
			public static readonly string Roles = "Roles";
		}
		#endregion
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <returns>true if the fetch found the requested object in the database, false otherwise.</returns> 
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}
		
		
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <returns>true if the fetch found the requested object in the database, false otherwise.</returns> 
		/// <param name="id">PK value for User which data should be fetched into this User object</param><param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		
		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <returns>true if the fetch found the requested object in the database, false otherwise.</returns> 
		/// <param name="id">PK value for User which data should be fetched into this User object</param><param name="prefetchPathToUse">Prefetch path to use for fetch</param><param name="contextToUse">Context to use for fetch</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, null);
		}


		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <returns>true if the fetch found the requested object in the database, false otherwise.</returns> 
		/// <param name="id">PK value for User which data should be fetched into this User object</param><param name="prefetchPathToUse">Prefetch path to use for fetch</param><param name="contextToUse">Context to use for fetch</param><param name="excludedIncludedFields">ExcludeIncludeFieldsList instance to define the fields to include or exclude in the fetch, and whether to exclude or include fields when fetching related entities</param>
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary>Refetches the entity from the persistent storage.</summary>
		/// <returns>true if the entity was found in the database, false otherwise</returns>
		public override bool Refetch()
		{
			// The fetch uses the current Id value, so if the Id was changed and not yet saved, the
			// refetch loads that other row.
			return Fetch(Id, null, null, null);
		}

		/// <summary>Tests the original value of the specified fieldIndex for null.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>True if the original value is considered to be NULL in the database, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(UserFieldIndex fieldIndex)
		{
			// This reads the field's null flag, which shows whether the stored value is NULL; a
			// value assigned but not yet saved does not change it.
			return ((IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}


		/// <summary>Tests the indicated field for null, default value is considered to be NULL as well. This test uses the current field value</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>True if the current value is considered to be NULL in the database or the current value is the type default value, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(UserFieldIndex fieldIndex)
		{
			// Unlike the original-value test, this also treats a type default, such as 0 or
			// Guid.Empty, as null.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Returns the relations for this entity, using the relations the passed type participates in</summary>
		/// <returns>ReadOnly collection with IEntityRelation objects. </returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new UserRelations().GetAllRelations();
		}


		#region Ext
		/// <summary>Retrieves all related entities of type 'TokenEntity' using a relation of type '1:n'.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch)
		{
			// The collection's current factory is passed through, so callers of the short
			// overloads keep whatever factory an earlier call installed.
			return GetMultiToken(forceFetch, _token.EntityFactoryToUse, null);
		}
		

		/// <summary>Retrieves all related entities of type 'TokenEntity' using a relation of type '1:n', restricted by the passed in filter.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiToken(forceFetch, _token.EntityFactoryToUse, filter);
		}
		

		/// <summary>Retrieves all related entities of type 'TokenEntity' using a relation of type '1:n', using the passed in entity factory.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiToken(forceFetch, entityFactoryToUse, null);
		}
				

		/// <summary>Retrieves the related entities of type 'TokenEntity' using a relation of type '1:n'.</summary>
		/// <returns>A filled collection of type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch runs when the collection has not been loaded yet, when the caller forces it,
			// or when AlwaysFetchToken is set. It never runs during serialization, deserialization
			// or design mode, so a lazy property read in those phases returns the collection as it
			// stands and does not touch the database.
			if( ( !_alreadyFetchedToken || forceFetch || _alwaysFetchToken) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// When this entity is part of a transaction, the collection is enlisted in it too,
				// so the fetch reads inside that same transaction. It is added only once.
				if(base.ParticipatesInTransaction)
				{
					if (!_token.ParticipatesInTransaction)
					{
						this.Transaction.Add(_token);
					}
				}
				// While not forcing, the collection's current contents are kept and fetched rows
				// are merged into them; a forced fetch clears the collection first. The flag is
				// reset right after so later fetches on this collection start from the default.
				_token.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse != null)
				{
					// A null factory keeps the one already on the collection. A non-null one
					// replaces it for this and all later fetches, not just this call.
					_token.EntityFactoryToUse = entityFactoryToUse;
				}
				_token.GetMultiManyToOne(this, filter);
				_token.SuppressClearInGetMulti=false;
				// The collection is marked as loaded even when the query returns no rows, so an
				// empty result is not fetched again unless forced or always-fetch is set.
				_alreadyFetchedToken = true;
			}
			return _token;
		}

		/// <summary>Sets the collection parameters for the collection for 'Token'. These settings will be taken into account
		/// when the property Token is requested or GetMultiToken is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersToken(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and the paging info for the contained collection
			_token.SortClauses = sortClauses;
			// These settings are used by every later lazy or forced fetch of Token until they are
			// set again.
			_token.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

				
				

	


		/// <summary>Retrieves all related entities of type 'UsersInRolesEntity' using a relation of type '1:n'.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, null);
		}
		

		/// <summary>Retrieves all related entities of type 'UsersInRolesEntity' using a relation of type '1:n', restricted by the passed in filter.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, filter);
		}
		

		/// <summary>Retrieves all related entities of type 'UsersInRolesEntity' using a relation of type '1:n', using the passed in entity factory.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiUsersInRoles(forceFetch, entityFactoryToUse, null);
		}
				

		/// <summary>Retrieves the related entities of type 'UsersInRolesEntity' using a relation of type '1:n'.</summary>
		/// <returns>A filled collection of type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection</returns>
		public virtual ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Same lazy-load rule as for tokens: fetch if not loaded yet, forced, or always-fetch
			// is set, and never while serializing, deserializing or in design mode.
			if( ( !_alreadyFetchedUsersInRoles || forceFetch || _alwaysFetchUsersInRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if (!_usersInRoles.ParticipatesInTransaction)
					{
						this.Transaction.Add(_usersInRoles);
					}
				}
				// Same rule as for tokens: without forceFetch the existing role links stay and
				// fetched rows are merged in; with forceFetch the collection is cleared before the
				// query runs.
				_usersInRoles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse != null)
				{
					_usersInRoles.EntityFactoryToUse = entityFactoryToUse;
				}
				// The first argument is null because the link rows are filtered only by this user
				// and not by any role.
				_usersInRoles.GetMultiManyToOne(null, this, filter);
				_usersInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedUsersInRoles = true;
			}
			return _usersInRoles;
		}

		/// <summary>Sets the collection parameters for the collection for 'UsersInRoles'. These settings will be taken into account
		/// when the property UsersInRoles is requested or GetMultiUsersInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersUsersInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and the paging info for the contained collection
			_usersInRoles.SortClauses = sortClauses;
			// These settings last until they are changed and apply to each later fetch of
			// UsersInRoles.
			_usersInRoles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

				
				

	

		/// <summary>Retrieves all related entities of type 'RoleEntity' using a relation of type 'm:n'.</summary>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch)
		{
			// The collection's current factory is reused, and a non-null one passed to the full
			// overload stays in place afterwards.
			return GetMultiRoles(forceFetch, _roles.EntityFactoryToUse);
		}
				

		/// <summary>Retrieves the related entities of type 'RoleEntity' using a relation of type 'm:n'.</summary>
		/// <returns>A filled collection of type ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection</returns>
		public ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// Same lazy-load rule as the 1:n collections. Roles are reached through the link
			// table, so the query is built here from a filter plus the join relations and not from
			// a many-to-one call.
			if(( !_alreadyFetchedRoles || forceFetch || _alwaysFetchRoles) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if (!_roles.ParticipatesInTransaction)
					{
						this.Transaction.Add(_roles);
					}
				}
				IPredicateExpression filter = new PredicateExpression();
				// The alias "UserEntity__" must match the alias that GetRelationsForField("Roles")
				// gives the user side of the join; with any other alias the filter would not bind
				// to the joined user table.
				filter.Add(new FieldCompareValuePredicate(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.UserFields.Id, ComparisonOperator.Equal, this.Id, "UserEntity__"));
				// Without forceFetch the roles already held are kept and merged with the fetched
				// ones; the flag is put back to false once the fetch is done.
				_roles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_roles.EntityFactoryToUse = entityFactoryToUse;
				}
				_roles.GetMulti(filter, GetRelationsForField("Roles"));
				_roles.SuppressClearInGetMulti=false;
				_alreadyFetchedRoles = true;
			}
			return _roles;
		}
				
		/// <summary>Sets the collection parameters for the collection for 'Roles'. These settings will be taken into account
		/// when the property Roles is requested or GetMultiRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		public virtual void SetCollectionParametersRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// set the sorting and the paging info for the contained collection
			_roles.SortClauses = sortClauses;
			// These settings apply to every later fetch of Roles, lazy or forced.
			_roles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

				
				


		#endregion

		/// <summary>Performs the insert action of a new entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// Inserts all fields inside the entity's current transaction, if it has one.
			UserDAO dao = (UserDAO)this.CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		protected override void AddInternalsToContext()
		{
			// Roles is put into the same context as the other collections, so all three share
			// object identity with this entity.
			_token.ActiveContext = this.ActiveContext;
			_usersInRoles.ActiveContext = this.ActiveContext;
			_roles.ActiveContext = this.ActiveContext;
		}

		/// <summary>Performs the update action of an existing entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			UserDAO dao = (UserDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Performs the update action of an existing entity to the persistent storage, using a predicate restricting the update set.</summary>
		/// <param name="updateRestriction">Update restriction predicate for the SQL Update query which will update the entity.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			UserDAO dao = (UserDAO)this.CreateDAOInstance();
			// The restriction predicate is added to the PK filter, so the update only happens when
			// it also matches; otherwise it returns false.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>
		/// Initializes the class members
		/// </summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Fields must exist before InitClassMembers runs, because the collections are tied to
			// this entity while it is set up.
			this.Fields = CreateFields();
			// An entity built this way is new, so the first save performs an insert.
			this.IsNew = true;
			Validator = validatorToUse;
			
			InitClassMembers();

			OnInitialized();
		}

		/// <summary>
		/// Creates the fields object representing the Fields collection associated with this Entity Type.
		/// </summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity);
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}
		
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}


		/// <summary> Initializes the class with the passed in id value</summary>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		/// <param name="validator">The custom validator object for this UserEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// The member collections are created before Fields here, while InitClassEmpty creates
			// Fields first. Both orders leave Fields and the collections set before OnInitialized
			// runs.
			InitClassMembers();
			Fields = CreateFields();
			// The primary key is written into the fields before the fetch. If no row is found the
			// entity stays new, so a later save inserts it and does not update it.
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary>
		/// Initializes the member collections and elements of this entity
		/// </summary>
		private void InitClassMembers()
		{
			_token = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.TokenCollection(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.TokenEntityFactory());
			// Only the 1:n collections learn their containing entity under the name "User", which
			// lets added rows have their user FK synced. Roles does not get this because it is
			// reached through the link table.
			_token.SetContainingEntityInfo(this, "User");
			_alwaysFetchToken = false;
			_alreadyFetchedToken = false;

			_usersInRoles = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UsersInRolesCollection(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.UsersInRolesEntityFactory());
			_usersInRoles.SetContainingEntityInfo(this, "User");
			_alwaysFetchUsersInRoles = false;
			_alreadyFetchedUsersInRoles = false;
			_roles = new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.RoleCollection(new ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.RoleEntityFactory());
			_alwaysFetchRoles = false;
			_alreadyFetchedRoles = false;

			// Dependency injection runs after every collection exists, so injected objects can
			// refer to them.
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables() 
		{
			// Every field gets its own empty table, so FieldsCustomProperties["Login"] and the
			// others never return null for a known field name. An unknown name throws
			// KeyNotFoundException.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Login", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FirstName", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastName", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Email", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsActive", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsAnonymous", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PasswordModificationDate", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ShouldChangePassword", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Salt", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HashedPassword", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ResetPassword", fieldHashtable);

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
		}



		/// <summary> Fetches the entity with the id as the value of the PK field, using the fields specified in excludedIncludedFields, a prefetch path,
		/// a context object and the specified transaction object. If validator is not null, it will be used to
		/// validate the fetched entity.</summary>
		/// <param name="id">PK value for User which data should be fetched into this User object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		/// <param name="contextToUse">Context to use, while initializing this User object</param>
		/// <param name="excludedIncludedFields">ExcludeIncludeFieldsList instance to define the fields to include or exclude in the fetch, and whether to exclude or include fields when fetching related entities</param>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				((IEntityFieldCore)this.Fields[(int)UserFieldIndex.Id]).ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state and not by an exception: a PK that matches
				// no row leaves the state unchanged, and this returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so OnFetch and OnFetchComplete
				// always come in pairs.
				OnFetchComplete();
			}
		}


		#region Code for cloning
		
		/// <summary> Creates the instance of the DAO class for UserEntity</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateUserDAO();
		}

		/// <summary>Creates a new instance of the factory related to this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new UserEntityFactory();
		}
		#endregion

		#region Serialization
		/// <summary>Serializes the member data of this entity and then the data of the base class.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialization of collections and member variables

			info.AddValue("_token", (!this.MarkedForDeletion?_token:null));
			info.AddValue("_alwaysFetchToken", _alwaysFetchToken);
			info.AddValue("_alreadyFetchedToken", _alreadyFetchedToken);
			info.AddValue("_usersInRoles", (!this.MarkedForDeletion?_usersInRoles:null));
			info.AddValue("_alwaysFetchUsersInRoles", _alwaysFetchUsersInRoles);
			info.AddValue("_alreadyFetchedUsersInRoles", _alreadyFetchedUsersInRoles);
			info.AddValue("_roles", (!this.MarkedForDeletion?_roles:null));
			info.AddValue("_alwaysFetchRoles", _alwaysFetchRoles);
			info.AddValue("_alreadyFetchedRoles", _alreadyFetchedRoles);


			// The member data goes in first and the base data after it. The deserialization
			// constructor reads these same keys by name, so any key renamed here must also be
			// renamed there.
			base.GetObjectData(info, context);
		}
		#endregion
	}
}
