namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	[global::System.Serializable]
	public abstract class TokenEntityBase : CommonEntityBase
		, global::System.Runtime.Serialization.ISerializable
	{
		private UserEntity _user;
		private bool _alwaysFetchUser, _alreadyFetchedUser, _userReturnsNewIfNotFound;

		private static global::System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;


		static TokenEntityBase()
		{
			SetupCustomPropertyHashtables();
		}

		public TokenEntityBase()
		{
			InitClassEmpty(null);
		}

		public TokenEntityBase(System.Guid id) { InitClassFetch(id, null, null); }
		public TokenEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse) { InitClassFetch(id, null, prefetchPathToUse); }
		public TokenEntityBase(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator) { InitClassFetch(id, validator, null); }

		protected TokenEntityBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			_user = (UserEntity)info.GetValue("_user", typeof(UserEntity));
			if(_user!=null)
			{
				_user.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_userReturnsNewIfNotFound = info.GetBoolean("_userReturnsNewIfNotFound");
			_alwaysFetchUser = info.GetBoolean("_alwaysFetchUser");
			_alreadyFetchedUser = info.GetBoolean("_alreadyFetchedUser");

			base.FixupDeserialization(global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.FieldInfoProviderSingleton.GetInstance(), global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
		}
		
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			TokenFieldIndex fkField = (TokenFieldIndex)fieldIndex;
			switch(fkField)
			{
				case TokenFieldIndex.UserId:
					DesetupSyncUser(true, false);
					_alreadyFetchedUser = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider() { return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance(); }


		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedUser = (_user != null);
		}


		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return TokenEntity.GetRelationsForField(fieldName);
		}

		public static global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "User":
				toReturn.Add(TokenEntity.Relations.UserEntityUsingUserId);
					break;
			}
			return toReturn;
		}
#if !CF

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_user", (!this.MarkedForDeletion?_user:null));
			info.AddValue("_userReturnsNewIfNotFound", _userReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchUser", _alwaysFetchUser);
			info.AddValue("_alreadyFetchedUser", _alreadyFetchedUser);
			base.GetObjectData(info, context);
		}
