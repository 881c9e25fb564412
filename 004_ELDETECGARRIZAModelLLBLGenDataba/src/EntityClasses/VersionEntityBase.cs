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
	/// <summary>Base class for the VersionEntity class.</summary>
	[Serializable]
	public abstract class VersionEntityBase : CommonEntityBase, ISerializable
	{
		/// <summary>
		/// Shared by every instance of the type; filled once by the static constructor and read
		/// through CustomProperties and CustomPropertiesOfType.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		/// <summary>
		/// Keyed by field name, one inner dictionary per field. The keys must match the field names
		/// of the entity, so a renamed or added field needs a matching entry here.
		/// </summary>
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
	
		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or a derived class is constructed.</summary>
		static VersionEntityBase()
		{
			// Runs before any instance exists, so the static dictionaries are never null when an
			// instance reads them.
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>CTor</summary>
		public VersionEntityBase()
		{
			// A new, unsaved entity: IsNew is set to true and no database call is made.
			InitClassEmpty(null);
		}

				
		/// <summary>CTor</summary>
		/// <param name="id">PK value for Version which data should be fetched into this Version object</param>
		public VersionEntityBase(System.Int32 id)
		{
			// Fetches the row with this id. If no row exists the entity stays IsNew rather than
			// throwing, so callers must check IsNew to know whether the row was found.
			InitClassFetch(id, null, null);
		}

		/// <summary>CTor</summary>
		/// <param name="id">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public VersionEntityBase(System.Int32 id, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}
			
		/// <summary>CTor</summary>
		/// <param name="id">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The custom validator object for this VersionEntity</param>
		public VersionEntityBase(System.Int32 id, IValidator validator)
		{
			InitClassFetch(id, validator, null);
		}
		

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info">The serialization info</param>
		/// <param name="context">The streaming context</param>
		protected VersionEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialized entities have no field or persistence providers attached, so they are
			// rebound to the singletons here before use.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}




		/// <summary>Performs the desync setup when a FK field has been changed. The entity will sync itself with the referenced entity (if loaded) using the referenced entity's PK fields.
		/// This is done after the current field value is saved into the datafields, so the entity's state/logic isn't reset and the normal referenced entity updates are still executed.</summary>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only defers to the base. This entity has no foreign keys, so there is no related
			// entity to resync.
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

			
		/// <inheritdoc/>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		

		/// <inheritdoc />
		protected override void PostReadXmlFixups()
		{
		}
		


		/// <summary>Creates a new RelationCollection object with all the relations available in an object of this type</summary>
		/// <param name="fieldName">On what field in this type the representation should be built</param>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// Always returns an empty collection, because this entity has no relations.
			return GetRelationsForField(fieldName);
		}
		
		/// <summary>Creates a new RelationCollection object with all the relations available in an object of this type</summary>
		/// <param name="fieldName">On what field in this type the representation should be built</param>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			return toReturn;
		}

		/// <inheritdoc/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }

		/// <summary>Sets the related entity property to the entity specified. This entity has no related entities.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no related entities.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no related entities.</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}
			
#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// The type-level dictionary stays empty; only per-field entries are made.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets its own empty dictionary, so a lookup by any field name finds an
			// entry instead of throwing KeyNotFoundException.
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Major", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Minor", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Patch", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Build", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("InstallationDate", fieldHashtable);
		}
