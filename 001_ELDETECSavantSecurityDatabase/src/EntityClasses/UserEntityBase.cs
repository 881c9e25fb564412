using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;

namespace ELDETEC.Savant.Security.Database.EntityClasses
{
	/// <summary>Base class for the UserEntity class.</summary>
	[Serializable]
	public abstract class UserEntityBase : CommonEntityBase, ISerializable
	{
		private ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection	_token;
		private bool	_alwaysFetchToken, _alreadyFetchedToken;
		private ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection	_usersInRoles;
		private bool	_alwaysFetchUsersInRoles, _alreadyFetchedUsersInRoles;
		private ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection _roles;
		private bool	_alwaysFetchRoles, _alreadyFetchedRoles;
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance creation of this entity class or derived classes.</summary>
		static UserEntityBase()
		{
			// The static dictionaries are built once, before any instance exists, so
			// CustomProperties and FieldsCustomProperties are never null.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public UserEntityBase()
		{
			InitClassEmpty(null);
		}


		/// <summary>CTor</summary>
		/// <param name="iD">PK value for User which data should be fetched into this User object</param>
		public UserEntityBase(System.Guid iD)
		{
			InitClassFetch(iD, null, null);
		}
		/// <summary>CTor</summary>
		/// <param name="iD">PK value for User which data should be fetched into this User object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public UserEntityBase(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}

		/// <summary>CTor</summary>
		/// <param name="iD">PK value for User which data should be fetched into this User object</param>
		/// <param name="validator">The custom validator object for this UserEntity</param>
		public UserEntityBase(System.Guid iD, IValidator validator)
		{
			InitClassFetch(iD, validator, null);
		}
				

		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UserEntityBase(SerializationInfo info, StreamingContext context) :
				base(info, context)
		{
			// Deserialization restores the three navigator collections and their fetch flags by
			// the same keys GetObjectData writes. Renaming a key on one side only makes GetValue
			// or GetBoolean throw when the stream is read back.
			this._token = (ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection)info.GetValue("_token", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection));
			this._alwaysFetchToken = info.GetBoolean("_alwaysFetchToken");
			this._alreadyFetchedToken = info.GetBoolean("_alreadyFetchedToken");
			this._usersInRoles = (ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection)info.GetValue("_usersInRoles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection));
			this._alwaysFetchUsersInRoles = info.GetBoolean("_alwaysFetchUsersInRoles");
			this._alreadyFetchedUsersInRoles = info.GetBoolean("_alreadyFetchedUsersInRoles");
			this._roles = (ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection)info.GetValue("_roles", typeof(ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection));
			this._alwaysFetchRoles = info.GetBoolean("_alwaysFetchRoles");
			this._alreadyFetchedRoles = info.GetBoolean("_alreadyFetchedRoles");
	
			// This runs after the navigator fields are restored, so the base can rewire field and
			// persistence info on a record that is already complete.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), ELDETEC.Savant.Security.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END			
		}


		/// <summary> Sets the related property which points to this entity.</summary>
		/// <param name="fieldIndex">PerformDesyncSetupFKFieldChange is called for this field index</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}


		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return ELDETEC.Savant.Security.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Post read xml code. In this method the fetch status of the navigators is set.</summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read the fetch flags are rebuilt from the collection counts. A
			// navigator that was fetched but came back empty counts as not fetched, so its first
			// access queries the database again.
			_alreadyFetchedToken = _token.Count > 0;
			_alreadyFetchedUsersInRoles = _usersInRoles.Count > 0;
			_alreadyFetchedRoles = _roles.Count > 0;
		}

