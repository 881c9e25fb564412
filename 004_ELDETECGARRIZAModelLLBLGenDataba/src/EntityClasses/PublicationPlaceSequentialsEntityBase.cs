/*
 * Base entity for a single table row keyed by a Guid Id, built on LLBLGen Pro's self-servicing
 * entity classes. Constructors either start a blank field set marked as new, or load the field set
 * by writing the Id into it and letting the generated DAO read the row. Inserts and updates pass
 * the entity's fields and current transaction to that DAO. Custom-property dictionaries are
 * static, built once and shared by every instance. The relation and related-entity members return
 * empty results or do nothing, so the entity stands on its own without navigation to other
 * entities.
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
	public abstract class PublicationPlaceSequentialsEntityBase : CommonEntityBase, ISerializable
	{
		/// <summary>
		/// Type-level custom properties; created empty by SetupCustomPropertyHashtables and shared
		/// across all instances and derived types.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Maps each of the seven field names to its own inner dictionary; every inner dictionary
		/// is left empty.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
	
		/// <summary>
		/// Runs once before the first use of the type, so CustomProperties and
		/// FieldsCustomProperties are never null when an instance reads them.
		/// </summary>
		static PublicationPlaceSequentialsEntityBase()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>
		/// Builds an unsaved entity: fresh fields, IsNew true, no validator.
		/// </summary>
		public PublicationPlaceSequentialsEntityBase()
		{
			InitClassEmpty(null);
		}

				
		/// <summary>
		/// Loads the row with this Id; if no row matches, the instance ends up with IsNew true
		/// rather than throwing.
		/// </summary>
		public PublicationPlaceSequentialsEntityBase(System.Guid id)
		{
			InitClassFetch(id, null, null);
		}

		public PublicationPlaceSequentialsEntityBase(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
			
		public PublicationPlaceSequentialsEntityBase(System.Guid id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		

		/// <summary>
		/// After the base restores the serialized state, FixupDeserialization reattaches field and
		/// persistence metadata from the project singletons, which the fetch and save paths rely
		/// on.
		/// </summary>
		protected PublicationPlaceSequentialsEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}




		/// <summary>
		/// Adds nothing beyond the base behaviour, because this entity has no foreign-key relations
		/// to desynchronize.
		/// </summary>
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
		/// Forwards to the static version, so instance and metadata lookups give the same answer.
		/// </summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>
		/// Returns a new, empty collection for any fieldName, including unknown names or null.
		/// </summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			return toReturn;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }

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
		/// Dictionary.Add throws on a duplicate key, and an exception here would surface as a
		/// TypeInitializationException that makes the type unusable, so each field name added must
		/// be unique.
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("PublicationPlacePrototypeName", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("PublicationPlacePrototypeShortcut", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("PublicationPlaceAutoincrementFieldName", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IndexCondition", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IndexValue", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("IndexValueState", fieldHashtable);
		}
#endregion



		/// <summary>
		/// A new empty list on each call; no other entity depends on this one.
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
		/// Each FetchUsingPK overload fills the omitted arguments with null and ends in the private
		/// Fetch; the return value is true only when the row was found.
		/// </summary>
		public bool FetchUsingPK(System.Guid id)
		{
			return FetchUsingPK(id, null, null, null);
		}
		
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}
		
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		

		/// <summary>
		/// Reloads using whatever Id the entity currently holds, so changing Id first makes Refetch
		/// load a different row.
		/// </summary>
		public override bool Refetch()
		{
			return Fetch(this.Id, null, null, null);
		}
		

		/// <summary>
		/// Casts the enum to int to index Fields, so the enum order must match the field layout
		/// produced by CreateFields.
		/// </summary>
		public bool TestOriginalFieldValueForNull(PublicationPlaceSequentialsFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		public bool TestCurrentFieldValueForNull(PublicationPlaceSequentialsFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
				


		public override List<IEntityRelation> GetAllRelations()
		{
			return new PublicationPlaceSequentialsRelations().GetAllRelations();
		}

		/// <summary>
		/// Inserts through the DAO using this.Transaction, so the insert takes part in that
		/// transaction when one is set.
		/// </summary>
		protected override bool InsertEntity()
		{
			PublicationPlaceSequentialsDAO dao = (PublicationPlaceSequentialsDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}


		protected override void AddInternalsToContext()
		{
		}

		protected override bool UpdateEntity()
		{
			PublicationPlaceSequentialsDAO dao = (PublicationPlaceSequentialsDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>
		/// Same as the plain update, but also passes the caller's predicate to the update query.
		/// </summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			PublicationPlaceSequentialsDAO dao = (PublicationPlaceSequentialsDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>
		/// OnInitializing runs before any state is set, and OnInitialized runs only after fields,
		/// IsNew, validator and member setup are in place.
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



		/// <summary>
		/// Asks the factory for the field set of this entity type; both init paths call it.
		/// </summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.PublicationPlaceSequentialsEntity);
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
		/// Unlike InitClassEmpty, the validator and InitClassMembers are set before Fields is
		/// created. IsNew is the inverse of the fetch result: a found row gives false, a missing
		/// row gives true.
		/// </summary>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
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
		/// ForcedCurrentValueWrite puts the Id into the field directly, without a normal property
		/// set, so the DAO can build its primary-key filter from it. Success is read from the field
		/// state after the DAO call. The finally block makes sure OnFetchComplete runs even if the
		/// DAO throws, and the exception still reaches the caller.
		/// </summary>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				this.Fields[(int)PublicationPlaceSequentialsFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>
		/// Returns a new DAO on every call; the insert and update paths cast it to the concrete DAO
		/// type.
		/// </summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreatePublicationPlaceSequentialsDAO();
		}

		protected override IEntityFactory CreateEntityFactory()
		{
			return new PublicationPlaceSequentialsEntityFactory();
		}



		#region Class Property Declarations
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			// A fixed entity name string that the framework uses to look up metadata for this
			// entity.
			get { return "PublicationPlaceSequentialsEntity";}
		}

		public static PublicationPlaceSequentialsRelations Relations 
		{
			// Creates a new relations object on each access rather than caching one.
			get	{ return new PublicationPlaceSequentialsRelations(); }
		}
		
		public static Dictionary<string, string> CustomProperties
		{
			// Shared static dictionary; a change made through one instance is seen by all.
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
		
		/// <summary> The Id property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.Guid Id
		{
			// Each property reads and writes through GetValue and SetValue with its field index,
			// so changes pass through the framework's field tracking instead of a backing field.
			get { return (System.Guid)GetValue((int)PublicationPlaceSequentialsFieldIndex.Id, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.Id, value, true); }
		}
		/// <summary> The PublicationPlacePrototypeName property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.String PublicationPlacePrototypeName
		{
			get { return (System.String)GetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeName, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeName, value, true); }
		}
		/// <summary> The PublicationPlacePrototypeShortcut property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.String PublicationPlacePrototypeShortcut
		{
			get { return (System.String)GetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeShortcut, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlacePrototypeShortcut, value, true); }
		}
		/// <summary> The PublicationPlaceAutoincrementFieldName property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.String PublicationPlaceAutoincrementFieldName
		{
			get { return (System.String)GetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlaceAutoincrementFieldName, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.PublicationPlaceAutoincrementFieldName, value, true); }
		}
		/// <summary> The IndexCondition property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.String IndexCondition
		{
			get { return (System.String)GetValue((int)PublicationPlaceSequentialsFieldIndex.IndexCondition, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.IndexCondition, value, true); }
		}
		/// <summary> The IndexValue property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.Int64 IndexValue
		{
			// Unboxes the stored value to Int64; the cast type must match the field type that
			// CreateFields produces for IndexValue.
			get { return (System.Int64)GetValue((int)PublicationPlaceSequentialsFieldIndex.IndexValue, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.IndexValue, value, true); }
		}
		/// <summary> The IndexValueState property of the Entity PublicationPlaceSequentials<br/><br/></summary>
		public virtual System.String IndexValueState
		{
			get { return (System.String)GetValue((int)PublicationPlaceSequentialsFieldIndex.IndexValueState, true); }
			set	{ SetValue((int)PublicationPlaceSequentialsFieldIndex.IndexValueState, value, true); }
		}

		protected override bool LLBLGenProIsSubType
		{
			// This entity is not mapped as a subtype, which matches the None hierarchy type below.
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