#endif

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "User":
					_alreadyFetchedUser = true;
					this.User = (UserEntity)entity;
					break;
				default:
					break;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "User":
					SetupSyncUser(relatedEntity);
					break;
				default:
					break;
			}
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) 
		{
			switch(fieldName)
			{
				case "User":
					DesetupSyncUser(false, true);
					break;
				default:
					break;
			}
		}

		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}

		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			if(_user!=null)
			{
				toReturn.Add(_user);
			}
			return toReturn;
		}

		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			return toReturn;
		}

		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}

		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}

		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}

		public bool FetchUsingPK(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		
		public override bool Refetch()
		{
			return Fetch(Id, null, null, null);
		}



		public bool TestOriginalFieldValueForNull(TokenFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}


		public bool TestCurrentFieldValueForNull(TokenFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}




		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return (new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.TokenRelations()).GetAllRelations();
		}
	
		public UserEntity GetSingleUser()
		{
			return GetSingleUser(false);
		}

		public virtual UserEntity GetSingleUser(bool forceFetch)
		{
			if(( !_alreadyFetchedUser || forceFetch || _alwaysFetchUser) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessQuery = base.CheckIfLazyLoadingShouldOccur( Relations.UserEntityUsingUserId);
				UserEntity newEntity = new UserEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessQuery)
				{
					fetchResult = newEntity.FetchUsingPK(this.UserId);
				}
				if(fetchResult)
				{
					if(base.ActiveContext != null)
					{
						newEntity = (UserEntity)base.ActiveContext.Get(newEntity);
					}
					this.User = newEntity;
				}
				else 
				{
					if(_userReturnsNewIfNotFound)
					{
						if( shouldProcessQuery || (!shouldProcessQuery && _user == null))
						{
							this.User = newEntity;
						}
					}
					else
					{
						this.User = null;
					}
				}
				_alreadyFetchedUser = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _user;
		}


		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.DAOFactory.CreateTokenDAO();
		}


		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return (global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.TokenEntityFactory();
		}
		
		protected override bool InsertEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
				
		protected override void AddInternalsToContext()
		{
			if(_user!=null)
			{
				_user.ActiveContext = ActiveContext;
			}
		}

		protected override bool UpdateEntity()
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		protected override bool UpdateEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction) 
		{
			ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO dao = (ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses.TokenDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		#region Initialize Class Members
		protected virtual void InitClassEmpty(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();
			
			OnInitialized();
		}


		protected virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return global::ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(global::ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity);
		}
		
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.Transaction(levelOfIsolation, name);
		}

		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider() 
		{ 
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}
		
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData() 
		{ 
			var toReturn = new System.Collections.Generic.Dictionary<string, object>();
			toReturn.Add("User", _user);
			return toReturn;
		}
		

		protected virtual void InitClassFetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			var success = Fetch(id, prefetchPathToUse, null, null);		
			IsNew = !success;
			
			OnInitialized();
		}
	

		private void InitClassMembers()
		{
			_user = null;
			_userReturnsNewIfNotFound = true;
			_alwaysFetchUser = false;
			_alreadyFetchedUser = false;
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		#endregion


		#region Custom Property Hashtable Setup
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartDate", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("EndDate", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("UserId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ClientInstanceId", fieldHashtable);
		}
		#endregion
		

		private void DesetupSyncUser(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _user, new global::System.ComponentModel.PropertyChangedEventHandler( OnUserPropertyChanged ), "User", Relations.UserEntityUsingUserId, true, signalRelatedEntity, "Token", resetFKFields, new int[] { (int)TokenFieldIndex.UserId } );
			_user = null;
		}
		
		private void SetupSyncUser(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			if(_user!=relatedEntity)
			{			
				DesetupSyncUser(true, true);
				_user = (UserEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _user, new global::System.ComponentModel.PropertyChangedEventHandler( OnUserPropertyChanged ), "User", Relations.UserEntityUsingUserId, true, ref _alreadyFetchedUser, new string[] {  } );
			}
		}
		
		
		private void OnUserPropertyChanged( object sender, global::System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch(e.PropertyName)
			{
				case "LLBLGenProEntityName":
				case "":
					break;
			}
		}


		private bool Fetch(System.Guid id, global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, global::SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				global::SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[0]).ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == global::SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		#region Class Property Declarations
		public static global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.TokenRelations Relations
		{
			get { return new global::ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.TokenRelations(); }
		}

		public static global::System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		

		public static global::SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathUser
		{
			get { return new global::SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection)new ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses.UserCollection(), (global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)GetRelationsForField("User")[0], (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity, (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.UserEntity, 0, null, null, null, "User", global::SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "TokenEntity"; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override global::System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		public static global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The Id property of the Entity Token<br/><br/></summary>
		public virtual System.Guid Id
		{
			get { return (System.Guid)GetValue((int)TokenFieldIndex.Id, true); }
			set	{ SetValue((int)TokenFieldIndex.Id, value, true); }
		}
		/// <summary> The StartDate property of the Entity Token<br/><br/></summary>
		public virtual System.DateTime StartDate
		{
			get { return (System.DateTime)GetValue((int)TokenFieldIndex.StartDate, true); }
			set	{ SetValue((int)TokenFieldIndex.StartDate, value, true); }
		}
		/// <summary> The EndDate property of the Entity Token<br/><br/></summary>
		public virtual System.Nullable<System.DateTime> EndDate
		{
			get { return (System.Nullable<System.DateTime>)GetValue((int)TokenFieldIndex.EndDate, false); }
			set	{ SetValue((int)TokenFieldIndex.EndDate, value, true); }
		}
		/// <summary> The UserId property of the Entity Token<br/><br/></summary>
		public virtual System.Guid UserId
		{
			get { return (System.Guid)GetValue((int)TokenFieldIndex.UserId, true); }
			set	{ SetValue((int)TokenFieldIndex.UserId, value, true); }
		}
		/// <summary> The ClientInstanceId property of the Entity Token<br/><br/></summary>
		public virtual System.String ClientInstanceId
		{
			get { return (System.String)GetValue((int)TokenFieldIndex.ClientInstanceId, true); }
			set	{ SetValue((int)TokenFieldIndex.ClientInstanceId, value, true); }
		}

		[global::System.ComponentModel.Browsable(false)]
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
							_user.UnsetRelatedEntity(this, "Token");
						}
					}
					else
					{
						if(_user!=value)
						{
							((global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity)value).SetRelatedEntity(this, "Token");
						}
					}
				}
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchUser
		{
			get	{ return _alwaysFetchUser; }
			set	{ _alwaysFetchUser = value; }	
		}
				
		[global::System.ComponentModel.Browsable(false)]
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

		[global::System.ComponentModel.Browsable(false)]
		public bool UserReturnsNewIfNotFound
		{
			get	{ return _userReturnsNewIfNotFound; }
			set { _userReturnsNewIfNotFound = value; }	
		}

		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.TokenEntity; }
		}
		#endregion

		public static class MemberNames
		{
			public static readonly string User = "User";
		}
	}
}
