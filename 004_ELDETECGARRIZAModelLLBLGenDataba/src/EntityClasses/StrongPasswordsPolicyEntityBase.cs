using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
	/// Entity base class which represents the base class for the entity 'StrongPasswordsPolicy'.<br/><br/></summary>
	[Serializable]
	public abstract class StrongPasswordsPolicyEntityBase : CommonEntityBase, ISerializable
    {
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static StrongPasswordsPolicyEntityBase()
		{
			// The static tables are filled once per AppDomain, before any instance exists, so
			// CustomProperties and FieldsCustomProperties are never null when read through an
			// instance.
			SetupCustomPropertyHashtables();
		}


		/// <summary> CTor</summary>
		public StrongPasswordsPolicyEntityBase() : base()
		{
			InitClassEmpty(null);
		}

				
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		public StrongPasswordsPolicyEntityBase(System.Int32 iD):base()
		{
			InitClassFetch(iD, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public StrongPasswordsPolicyEntityBase(System.Int32 iD, IPrefetchPath prefetchPathToUse) : base()
		{
			InitClassFetch(iD, null, prefetchPathToUse);
		}


		/// <summary> CTor</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="validator">The custom validator object for this StrongPasswordsPolicyEntity</param>
		public StrongPasswordsPolicyEntityBase(System.Int32 iD, IValidator validator):base()
		{
			InitClassFetch(iD, validator, null);
		}
				

		/// <summary> Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected StrongPasswordsPolicyEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// After deserialization the field and persistence info come from the process-wide
			// singletons, not from the serialized stream.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}


		/// <summary>Performs the fixups which are required after the entity's data has been updated due to a refetch action</summary>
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



		/// <summary>Performs any required post-Xml read fixup</summary>
		protected override void PostReadXmlFixups()
		{
		}


		/// <summary>Returns the relations this entity instance has with the entity with the passed in name.</summary>
		/// <param name="fieldName">Fieldname of the relation to return. Used to discriminate between multiple relations of the same type to the same entity type</param>
		/// <returns>the IEntityRelation objects which form this entity's relations.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return StrongPasswordsPolicyEntityBase.GetRelationsForField(fieldName);
		}


		/// <summary>Returns all related entities using the relations the entity specified has, of the EntityType specified.</summary>
		/// <param name="fieldName">Fieldname of the relation to walk. Used to discriminate between multiple relations of the same type to the same entity type</param>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// This entity has no relations, so every field name gives the same empty collection
			// and no lookup is made.
			return new RelationCollection();
		}


		/// <summary>Serializes this entity instance.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}


		/// <summary>Sets the related entity property to the entity specified. This entity has no related entity properties.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
		}


		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no relations.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}


		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. This entity has no relations.</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}


		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			return new List<IEntity>();
		}


		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			return new List<IEntity>();
		}


		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			return new List<IEntityCollection>();
		}


		/// <summary> Gets the custom properties for this entity type.</summary>
		/// <remarks>Made static for speed. This can be used to save upfront fetching them when querying multiple entities.</remarks>
		public static Dictionary<string, string> CustomProperties { get { return _customProperties;} }

		/// <summary>Gets the name of this entity type.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string LLBLGenProEntityName {  get { return "StrongPasswordsPolicyEntity"; } }
		
		/// <summary>Gets the custom properties for this entity type.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return StrongPasswordsPolicyEntity.CustomProperties;}}
		
		/// <summary> Gets all custom field properties for all fields. </summary>
		/// <remarks>Made static for speed. This can be used to save upfront fetching them when querying multiple entities.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;} }

		/// <summary>Gets all custom field properties for all fields.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return StrongPasswordsPolicyEntity.FieldsCustomProperties;}}
		
		/// <summary> The ID property of the Entity StrongPasswordsPolicy<br/><br/></summary>
		/// <remarks>Mapped on  table field: "StrongPolicies"."ID".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): False, True, False</remarks>
		public virtual System.Int32 Id
		{
			// ID is a non-identity primary key, so the caller must set it before an insert; the
			// database does not generate it.
			get { return (System.Int32)GetValue((int)StrongPasswordsPolicyFieldIndex.Id, true); }
			set	{ SetValue((int)StrongPasswordsPolicyFieldIndex.Id, value, true); }
		}

		/// <summary> The PreviousForceStrongPasswordsValue property of the Entity StrongPasswordsPolicy<br/><br/></summary>
		/// <remarks>Mapped on  table field: "StrongPolicies"."PreviousForceStrongPasswordsValue".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): False, False, False</remarks>
		public virtual System.Int32 PreviousForceStrongPasswordsValue
		{
			get { return (System.Int32)GetValue((int)StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue, true); }
			set	{ SetValue((int)StrongPasswordsPolicyFieldIndex.PreviousForceStrongPasswordsValue, value, true); }
		}

		/// <summary> The ForceStrongPasswordsModificationDate property of the Entity StrongPasswordsPolicy<br/><br/></summary>
		/// <remarks>Mapped on  table field: "StrongPolicies"."ForceStrongPasswordsModificationDate".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): False, False, False</remarks>
		public virtual System.DateTime ForceStrongPasswordsModificationDate
		{
			get { return (System.DateTime)GetValue((int)StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate, true); }
			set	{ SetValue((int)StrongPasswordsPolicyFieldIndex.ForceStrongPasswordsModificationDate, value, true); }
		}

		/// <summary>Gets a value which indicates if this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}



		/// <summary>Gets a value indicating which inheritance hierarchy this entity instance is in.</summary>
		/// <remarks>If an entity is a subtype (<see cref="LLBLGenProIsSubType"/> is true) or it is in a hierarchy which functions under Table Per Hierarchy 
		/// the return value will always be InheritanceHierarchyType.None, as the entity isn't in a real hierarchy (subtypes use Class Table Inheritance)</remarks>
		[Browsable(false)]
		[XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the hard-coded value of the entity type</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override int LLBLGenProEntityTypeValue	{ get { return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.StrongPasswordsPolicyEntity; } }

		/// <summary>
		/// A method that returns true or false if the field that corresponds to the supplied StrongPasswordsPolicyFieldIndex enum value is null.
		/// </summary>
		/// <param name="fieldIndex"></param>
		public bool TestOriginalFieldValueForNull(StrongPasswordsPolicyFieldIndex fieldIndex)
		{
			// This checks the field's stored value as last fetched or saved, not the current
			// value; use TestCurrentFieldValueForNull to check pending changes.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>
		/// A method that returns true or false if the current value of the field that corresponds to the supplied StrongPasswordsPolicyFieldIndex enum value is null.
		/// </summary>
		/// <param name="fieldIndex"></param>
		public bool TestCurrentFieldValueForNull(StrongPasswordsPolicyFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}


		/// <summary>Gets all relations of this entity as a list of IEntityRelation objects.</summary>
		/// <returns></returns>
		public override List<IEntityRelation> GetAllRelations()
        {
			return new StrongPasswordsPolicyRelations().GetAllRelations();
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage, using the comitted values.
		/// </summary>
		protected override bool InsertEntity()
		{
            // The cast assumes CreateDAOInstance returns a StrongPasswordsPolicyDAO; an override
            // that returns another DAO type throws InvalidCastException here.
            StrongPasswordsPolicyDAO dao = (StrongPasswordsPolicyDAO)this.CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary>
		/// Used to add any internal related entities which have been added but not yet saved so the context is correct INSIDE the transaction
		/// </summary>
		protected override void AddInternalsToContext()
		{
		}


		/// <summary>Performs the update action of an existing entity in the persistent storage, using the comitted values.</summary>
		protected override bool UpdateEntity()
		{
			StrongPasswordsPolicyDAO dao = (StrongPasswordsPolicyDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		/// <summary>Performs the update action of an existing entity in the persistent storage, using the comitted values.</summary>
		/// <param name="updateRestriction"> Predicate expression, used to build the Where clause </param>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			StrongPasswordsPolicyDAO dao = (StrongPasswordsPolicyDAO)this.CreateDAOInstance();
			// The restriction is added to the WHERE clause, so the call returns false when it
			// excludes the row and no update is made.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}




		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			// Fields must exist before InitClassMembers runs, because dependency injection and the
			// OnInitClassMembersComplete hook may read or set field values.
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();


			OnInitialized();
		}
		

		/// <summary>Initializes all the fields of this entity instance with empty collections if collections are used, otherwise empty objects.</summary>
		protected virtual IEntityFields CreateFields()
        {
			return EntityFieldsFactory.CreateEntityFieldsObject(ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.StrongPasswordsPolicyEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}


		/// <summary>Creates the typed collection of default values for the fields</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue();
		}


		/// <summary>Gets the related data, fetched by this entity instance in a prefetch fetch, which went into other entity instances also held in memory.
		/// Used for persistence logic, e.g. deletion of entity. </summary>
		/// <returns>Dictionary with per entity type (key) the related data (value)</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			return new Dictionary<string, object>();
		}


		/// <summary> Initializes the class for loading the entity with the PK specified.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="validator">The validator object for this StrongPasswordsPolicyEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Int32 iD, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();

			this.Validator = validator;

			// Here members are set up before the fields are created and fetched, while
			// InitClassEmpty creates the fields first; injected dependencies are therefore in
			// place before the fetch runs.
			InitClassMembers();

			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(iD, prefetchPathToUse, null, null);
			// A failed fetch leaves the entity marked new, so a later save inserts a row with the
			// requested ID instead of updating one that does not exist.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}




		/// <summary> Initializes the member collections of this entity instance</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}


		/// <summary>Sets up the custom property hashtables.</summary>		
		private static void SetupCustomPropertyHashtables() 
		{ 
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// The keys must match the property names exactly; adding a key twice throws and would
			// make the type unusable, because the exception is raised in the static constructor.
			_fieldsCustomProperties.Add("ID", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PreviousForceStrongPasswordsValue", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("ForceStrongPasswordsModificationDate", fieldHashtable);
		}
	
		/// <summary>Tries to fetch an entity using the pk value(s) specified.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Even if this method returns false, the fetch can have been succeeded. If the entity isn't found in the database, false is returned.
		/// Success or failure of the transaction can be checked through the Transaction property. If this entity was created as the target of the transaction, you can check the relevant property
		/// on the Transaction object.</remarks>
		public bool FetchUsingPK(System.Int32 iD)
		{
			return FetchUsingPK(iD, null, null, null);
		}
		
		/// <summary>Tries to fetch an entity using the pk value(s) specified using the prefetch path passed in.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Even if this method returns false, the fetch can have been succeeded. If the entity isn't found in the database, false is returned.
		/// Success or failure of the transaction can be checked through the Transaction property. If this entity was created as the target of the transaction, you can check the relevant property
		/// on the Transaction object.</remarks>
		public bool FetchUsingPK(System.Int32 iD, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(iD, prefetchPathToUse, null, null);
		}


		/// <summary>Tries to fetch an entity using the pk value(s) specified using the prefetchPathToUse and contextToUse objects passed in.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use for this fetch (for Unit of Work)</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Even if this method returns false, the fetch can have been succeeded. If the entity isn't found in the database, false is returned.
		/// Success or failure of the transaction can be checked through the Transaction property. If this entity was created as the target of the transaction, you can check the relevant property
		/// on the Transaction object.</remarks>
		public bool FetchUsingPK(System.Int32 iD, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, null);
		}


		/// <summary>Tries to fetch an entity using the pk value(s) specified using the prefetchPathToUse and contextToUse objects passed in.</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use for this fetch (for Unit of Work)</param>
		/// <param name="excludedIncludedFields">The ExcludedIncludedFields object to use for excluding fields from the fetch or to execute an 'include' fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Even if this method returns false, the fetch can have been succeeded. If the entity isn't found in the database, false is returned.
		/// Success or failure of the transaction can be checked through the Transaction property. If this entity was created as the target of the transaction, you can check the relevant property
		/// on the Transaction object.</remarks>
		public bool FetchUsingPK(System.Int32 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(iD, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}


		/// <summary> Refetches this entity from the persistent storage</summary>
		/// <returns>True if refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// Refetch reloads by the current ID value, so changing ID before calling it loads a
			// different row into this instance.
			return Fetch(this.Id, null, null, null);
		}


		/// <summary> Fetches an entity using a custom filter</summary>
		/// <param name="iD">PK value for StrongPasswordsPolicy which data should be fetched into this StrongPasswordsPolicy object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use for this fetch (for Unit of Work)</param>
		/// <param name="excludedIncludedFields">The ExcludedIncludedFields object to use for excluding fields from the fetch or to execute an 'include' fetch.</param>
		/// <returns>True if successful, false otherwise.</returns>
		private bool Fetch(System.Int32 iD, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			// OnFetch and OnFetchComplete always run as a pair; the finally block makes
			// OnFetchComplete run even when the DAO throws, so hooks that open state in OnFetch
			// can rely on it being closed.
			try
			{
				OnFetch();
                IDao dao = this.CreateDAOInstance();
                // The key is written with ForcedCurrentValueWrite before the DAO call because
                // FetchExisting reads the primary key from the entity's own fields; a plain
                // SetValue would go through validation and change tracking.
                this.Fields[(int)StrongPasswordsPolicyFieldIndex.Id].ForcedCurrentValueWrite(iD);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the fields reached the Fetched state; when no row matches the key,
				// the call returns false without throwing, and the ID field still holds the
				// requested key.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Gets a new DAO instance so we can request it to persist or fetch this entity.</summary>
		/// <returns>Ready to use IDao implementation</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateStrongPasswordsPolicyDAO();
		}


		/// <summary>Gets a new instance of the factory class related to this entity</summary>
		/// <returns>Ready to use IEntityFactory instance</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new StrongPasswordsPolicyEntityFactory();
		}

		#region Class Property Declarations

		/// <summary>Returns a new, empty, object which represents a relation of this entity to another entity.</summary>
		/// <returns></returns>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.StrongPasswordsPolicyRelations Relations {get { return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.StrongPasswordsPolicyRelations();}}
		#endregion
	}
}
