/*
 * Base entity for one notification template record with five fields: Id, Title, ContentText, Type
 * and IsUsed, each read and written by field index. A constructor either creates an empty new
 * entity or loads one by primary key. In both cases OnInitializing runs, then the fields and
 * members are set up, then OnInitialized. Loading writes the key into the Id field, lets the DAO
 * fill the entity, and counts as success only when the field state becomes Fetched. Insert and
 * update send the fields and the current transaction to NotificationTemplatesDAO. The entity has
 * no relations, so every relation-related override returns an empty result or does nothing.
 */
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
	[Serializable]
	public abstract class NotificationTemplatesEntityBase : CommonEntityBase, ISerializable
	{
		/// <summary>
		/// Type-level custom properties, shared by all instances and created once by the static
		/// constructor; no entries are ever added to it.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Maps each field name to its own dictionary of custom properties; every inner dictionary
		/// starts empty.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
	
		static NotificationTemplatesEntityBase()
		{
			// The static constructor runs once, before first use of the type, so both static
			// dictionaries exist before any instance or static property reads them.
			SetupCustomPropertyHashtables();
		}
		
		public NotificationTemplatesEntityBase()
		{
			InitClassEmpty(null);
		}

				
		/// <summary>
		/// Loads the record with this key. If no row matches, the entity stays marked new and its
		/// fields keep their default values.
		/// </summary>
		public NotificationTemplatesEntityBase(System.Int32 id)
		{
			InitClassFetch(id, null, null);
		}

		public NotificationTemplatesEntityBase(System.Int32 id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
			
		public NotificationTemplatesEntityBase(System.Int32 id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		

		protected NotificationTemplatesEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// A deserialized entity is reattached to the shared field-info and persistence-info
			// providers so that its fields can be used again.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}




		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

			
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		

		protected override void PostReadXmlFixups()
		{
		}
		


		/// <summary>
		/// The answer is the same for every field name: an empty RelationCollection, with no error
		/// for unknown names.
		/// </summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			return toReturn;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }

		/// <summary>
		/// With no related entities, the methods that set or unset related entities are
		/// deliberately empty.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}
			
#region Custom Property Hashtable Setup
		/// <summary>
		/// Dictionary.Add would throw on a duplicate field name. Because the static constructor
		/// runs only once, each name is added exactly once.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Title", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("ContentText", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Type", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsUsed", fieldHashtable);
		}
#endregion



		/// <summary>
		/// All three lists are created empty on each call because this entity has no related
		/// entities or member collections.
		/// </summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		

		/// <summary>
		/// Each FetchUsingPK overload passes null for the arguments it leaves out and returns the
		/// result of Fetch.
		/// </summary>
		public bool FetchUsingPK(System.Int32 id)
		{
			return FetchUsingPK(id, null, null, null);
		}
		
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}
		
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		

		public override bool Refetch()
		{
			// Reads the current Id value. If Id was changed in memory, Refetch loads the row with
			// the new key, not the row first fetched.
			return Fetch(this.Id, null, null, null);
		}
		

		public bool TestOriginalFieldValueForNull(NotificationTemplatesFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		public bool TestCurrentFieldValueForNull(NotificationTemplatesFieldIndex fieldIndex)
		{
			// Unlike the method above, which reads the IsNull flag of the field object, this one
			// asks the base class whether the current value is null.
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
				


		public override List<IEntityRelation> GetAllRelations()
		{
			return new NotificationTemplatesRelations().GetAllRelations();
		}

		protected override bool InsertEntity()
		{
			// The cast needs CreateDAOInstance to return a NotificationTemplatesDAO. A subclass
			// that overrides it with another DAO type would get an InvalidCastException here and
			// in the update methods.
			NotificationTemplatesDAO dao = (NotificationTemplatesDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}


		protected override void AddInternalsToContext()
		{
		}

		protected override bool UpdateEntity()
		{
			NotificationTemplatesDAO dao = (NotificationTemplatesDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			NotificationTemplatesDAO dao = (NotificationTemplatesDAO)CreateDAOInstance();
			// The extra predicate is handed to the DAO together with the fields, so the update is
			// limited to rows that also match updateRestriction.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}


		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			// The fields exist before IsNew and the validator are set, and before InitClassMembers
			// runs its dependency injection.
			this.Fields = CreateFields();
			this.IsNew = true;
	
			this.Validator = validatorToUse;

			InitClassMembers();
			
			OnInitialized();
		}



		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.NotificationTemplatesEntity);
		}



		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			return toReturn;
		}
				
		/// <summary>
		/// Unlike InitClassEmpty, this calls InitClassMembers before the fields are created.
		/// Example: if no row has id 7, the state never becomes Fetched, Fetch returns false, and
		/// IsNew becomes true.
		/// </summary>
		protected virtual void InitClassFetch(System.Int32 id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			
			InitClassMembers();

			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}


		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}





		/// <summary>
		/// The finally block makes OnFetchComplete run even when the DAO throws, and the exception
		/// still reaches the caller.
		/// </summary>
		private bool Fetch(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The key is not passed to FetchExisting on its own, so it is forced into the Id
				// field for the DAO to read from the entity.
				this.Fields[(int)NotificationTemplatesFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateNotificationTemplatesDAO();
		}

		protected override IEntityFactory CreateEntityFactory()
		{
			return new NotificationTemplatesEntityFactory();
		}



		#region Class Property Declarations
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			get { return "NotificationTemplatesEntity";}
		}

		/// <summary>
		/// Each read returns a new NotificationTemplatesRelations instance.
		/// </summary>
		public static NotificationTemplatesRelations Relations 
		{
			get	{ return new NotificationTemplatesRelations(); }
		}
		
		/// <summary>
		/// Returns the shared static dictionary itself, so a change made through it is seen by
		/// every instance.
		/// </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		
		/// <summary> The Id property of the Entity NotificationTemplates<br/><br/></summary>
		public virtual System.Int32 Id
		{
			// Each property reads or writes its slot in Fields by NotificationTemplatesFieldIndex,
			// and the getter casts the stored object to the property type.
			get { return (System.Int32)GetValue((int)NotificationTemplatesFieldIndex.Id, true); }
			set	{ SetValue((int)NotificationTemplatesFieldIndex.Id, value, true); }
		}
		/// <summary> The Title property of the Entity NotificationTemplates<br/><br/></summary>
		public virtual System.String Title
		{
			get { return (System.String)GetValue((int)NotificationTemplatesFieldIndex.Title, true); }
			set	{ SetValue((int)NotificationTemplatesFieldIndex.Title, value, true); }
		}
		/// <summary> The ContentText property of the Entity NotificationTemplates<br/><br/></summary>
		public virtual System.String ContentText
		{
			get { return (System.String)GetValue((int)NotificationTemplatesFieldIndex.ContentText, true); }
			set	{ SetValue((int)NotificationTemplatesFieldIndex.ContentText, value, true); }
		}
		/// <summary> The Type property of the Entity NotificationTemplates<br/><br/></summary>
		public virtual System.Int32 Type
		{
			get { return (System.Int32)GetValue((int)NotificationTemplatesFieldIndex.Type, true); }
			set	{ SetValue((int)NotificationTemplatesFieldIndex.Type, value, true); }
		}
		/// <summary> The IsUsed property of the Entity NotificationTemplates<br/><br/></summary>
		public virtual System.Boolean IsUsed
		{
			get { return (System.Boolean)GetValue((int)NotificationTemplatesFieldIndex.IsUsed, true); }
			set	{ SetValue((int)NotificationTemplatesFieldIndex.IsUsed, value, true); }
		}

		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}


		[Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}


		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return 28; } }

		#endregion

	}
}