		/// <summary>Gets the relations of the related entity for the field with the fieldName specified.</summary>
		/// <param name="fieldName">Name of the field of which the relations have to be retrieved</param>
		/// <returns>
		/// An empty IRelationCollection when the field is a normal field of the PK entity (so no related entity is involved) 
		/// A filled IRelationCollection with relations when the field is a field of a related entity.
		/// </returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations of the related entity for the field with the fieldName specified.</summary>
		/// <param name="fieldName">Name of the field of which the relations have to be retrieved</param>
		/// <returns>
		/// An empty IRelationCollection when the field is a normal field of the PK entity (so no related entity is involved) 
		/// A filled IRelationCollection with relations when the field is a field of a related entity.
		/// </returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "Token":
					relations.Add(UserEntity.Relations.TokenEntityUsingUserID);
					break;
				case "UsersInRoles":
					relations.Add(UserEntity.Relations.UsersInRolesEntityUsingUserID);
					break;
				case "Roles":
					// Roles is a many-to-many navigator. It joins User to UsersInRoles, and then
					// UsersInRoles to Role, under the aliases "UserEntity__" and "UsersInRoles_".
					relations.Add(UserEntity.Relations.UsersInRolesEntityUsingUserID, "UserEntity__", "UsersInRoles_", JoinHint.None);
					// The alias "UsersInRoles_" must match the one on the previous relation, or
					// the two joins do not chain. The Role side gets the empty alias, so it is the
					// unaliased target of the query.
					relations.Add(UsersInRolesEntity.Relations.RoleEntityUsingRoleID, "UsersInRoles_", string.Empty, JoinHint.None);
					break;
				// An unknown field name gives an empty collection rather than an error. Callers
				// get no join for a plain field, or for a misspelled navigator name.
				default:
					break;
			}
			return relations;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// When the entity is marked for deletion, a null is written in place of each related
			// collection, so a deleted user travels without its tokens, role links or roles. The
			// fetch flags are still written unchanged.
			info.AddValue("_token", (!this.MarkedForDeletion?_token:null));
			info.AddValue("_alwaysFetchToken", _alwaysFetchToken);
			info.AddValue("_alreadyFetchedToken", _alreadyFetchedToken);
			info.AddValue("_usersInRoles", (!this.MarkedForDeletion?_usersInRoles:null));
			info.AddValue("_alwaysFetchUsersInRoles", _alwaysFetchUsersInRoles);
			info.AddValue("_alreadyFetchedUsersInRoles", _alreadyFetchedUsersInRoles);
			info.AddValue("_roles", (!this.MarkedForDeletion?_roles:null));
			info.AddValue("_alwaysFetchRoles", _alwaysFetchRoles);
			info.AddValue("_alreadyFetchedRoles", _alreadyFetchedRoles);
			// The base data is written after the navigator values, so the base serializer sees the
			// full set of keys the deserialization constructor expects to read.
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "Token":
					// The flag is set even when entity is null, which marks the navigator as
					// fetched but empty. It then returns the empty collection without running a
					// query.
					_alreadyFetchedToken = true;
					if(entity!=null)
					{
						// This goes through the Token property, which can start a lazy fetch
						// before the add when the flag was not already set. Because the flag is
						// set just above, here it does not.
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

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Token":
					// Only the one-to-many navigators are handled here. A "Roles" name falls to
					// the default case and does nothing.
					_token.Add((TokenEntity)relatedEntity);
					break;
				case "UsersInRoles":
					_usersInRoles.Add((UsersInRolesEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "Token":
					// Removal is passed to the base with signalRelatedEntityManyToOne, so it can
					// notify the token's side of the relation when that flag is true.
					this.PerformRelatedEntityRemoval(_token, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "UsersInRoles":
					this.PerformRelatedEntityRemoval(_usersInRoles, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// This returns an empty new list on each call, so a save never persists related
			// entities first.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// This also returns an empty new list, so a save has no related entities to handle
			// afterwards.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a List of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// Only Token and UsersInRoles are listed here. Roles is read through the link table
			// and is left out of this list.
			toReturn.Add(_token);
			toReturn.Add(_usersInRoles);
			return toReturn;
		}

		/// <summary> Retrieves the data for the entity using a Primary Key field as filter. If prefetch path elements are 
		/// specified in the path to use, then the prefetch path elements are used to eagerly fetch the 
		/// related entities referenced by this entity, and all entities related to those entities and so on. This can 
		/// lead to large graphs being fetched.</summary>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		/// <remarks>Retrieved entity is stored in the calling entity object.</remarks>
		/// Usage:
		/// <code>
		/// 
		/// [C#]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)");
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// MyEntity.GetMultiManyToOne(true, null, null);
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value));
		/// MyEntityCollection.GetMultiManyToOne(true, null, null);.
		/// 
		/// [Visual Basic]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)")
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// MyEntity.GetMultiManyToOne(true, null, null)
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value))
		/// MyEntityCollection.GetMultiManyToOne(true, null, null)
		/// </code>
		/// </remarks>
		public bool FetchUsingPK(System.Guid iD)
		{
			return FetchUsingPK(iD, null, null, null);
		}
		