#endregion



		/// <summary>Retrieves the related entities which are depending on this entity, but should be saved BEFORE this entity. Depending relations with a non-PK end are NOT included.
		/// Examples: when this entity has an m:1 relation to another entity (so this entity depends on that entity) this method will return that other entity. Or when this entity has a 1:1 relation of the type Mandatory - Optional. This 
		/// entity entity side is the optional side, and will return the entity at the Mandatory side (which depends on this entity)</summary>
		/// <returns>Collection with depending related entities, which should be saved before this entity is saved.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// This entity has no relations, so nothing has to be saved before it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Retrieves the related entities which are depending on this entity, but should be saved AFTER this entity.
		/// Examples: when this entity has a 1:n relation to another entity (so this entity top has the n side) this method will return all of those 'other' entities</summary>
		/// <returns>Collection with dependent related entities, which should be saved after this entity is saved.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// Nothing depends on this entity, so nothing has to be saved after it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This methods is used by functionality in, amongst others, the DataAccessAdapter to be able to dynamically
		/// traverse an object graph.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// There are no member collections, so graph traversal stops at this entity.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		

		/// <summary>Used by prefetch path logic.</summary>
		/// <param name="id">PK value to look up</param>
		public bool FetchUsingPK(System.Int32 id)
		{
			return FetchUsingPK(id, null, null, null);
		}
		
		/// <summary>Used by prefetch path logic.</summary>
		/// <param name="id">PK value to look up</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, null, null);
		}
		
		/// <summary>Used by prefetch path logic.</summary>
		/// <param name="id">PK value to look up</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <param name="contextToUse">Context to use for retrieval. </param>
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return FetchUsingPK(id, prefetchPathToUse, contextToUse, null);
		}
		
		/// <summary>Used by prefetch path logic.</summary>
		/// <param name="id">PK value to look up</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <param name="contextToUse">Context to use for retrieval. </param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		public bool FetchUsingPK(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			// All overloads end here. They differ only in which optional arguments are passed as
			// null.
			return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		

		/// <summary>Refetches this entity from the persistent storage. Will reset any property changes made to the state before the refetch. </summary>
		/// <exception cref="EntityRefetchException">Thrown when the entity could not be refetched</exception>
		public override bool Refetch()
		{
			// Reloads by the current Id and overwrites any unsaved changes. If the row is gone,
			// this returns false.
			return Fetch(this.Id, null, null, null);
		}
		

		/// <summary>Tests the original Field value for null. Can be used e.g. on entities with their PrimaryKey fields. Returns true if the field's original value is null.</summary>
		public bool TestOriginalFieldValueForNull(VersionFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the field, which reflects the value as fetched rather than
			// the current edited value.
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests the current Field value for null. Returns true if the field's current value is null.</summary>
		public bool TestCurrentFieldValueForNull(VersionFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
				


		/// <summary> Gets all relations of the VersionEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations for this entity type.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// A new relations object is created on every call, and it holds no relations for this
			// entity.
			return new VersionRelations().GetAllRelations();
		}

		/// <summary>Inserts the entity into the persistent storage.</summary>
		/// <returns>true if successful, false otherwise</returns>
		/// <exception cref="NotSupportedException">Thrown when the entity is already marked as existent in the database</exception>
		protected override bool InsertEntity()
		{
			VersionDAO dao = (VersionDAO)CreateDAOInstance();
			// Runs inside the entity's current transaction if it has one, so the insert commits or
			// rolls back along with it.
			return dao.AddNew(this.Fields, this.Transaction);
		}


		/// <summary>Called by Save() to be able to add any related new Entities to the context for recursive saving</summary>
		protected override void AddInternalsToContext()
		{
		}

		/// <summary>Updates the entity into the persistent storage.</summary>
		/// <returns>true if successful, false otherwise</returns>
		/// <exception cref="NotSupportedException">Thrown when the entity has been marked as non existent in the database/has been deleted</exception>
		protected override bool UpdateEntity()
		{
			VersionDAO dao = (VersionDAO)CreateDAOInstance();
			// Writes the changed fields back by primary key, inside the entity's transaction when
			// one is set.
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates the entity into the persistent storage with a predicate</summary>
		/// <param name="updateRestriction">Predicate expression used for the where clause</param>
		/// <returns>true if successful, false otherwise</returns>
		/// <exception cref="NotSupportedException">Thrown when the entity has been marked as non existent in the database/has been deleted</exception>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			VersionDAO dao = (VersionDAO)CreateDAOInstance();
			// The predicate is added to the WHERE clause. If it excludes the row, nothing is
			// updated and the method returns false.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes the Entity instance in an empty state.</summary>
		/// <param name="validatorToUse">The validator object to feed the IDataErrorInfo of this instance</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// OnInitializing must come first and OnInitialized last, so that overrides see the
			// entity before and after setup.
			OnInitializing();

			this.Fields = CreateFields();
			// Marks the entity for INSERT on Save. Without this flag, Save would try an UPDATE.
			this.IsNew = true;
	
			this.Validator = validatorToUse;

			// Runs after Fields exists, so that injected members can rely on the field collection.
			InitClassMembers();
			
			OnInitialized();
		}



		/// <summary>Creates and initializes the field collection for this entity object. Doesn't have to be called in user code.</summary>
		protected virtual IEntityFields CreateFields()
		{
			// The VersionEntity type value selects the field set holding Id, Major, Minor, Patch,
			// Build and InstallationDate.
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.VersionEntity);
		}



		/// <summary>Creates a new Transaction object for this entity.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name for the new transaction.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates and initializes a new ITypeDefaultValue object for internal use</summary>
		/// <returns>A fully initialized ITypeDefaultValue instance</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name. This entity has no related data, so the dictionary is empty.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			return toReturn;
		}
				
		/// <summary>Initializes the Entity instance by fetching the Entity from the database.</summary>
		/// <param name="id">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="validator">The validator object for this VersionEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use</param>
		protected virtual void InitClassFetch(System.Int32 id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			
			// Here members are initialised before Fields is created, which is the reverse of the
			// order in InitClassEmpty.
			InitClassMembers();

			// Fields must exist before Fetch, because Fetch writes the id into the Id field.
			this.Fields = CreateFields();
			// check for failure and set IsNew accordingly.
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// A missing row leaves IsNew true, so a later Save inserts a new row instead of
			// updating one.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}


		/// <summary>Performs the dependency injection task, for re-attachment of serialized objects into RTDs</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}





		/// <summary> Fetches the entity corresponding to the passed in PK.</summary>
		/// <param name="id">PK value for Version which data should be fetched into this Version object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetch</param>
		/// <param name="contextToUse">Context to use for retrieval. </param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <exception cref="ORMQueryExecutionException">In case of a failure. Due to backwards compatibility, it's a ORMQueryExecutionException.</exception>
		private bool Fetch(System.Int32 id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// A forced write stores the id even though the entity is not fetched yet, so the
				// DAO can build its WHERE clause from it.
				this.Fields[(int)VersionFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Only the Fetched state counts as success. A query that returns no row gives
				// false and does not throw.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// Runs even when the fetch throws, so OnFetch and OnFetchComplete always come in
				// pairs.
				OnFetchComplete();
			}
		}

		/// <summary>Creates a new instance of the DAO class for this entity</summary>
		/// <returns>A fresh DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			// A fresh DAO is created on each call, so no DAO state is shared between operations.
			return DAOFactory.CreateVersionDAO();
		}

		/// <summary>Creates a new instance of the EntityFactory related to this entity</summary>
		/// <returns>A fresh EntityFactory instance</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new VersionEntityFactory();
		}



		#region Class Property Declarations
		/// <summary>Gets the name of this entity type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName 
		{
			// The entity name string. Framework code may look the entity up by this name, so it
			// must not change.
			get { return "VersionEntity";}
		}

		/// <summary>Gets the relations of the VersionEntity as a IRelationCollection object, which are the relations of all super types as well.</summary>
		public static VersionRelations Relations 
		{
			// Creates a new object on every access rather than caching one.
			get	{ return new VersionRelations(); }
		}
		
		/// <summary>Gets a dictionary of custom entity type properties. Key is property name, value is property value. Inherited properties are included. The hashtable is
		/// created using the values of the custom property messages inside the assemblies. </summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Returns a dictionary with custom field properties for all fields. Key is the field name, value is a dictionary with per field the custom properties, where
		/// the key is the custom property name and the value is the custom property value. Inherited fields are included if the entity is part of an inheritance hierarchy</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets a dictionary of custom entity type properties. Key is property name, value is property value. The dictionary set for this entity type is returned, so it is shared
		/// by all instances of this entity</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>Returns a dictionary with custom field properties for all fields. Key is the field name, value is a dictionary with per field the custom properties, where
		/// the key is the custom property name and the value is the custom property value. The dictionary set for this entity type is returned, so it is shared
		/// by all instances of this entity</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}
		
		/// <summary>The Id property of the Entity Version<br/><br/></summary>
		public virtual System.Int32 Id
		{
			// The getter casts straight to Int32, so a null current value would throw an
			// InvalidCastException.
			get { return (System.Int32)GetValue((int)VersionFieldIndex.Id, true); }
			set	{ SetValue((int)VersionFieldIndex.Id, value, true); }
		}

		/// <summary>The Major property of the Entity Version<br/><br/></summary>
		public virtual System.Int32 Major
		{
			get { return (System.Int32)GetValue((int)VersionFieldIndex.Major, true); }
			set	{ SetValue((int)VersionFieldIndex.Major, value, true); }
		}

		/// <summary>The Minor property of the Entity Version<br/><br/></summary>
		public virtual System.Int32 Minor
		{
			get { return (System.Int32)GetValue((int)VersionFieldIndex.Minor, true); }
			set	{ SetValue((int)VersionFieldIndex.Minor, value, true); }
		}

		/// <summary>The Patch property of the Entity Version<br/><br/></summary>
		public virtual System.Int32 Patch
		{
			get { return (System.Int32)GetValue((int)VersionFieldIndex.Patch, true); }
			set	{ SetValue((int)VersionFieldIndex.Patch, value, true); }
		}

		/// <summary>The Build property of the Entity Version<br/><br/></summary>
		public virtual System.Int32 Build
		{
			get { return (System.Int32)GetValue((int)VersionFieldIndex.Build, true); }
			set	{ SetValue((int)VersionFieldIndex.Build, value, true); }
		}

		/// <summary>The InstallationDate property of the Entity Version<br/><br/></summary>
		public virtual System.DateTime InstallationDate
		{
			// A null date would make this cast throw, as with the Int32 fields.
			get { return (System.DateTime)GetValue((int)VersionFieldIndex.InstallationDate, true); }
			set	{ SetValue((int)VersionFieldIndex.InstallationDate, value, true); }
		}

		/// <summary>Gets a value indicating whether this instance is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}


		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}


		/// <summary>Gets the type of this entity instance as an int value usable in e.g. user controls to discriminate between entity types in the same hierarchy. </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return 28; } }

		#endregion

	}
}