		/// <summary> Retrieves the data for the entity using a Primary Key field as filter. If prefetch path elements are 
		/// specified in the path to use, then the prefetch path elements are used to eagerly fetch the 
		/// related entities referenced by this entity, and all entities related to those entities and so on. This can 
		/// lead to large graphs being fetched.</summary>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		/// <remarks>Retrieved entity is stored in the calling entity object.</remarks>
		/// Usage:
		/// <code>
		/// 
		/// [C#]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)");
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// MyEntity.GetMultiManyToOne(true, null, null);
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value));
		/// MyEntityCollection.GetMultiManyToOne(true, null, null);.
		/// 
		/// [Visual Basic]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)")
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// MyEntity.GetMultiManyToOne(true, null, null)
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value))
		/// MyEntityCollection.GetMultiManyToOne(true, null, null)
		/// </code>
		/// </remarks>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, null, null);
		}

		/// <summary> Retrieves the data for the entity using a Primary Key field as filter. If prefetch path elements are 
		/// specified in the path to use, then the prefetch path elements are used to eagerly fetch the 
		/// related entities referenced by this entity, and all entities related to those entities and so on. This can 
		/// lead to large graphs being fetched.</summary>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		/// <remarks>Retrieved entity is stored in the calling entity object.</remarks>
		/// Usage:
		/// <code>
		/// 
		/// [C#]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)");
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// MyEntity.GetMultiManyToOne(true, null, null);
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value));
		/// MyEntityCollection.GetMultiManyToOne(true, null, null);.
		/// 
		/// [Visual Basic]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)")
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// MyEntity.GetMultiManyToOne(true, null, null)
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value))
		/// MyEntityCollection.GetMultiManyToOne(true, null, null)
		/// </code>
		/// </remarks>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Retrieves the data for the entity using a Primary Key field as filter. If prefetch path elements are 
		/// specified in the path to use, then the prefetch path elements are used to eagerly fetch the 
		/// related entities referenced by this entity, and all entities related to those entities and so on. This can 
		/// lead to large graphs being fetched.</summary>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		/// <remarks>Retrieved entity is stored in the calling entity object.</remarks>
		/// Usage:
		/// <code>
		/// 
		/// [C#]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)");
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value));
		/// MyEntity.GetMultiManyToOne(true, null, null);
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value));
		/// MyEntityCollection.GetMultiManyToOne(true, null, null);.
		/// 
		/// [Visual Basic]
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// or
		/// MyEntityCollection.GetMulti("filter expression on PK field(s)")
		/// or
		/// MyEntity.FetchUsingPK(new PropertyOfEntity(value))
		/// MyEntity.GetMultiManyToOne(true, null, null)
		/// or
		/// MyEntityCollection.FetchMulti(new PropertyOfEntity(value))
		/// MyEntityCollection.GetMultiManyToOne(true, null, null)
		/// </code>
		/// </remarks>
		public bool FetchUsingPK(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Retrieves the data for the entity using the PK of the object in memory. If the entity was not loaded
		/// using a prefetch path, the entity is refetched using the current object in memory values as the filters. If the 
		/// object is new, the call is a no-operation and the method will return false.
		/// If the entity was originally loaded using a prefetch path, the same prefetch path
		/// is re-used to retrieve related entities. Any entities in memory related to the main entity
		/// are not refetched, unless a part of the entity graph specified via the original prefetch path
		/// is missing.</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Refetch reloads by the current in-memory ID, with no prefetch path, context or field
			// list.
			return Fetch(this.ID, null, null, null);
		}
		
		/// <summary>Determines whether the field in this entity mapped onto the fieldIndex specified is NULL. To check
		/// if a complex type is null, use its own NULL check method. For example, for AddressType, use:
		/// AddressTypeExtensions.IsComplexTypeNull(User.AddressType)</summary>
		/// <remarks>Preferred method of checking for NULL due to a bug in the MS compiler which causes 
		/// 'entity.Field==null' checks to fail when the latter parameter is an enum and not a numeric literal.
		/// More info: http://support.microsoft.com/default.aspx?scid=kb;en-us;834724 . This bug is present in
		/// .NET Compact Framework 2.0 - SP1 and .NET framework 2.0 RTM.</remarks>
		/// <param name="fieldIndex">The index of the field to use for the NULL check.</param>
		/// <returns>True if the field mapped onto the fieldIndex is NULL, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(UserFieldIndex fieldIndex)
		{
			// This reads the field's IsNull, while TestCurrentFieldValueForNull asks the base to
			// check the current value. The two can differ after an unsaved change.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Determines whether the field in this entity mapped onto the fieldIndex specified is set to NULL. To
		/// check if a complex type is null, use its own NULL check method. For example, for AddressType, use:
		/// AddressTypeExtensions.IsComplexTypeNull(User.AddressType)</summary>
		/// <remarks>Preferred method of checking for NULL due to a bug in the MS compiler which causes 
		/// 'entity.Field==null' checks to fail when the latter parameter is an enum and not a numeric literal.
		/// More info: http://support.microsoft.com/default.aspx?scid=kb;en-us;834724 . This bug is present in
		/// .NET Compact Framework 2.0 - SP1 and .NET framework 2.0 RTM.</remarks>
		/// <param name="fieldIndex">The index of the field to use for the NULL check.</param>
		/// <returns>True if the field mapped onto the fieldIndex is NULL, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(UserFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the relations in the hierarchy for this entity, defined in the project. Only relations defined in the project are included, so runtime relations (see RelationCollection) aren't included.</summary>
		/// <returns>Relations to this entity, so in what way can an instance of this entity be referenced</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new ELDETEC.Savant.Security.Database.RelationClasses.UserRelations().GetAllRelations();
		}

		/// <summary> Retrieves in this UserEntity object all related entities of type 'TokenEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <returns>A populated collection of type: TokenCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch)
		{
			return GetMultiToken(forceFetch, _token.EntityFactoryToUse, null);
		}
		
		/// <summary> Retrieves in this UserEntity object all related entities of type 'TokenEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="filter">Extra filter to limit the amount of rows returned</param>
		/// <returns>A populated collection of type: TokenCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiToken(forceFetch, _token.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in this UserEntity object all related entities of type 'TokenEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="entityFactoryToUse"> EntityFactory to use </param>
		/// <returns>A populated collection of type: TokenCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiToken(forceFetch, entityFactoryToUse, null);
		}
						
		/// <summary> Retrieves in this UserEntity object all related entities of type 'TokenEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="entityFactoryToUse"> EntityFactory to use </param>
		/// <param name="filter">Extra filter to limit the amount of rows returned</param>
		/// <returns>A populated collection of type: TokenCollection</returns>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection GetMultiToken(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch runs only when it is needed, which means not fetched yet, forced, or
			// always-fetch, and only outside serialization and design mode. Otherwise the cached
			// collection is returned as it is, even if it is empty.
			if( ( !_alreadyFetchedToken || forceFetch || _alwaysFetchToken) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// If this entity is in a transaction, the collection is enlisted before the query,
				// so the read sees that transaction's uncommitted rows.
				if(base.ParticipatesInTransaction)
				{
					if(!_token.ParticipatesInTransaction)
					{
						base.Transaction.Add(_token);
					}
				}
				// Without forceFetch the clear is suppressed and the new rows are merged into what
				// is already loaded. With forceFetch the collection is emptied first, and unsaved
				// changes in it are lost.
				_token.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_token.EntityFactoryToUse = entityFactoryToUse;
				}
				// The user is passed as the owning side, which limits the tokens to those whose
				// UserID matches this user's ID.
				_token.GetMultiManyToOne(this, filter);
				// The suppression is reset straight away, so later GetMulti calls made directly on
				// the collection clear it as usual.
				_token.SuppressClearInGetMulti=false;
				_alreadyFetchedToken = true;
			}
			return _token;
		}

		/// <summary>Sets the collection parameters for the collection for 'Token'. These settings will be taken into account
		/// when the property Token is requested or GetMultiToken is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Desired maximum number of items to return. If 0 no maximum is applied, otherwise it's set to the specified value.</param>
		/// <param name="sortClauses">SortExpression object to sort the elements which will be returned in Token</param>
		public virtual void SetCollectionParametersToken(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_token.SortClauses=sortClauses;
			_token.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}	
		/// <summary> Retrieves in this UserEntity object all related entities of type 'UsersInRolesEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <returns>A populated collection of type: UsersInRolesCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, null);
		}
		
		/// <summary> Retrieves in this UserEntity object all related entities of type 'UsersInRolesEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="filter">Extra filter to limit the amount of rows returned</param>
		/// <returns>A populated collection of type: UsersInRolesCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiUsersInRoles(forceFetch, _usersInRoles.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in this UserEntity object all related entities of type 'UsersInRolesEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="entityFactoryToUse"> EntityFactory to use </param>
		/// <returns>A populated collection of type: UsersInRolesCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiUsersInRoles(forceFetch, entityFactoryToUse, null);
		}
						
		/// <summary> Retrieves in this UserEntity object all related entities of type 'UsersInRolesEntity', using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="entityFactoryToUse"> EntityFactory to use </param>
		/// <param name="filter">Extra filter to limit the amount of rows returned</param>
		/// <returns>A populated collection of type: UsersInRolesCollection</returns>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection GetMultiUsersInRoles(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// The fetch guard works the same way as for Token. A fetch runs when the link rows are
			// not loaded, when forced, or when always-fetch is set, and never during serialization
			// or in design mode.
			if( ( !_alreadyFetchedUsersInRoles || forceFetch || _alwaysFetchUsersInRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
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
				// The first argument is left null and this user fills the second slot, so the link
				// rows are filtered by user and not by role.
				_usersInRoles.GetMultiManyToOne(null, this, filter);
				_usersInRoles.SuppressClearInGetMulti=false;
				_alreadyFetchedUsersInRoles = true;
			}
			return _usersInRoles;
		}

		/// <summary>Sets the collection parameters for the collection for 'UsersInRoles'. These settings will be taken into account
		/// when the property UsersInRoles is requested or GetMultiUsersInRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Desired maximum number of items to return. If 0 no maximum is applied, otherwise it's set to the specified value.</param>
		/// <param name="sortClauses">SortExpression object to sort the elements which will be returned in UsersInRoles</param>
		public virtual void SetCollectionParametersUsersInRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_usersInRoles.SortClauses=sortClauses;
			_usersInRoles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}	
		/// <summary> Retrieves in this UserEntity object all related entities of type 'RoleEntity', using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <returns>A populated collection of type: RoleCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch)
		{
			return GetMultiRoles(forceFetch, _roles.EntityFactoryToUse);
		}

		/// <summary> Retrieves in this UserEntity object all related entities of type 'RoleEntity', using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities and will refetch 
		/// all entities related to this entity. When false, only 'this' entity's Fields are discarded and refetched, but no
		/// related entities.</param>
		/// <param name="entityFactoryToUse"> EntityFactory to use </param>
		/// <returns>A populated collection of type: RoleCollection</returns>
		public ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection GetMultiRoles(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			// The guard for the Roles fetch has the same rules as for Token and UsersInRoles.
			if( ( !_alreadyFetchedRoles || forceFetch || _alwaysFetchRoles) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				if(base.ParticipatesInTransaction)
				{
					if(!_roles.ParticipatesInTransaction)
					{
						base.Transaction.Add(_roles);
					}
				}
				// A new predicate is built on each call, so the user ID is read when the fetch
				// happens. A user whose ID changed after construction queries with the new ID.
				IPredicateExpression filter=new PredicateExpression();
				// The filter names the alias "UserEntity__" so that it binds to the User side of
				// the join built by GetRelationsForField("Roles"). If either alias changes, the
				// other must change with it.
				filter.Add(new FieldCompareValuePredicate(UserFields.ID, ComparisonOperator.Equal, this.ID, "UserEntity__"));
				_roles.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_roles.EntityFactoryToUse = entityFactoryToUse;
				}
				// Roles are loaded with a filtered join over the link table, not through
				// GetMultiManyToOne, because Role has no direct foreign key to User.
				_roles.GetMulti(filter, GetRelationsForField("Roles"));
				_roles.SuppressClearInGetMulti=false;
				_alreadyFetchedRoles = true;
			}
			return _roles;
		}

		/// <summary>Sets the collection parameters for the collection for 'Roles'. These settings will be taken into account
		/// when the property Roles is requested or GetMultiRoles is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">Desired maximum number of items to return. If 0 no maximum is applied, otherwise it's set to the specified value.</param>
		/// <param name="sortClauses">SortExpression object to sort the elements which will be returned in Roles</param>
		public virtual void SetCollectionParametersRoles(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_roles.SortClauses=sortClauses;
			_roles.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}	

		
		/// <summary>Initiates the save action in an optimized manner: only the fields marked as changed are updated. For this
		/// the current state of the fields in the fieldsCollection object is examined.</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		/// <remarks>This method will either Insert or Update. If this IS a new instance (IsNew = true) it will call an InsertObject.
		/// When this is an existing instance, it will call an UpdateObject routine. In both cases, only the modified fields of the entity are
		/// taken along.</remarks>
		protected override bool InsertEntity()
		{
			ELDETEC.Savant.Security.Database.DaoClasses.UserDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.UserDAO)CreateDAOInstance();
			// The insert writes base.Fields inside the entity's current transaction, if there is
			// one. Which fields are sent is up to the DAO.
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary>Recursive search for all internals to add to context</summary>
		protected override void AddInternalsToContext() 
		{
			// All three collections take the entity's active context, so related rows fetched
			// later are given the same object identities.
			_token.ActiveContext = base.ActiveContext;
			_usersInRoles.ActiveContext = base.ActiveContext;
			_roles.ActiveContext = base.ActiveContext;
		}

			
		/// <summary>Implements the update logic, used to persist an existing entity.</summary>
		protected override bool UpdateEntity()
		{
			ELDETEC.Savant.Security.Database.DaoClasses.UserDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.UserDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}

		/// <summary>Implements the update logic, used to update an existing entity in the database based on the filter passed.</summary>
		/// <param name="updateRestriction">Filter to limit the rows affected</param>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			ELDETEC.Savant.Security.Database.DaoClasses.UserDAO dao = (ELDETEC.Savant.Security.Database.DaoClasses.UserDAO)CreateDAOInstance();
			// The restriction predicate is an extra condition on the update. If no row matches,
			// the DAO's result reports failure.
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes the class members</summary>
		/// <param name="validatorToUse"></param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty1
			// __LLBLGENPRO_USER_CODE_REGION_END
			this.Fields = CreateFields();
			// An empty entity is marked new, so its first save goes through InsertEntity and not
			// UpdateEntity.
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty2
			// __LLBLGENPRO_USER_CODE_REGION_END

			OnInitialized();
		}

		/// <summary>Creates the Fields collection for this instance.</summary>
		/// <returns>A ready to use fields collection for this instance</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.UserEntity);
		}
		
		/// <summary>Creates a transaction instance for internal usage when the calling code doesn't supply an instance of its own.</summary>
		/// <param name="levelOfIsolation">The isolation level the transaction should run on</param>
		/// <param name="name">The name which the transaction should use</param>
		/// <returns>The ready to use transaction instance</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new ELDETEC.Savant.Security.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new instance of the TypedValue mechanism used to determine default entity field values</summary>
		/// <returns>The ready to use IDefaultValueProvider instance.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.Savant.Security.Database.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored in a Dictonary, to easily enumerate all stored related data packages. 
		/// Only available when the entity data is serialized.</summary>
		/// <returns>A Dictionary instance with per fieldname the related data.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// The Roles key is included here, even though GetMemberEntityCollections leaves Roles
			// out.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("Token", _token);
			toReturn.Add("UsersInRoles", _usersInRoles);
			toReturn.Add("Roles", _roles);
			return toReturn;
		}

		/// <summary>Initializes the class and fetches the data of the entity with the PK specified.</summary>
		/// <param name="iD"></param>
		/// <param name="validator">The custom validator object for this UserEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		protected virtual void InitClassFetch(System.Guid iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			// The validator and the navigator collections are set up before the fetch, so that a
			// prefetch path can fill those collections during it.
			this.Validator = validator;
			InitClassMembers();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch1
			// __LLBLGENPRO_USER_CODE_REGION_END
			this.Fields = CreateFields();
			// Fetch writes the given ID into the fields before it queries. So a failed fetch still
			// leaves that ID in place, and IsNew is set to true, which makes a later save an
			// insert.
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch2
			// __LLBLGENPRO_USER_CODE_REGION_END

			OnInitialized();
		}

		/// <summary> Initializes the members of this entity and sub entities </summary>
		private void InitClassMembers()
		{
			// The collections get their own factories, and Token and UsersInRoles are bound to
			// this entity under the name "User". Roles is not bound, because it is reached only
			// through the link table.
			_token = new ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.TokenEntityFactory());
			_token.SetContainingEntityInfo(this, "User");
			_alwaysFetchToken = false;
			_alreadyFetchedToken = false;
			_usersInRoles = new ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.UsersInRolesEntityFactory());
			_usersInRoles.SetContainingEntityInfo(this, "User");
			_alwaysFetchUsersInRoles = false;
			_alreadyFetchedUsersInRoles = false;
			_roles = new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(new ELDETEC.Savant.Security.Database.FactoryClasses.RoleEntityFactory());
			_alwaysFetchRoles = false;
			_alreadyFetchedRoles = false;
			// Dependency injection runs after every collection exists, so injected code can reach
			// a fully built entity.
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}

		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The entity-level dictionary is left empty, while each field gets its own empty
			// dictionary. Adding a field with the same name twice would throw in the static
			// constructor, and the type could then never be used.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Login", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("FirstName", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("LastName", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Email", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsActive", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsAnonymous", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("PasswordModificationDate", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ShouldChangePassword", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Salt", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("HashedPassword", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ResetPassword", fieldHashtable);
		}

		/// <summary> Retrieves the data for the entity using the PK value specified as a filter</summary>
		/// <param name="iD"></param>
		/// <param name="prefetchPathToUse">The prefetch path to use, if any. If not used, specify NULL.</param>
		/// <param name="contextToUse">Context to use for retrieval, if any. If not used, specify null.</param>
		/// <param name="excludedIncludedFields">The optional list of fields to exclude or include from the fetch</param>
		/// <returns>True if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The forced write sets the primary key without change tracking or validation, so
				// the key is not marked as a changed field before the fetch.
				this.Fields[(int)UserFieldIndex.ID].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields reached the Fetched state. No matching row leaves the
				// state otherwise, and the method returns false rather than throwing.
				return (base.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so the OnFetch and
				// OnFetchComplete hooks always come in pairs.
				OnFetchComplete();
			}
		}

		/// <summary>Creates a DAO instance so code can be generic.</summary>
		/// <returns>A ready to use dao instance</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateUserDAO();
		}

		/// <summary>Creates a new entity factory</summary>
		/// <returns>A ready to use factory.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new ELDETEC.Savant.Security.Database.FactoryClasses.UserEntityFactory();
		}

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static ELDETEC.Savant.Security.Database.RelationClasses.UserRelations Relations
		{
			// A new relations object is made on each access, so callers may change aliases on it
			// without affecting one another.
			get	{ return new ELDETEC.Savant.Security.Database.RelationClasses.UserRelations(); }
		}
		
		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>A name-value pair list with as name the name of the property and as value the value of the property</returns>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Represents the navigator which is mapped onto the association named 'Token'</summary>
		public static IPrefetchPathElement PrefetchPathToken
		{
			// The literals 8 and 10 in these two prefetch elements are passed as they stand. Each
			// getter builds a new element on every read.
			get	{ return new PrefetchPathElement((IEntityCollection)new ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection(), (IEntityRelation)GetRelationsForField("Token")[0], (int)ELDETEC.Savant.Security.Database.EntityType.UserEntity, 8, 0, null, null, null, "Token", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Represents the navigator which is mapped onto the association named 'UsersInRoles'</summary>
		public static IPrefetchPathElement PrefetchPathUsersInRoles
		{
			get	{ return new PrefetchPathElement((IEntityCollection)new ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection(), (IEntityRelation)GetRelationsForField("UsersInRoles")[0], (int)ELDETEC.Savant.Security.Database.EntityType.UserEntity, 10, 0, null, null, null, "UsersInRoles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary>Represents the navigator which is mapped onto the association named 'Roles'</summary>
		public static IPrefetchPathElement PrefetchPathRoles
		{
			get
			{
				// The Relations property returns a new object on every read, so SetAliases changes
				// only this copy and not a shared relation.
				IEntityRelation intermediateRelation = UserEntity.Relations.UsersInRolesEntityUsingUserID;
				// The aliases set here are empty for User and "UsersInRoles_" for the link table.
				// That matches the aliases that GetRelationsForField("Roles") gives the second
				// hop.
				intermediateRelation.SetAliases(string.Empty, "UsersInRoles_");
				return new PrefetchPathElement((IEntityCollection)new ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection(), intermediateRelation,
					(int)ELDETEC.Savant.Security.Database.EntityType.UserEntity, (int)ELDETEC.Savant.Security.Database.EntityType.RoleEntity, 0, null, null, GetRelationsForField("Roles"), "Roles", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary>The LLBLGenProEntityName property of the Entity class is a static value, but in some cases
		/// (gathering information about fields using reflection e.g.) it's necessary to get the real name
		/// of the entity, the real name of the entity will be returned by this property.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "UserEntity";}
		}

		/// <summary>The CustomProperties property of the Entity class is a static value, but in some cases
		/// (the IValidator interface which has a property CustomProperties) it's necessary to get the custom properties
		/// for that particular entity type, without an instance of that type. CustomPropertiesOfType will return static
		/// custom properties collection for the specified entity type when using the generic entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return UserEntity.CustomProperties;}
		}

		/// <summary>Gets the custom properties for the passed property name</summary>
		/// <returns>A name-value pair list with as name the name of the property and as value the value of the property</returns>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>The FieldsCustomProperties property of the Entity class is a static value, but in some cases
		/// (the IValidator interface which has a property FieldsCustomProperties) it's necessary to get the FieldsCustomProperties
		/// for that particular entity type, without an instance of that type. FieldsCustomPropertiesOfType will return static
		/// FieldsCustomProperties collection for the specified entity type when using the generic entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return UserEntity.FieldsCustomProperties;}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.ID. </summary>
		public virtual System.Guid ID
		{
			get { return (System.Guid)GetValue((int)UserFieldIndex.ID, true); } 
			set { SetValue((int)UserFieldIndex.ID, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.Login. </summary>
		public virtual System.String Login
		{
			get { return (System.String)GetValue((int)UserFieldIndex.Login, true); } 
			set { SetValue((int)UserFieldIndex.Login, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.FirstName. </summary>
		public virtual System.String FirstName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.FirstName, true); } 
			set { SetValue((int)UserFieldIndex.FirstName, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.LastName. </summary>
		public virtual System.String LastName
		{
			get { return (System.String)GetValue((int)UserFieldIndex.LastName, true); } 
			set { SetValue((int)UserFieldIndex.LastName, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.Email. </summary>
		public virtual System.String Email
		{
			get { return (System.String)GetValue((int)UserFieldIndex.Email, true); } 
			set { SetValue((int)UserFieldIndex.Email, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.IsActive. </summary>
		public virtual System.Int32 IsActive
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.IsActive, true); } 
			set { SetValue((int)UserFieldIndex.IsActive, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.IsAnonymous. </summary>
		public virtual System.Int32 IsAnonymous
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.IsAnonymous, true); } 
			set { SetValue((int)UserFieldIndex.IsAnonymous, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.PasswordModificationDate. </summary>
		public virtual Nullable<System.DateTime> PasswordModificationDate
		{
			// This field is read with false as the second argument to GetValue, unlike the others,
			// and that is how a null DateTime can reach the caller as a nullable value.
			get { return (Nullable<System.DateTime>)GetValue((int)UserFieldIndex.PasswordModificationDate, false); } 
			set { SetValue((int)UserFieldIndex.PasswordModificationDate, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.ShouldChangePassword. </summary>
		public virtual System.Int32 ShouldChangePassword
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.ShouldChangePassword, true); } 
			set { SetValue((int)UserFieldIndex.ShouldChangePassword, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.Salt. </summary>
		public virtual System.Byte[] Salt
		{
			get { return (System.Byte[])GetValue((int)UserFieldIndex.Salt, true); } 
			set { SetValue((int)UserFieldIndex.Salt, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.HashedPassword. </summary>
		public virtual System.Byte[] HashedPassword
		{
			get { return (System.Byte[])GetValue((int)UserFieldIndex.HashedPassword, true); } 
			set { SetValue((int)UserFieldIndex.HashedPassword, value, true);}
		}
		
		/// <summary>Returns the value of the field mapped onto property User.ResetPassword. </summary>
		public virtual System.Int32 ResetPassword
		{
			get { return (System.Int32)GetValue((int)UserFieldIndex.ResetPassword, true); } 
			set { SetValue((int)UserFieldIndex.ResetPassword, value, true);}
		}
		/// <summary>Gets the ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection collection the related entities of type TokenEntity</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.TokenCollection Token
		{
			get	{ return GetMultiToken(false); }
		}

		/// <summary>Property for the flag specifying if related fetches are to be discarded and refetches are required upon
		/// collection retrieval. If set to true, every time the related collection Token is requested, it will refetch the
		/// related collection. Use with care.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlwaysFetchToken
		{
			get { return _alwaysFetchToken; }
			set { _alwaysFetchToken = value; }
		}

		/// <summary>Property which is set to a value if the related entity/collection navigator represented by this property has been
		/// previously fetched and is empty. If an entity is fetched and this property is set but we try to fetch the related entity/collection
		/// again, we will return an empty entity/collection instead of firing the query to retrieve the data again. This property is reset
		/// to false when the Entity on which the navigator is located is Refetched or Fetched.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlreadyFetchedToken
		{
			get { return _alreadyFetchedToken; }
			set 
			{ 
				// Turning a fetched flag from true to false also empties the collection, so the
				// next access reloads it from scratch and does not merge.
				if(_alreadyFetchedToken && !value && (_token != null))
				{
					_token.Clear();
				}
				_alreadyFetchedToken = value;
			}
		}
		/// <summary>Gets the ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection collection the related entities of type UsersInRolesEntity</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.UsersInRolesCollection UsersInRoles
		{
			get	{ return GetMultiUsersInRoles(false); }
		}

		/// <summary>Property for the flag specifying if related fetches are to be discarded and refetches are required upon
		/// collection retrieval. If set to true, every time the related collection UsersInRoles is requested, it will refetch the
		/// related collection. Use with care.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlwaysFetchUsersInRoles
		{
			get { return _alwaysFetchUsersInRoles; }
			set { _alwaysFetchUsersInRoles = value; }
		}

		/// <summary>Property which is set to a value if the related entity/collection navigator represented by this property has been
		/// previously fetched and is empty. If an entity is fetched and this property is set but we try to fetch the related entity/collection
		/// again, we will return an empty entity/collection instead of firing the query to retrieve the data again. This property is reset
		/// to false when the Entity on which the navigator is located is Refetched or Fetched.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlreadyFetchedUsersInRoles
		{
			get { return _alreadyFetchedUsersInRoles; }
			set 
			{ 
				// Clearing this flag drops the loaded link rows, and the next access queries them
				// again.
				if(_alreadyFetchedUsersInRoles && !value && (_usersInRoles != null))
				{
					_usersInRoles.Clear();
				}
				_alreadyFetchedUsersInRoles = value;
			}
		}
		/// <summary>Gets the ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection collection the related entities of type RoleEntity</summary>
		public virtual ELDETEC.Savant.Security.Database.CollectionClasses.RoleCollection Roles
		{
			get	{ return GetMultiRoles(false); }
		}

		/// <summary>Property for the flag specifying if related fetches are to be discarded and refetches are required upon
		/// collection retrieval. If set to true, every time the related collection Roles is requested, it will refetch the
		/// related collection. Use with care.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlwaysFetchRoles
		{
			get { return _alwaysFetchRoles; }
			set { _alwaysFetchRoles = value; }
		}

		/// <summary>Property which is set to a value if the related entity/collection navigator represented by this property has been
		/// previously fetched and is empty. If an entity is fetched and this property is set but we try to fetch the related entity/collection
		/// again, we will return an empty entity/collection instead of firing the query to retrieve the data again. This property is reset
		/// to false when the Entity on which the navigator is located is Refetched or Fetched.</summary>
		[System.ComponentModel.Browsable(false)]		
		public bool AlreadyFetchedRoles
		{
			get { return _alreadyFetchedRoles; }
			set 
			{ 
				// Clearing this flag drops the loaded roles, and the next access runs the join
				// query again.
				if(_alreadyFetchedRoles && !value && (_roles != null))
				{
					_roles.Clear();
				}
				_alreadyFetchedRoles = value;
			}
		}
		
		/// <summary>L2SQL local runtime helper method which returns if this entity is a subtype of another entity.\n
		/// If this entity does not participate in an inheritance hierarchy, it always returns false. If the entity does participate in an
		/// inheritance hierarchy, it returns true if this entity is a subtype of another entity, false otherwise.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>L2SQL local runtime helper method which returns if this entity is in an hierarchy of a certain type.\n
		/// If this entity does not participate in an inheritance hierarchy, it returns Exact. If this entitiy does participate in an inheritance hierarchy
		/// it returns the inheritance type this hierarchy has.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
			
		/// <summary>The LLBLGenProEntityTypeValue property returns the enumeration value of this entity type, so it returns the value of
		/// ELDETEC.Savant.Security.Database.EntityType enum for this entity, which is equal to the value in ELDETEC.Savant.Security.Database.EntityType.UserEntity.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ELDETEC.Savant.Security.Database.EntityType.UserEntity; }
		}

		/// <summary>Contains the namings for related data, used by DataBinding.</summary>
		public static class MemberNames
		{
			/// <summary>Member name Token.</summary>
			public static readonly string Token = "Token";
			/// <summary>Member name UsersInRoles.</summary>
			public static readonly string UsersInRoles = "UsersInRoles";
			/// <summary>Member name Roles.</summary>
			public static readonly string Roles = "Roles";
		}
	}
}
