using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the entity 'Sequential'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public abstract class SequentialEntityBase : CommonEntityBase, ISerializable
	{

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#region Class Constructors

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static SequentialEntityBase()
		{
			// The static constructor runs once per AppDomain, before any instance exists, so both
			// dictionaries are always present when instance code reads them.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public SequentialEntityBase() 
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		public SequentialEntityBase(System.String name, System.Int64 value)
		{
			InitClassFetch(name, value, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		public SequentialEntityBase(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(name, value, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="validator">The custom validator object for this SequentialEntity</param>
		public SequentialEntityBase(System.String name, System.Int64 value, IValidator validator)
		{
			InitClassFetch(name, value, validator, null);
		}


		/// <summary> Protected constructor for deserialization.</summary>
		protected SequentialEntityBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// This re-attaches the deserialized field data to this project's field and persistence
			// info providers, which the base serialization constructor does not set up.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion


		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			// Each field gets an entry, even though it is empty, so a lookup by "Name" or "Value"
			// finds a dictionary instead of throwing KeyNotFoundException.
			_fieldsCustomProperties.Add("Name", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Value", fieldHashtable);
		}
		#endregion

		#region IEntity methods

		/// <summary>Performs the desync setup when an FK field has been changed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// No foreign keys exist, so this only passes the call on to the base implementation.
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>ready to use inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> PostDeserializationFixups. This method doesn't do anything, it's used when required or other entity types are being deserialized, so they're available inside the entity's object graph context.</summary>
		protected override void PostReadXmlFixups() 
		{
		}
		
		/// <summary> Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is mapped on</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}


		/// <summary> Static method so that this information is shareable for static methods (so metadata vs instance objects).</summary>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is mapped on</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// This entity has no relations, so every field name gives an empty collection and
			// never null.
			RelationCollection toReturn = new RelationCollection();

			return toReturn;
		}



		/// <summary> Gets the serializable object data, which will be used by the .NET framework when serializing this object.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the base state is serialized because this class adds no instance fields of its
			// own.
			base.GetObjectData(info, context);		
		}


		/// <summary> Sets the value of a property of an related entity. The property is identified by the propertyName parameter which contains
		/// the name of member in this object. </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">The entity to set as the related entity of this entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
		}


		/// <summary> Sets the related entity property to NULL, if it is not readonly. Otherwise, removes the relation.</summary>
		/// <param name="relatedEntity">Related entity to unset</param>
		/// <param name="fieldName">Name of the field which holds the relation</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary> Unsets the related entity, which is specified by calling the Get[relation]Single() method and passing in a filter, and if OneToOne it will
		/// unset the PK fields in this current instance if they're currently set and if the entity is found. If the entity is found
		/// the method will unset the properties which refer to this entity, using the SetRelatedEntity method.</summary>
		/// <param name="relatedEntity">Instance with which the relationship has to be removed</param>
		/// <param name="fieldName">Name of the field in this object which represents the relation to relatedEntity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will signal the other end of the relationship, which is always a ManyToOne.</param>
		/// <remarks>When calling UnsetRelatedEntity with signalRelatedEntityManyToOne = false, it will not recursively call UnsetRelatedEntity on the other side.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}


		/// <summary>Returns a List of all EntityRelation objects the entity which implements this interface has.</summary>
		/// <returns>A list with IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{ 
			// Each call builds a new SequentialRelations, and the list it returns holds no
			// relations for this entity.
			return new SequentialRelations().GetAllRelations();
		}

		/// <summary>Returns a List of all IEntity objects which have an active reference with this Entity instance</summary>
		/// <returns>Generic List of IEntity instances with referential integrity links to this IEntity instance</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// This is always empty because no other entity refers to this one.
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}


		/// <summary>Returns a List of all IEntity objects which have a reference to this IEntity because this IEntity instance has an active reference defined to these IEntity objects</summary>
		/// <returns>Generic List of IEntity instances which have referential integrity links defined to this IEntity instance</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// This is always empty because this entity refers to no other entity.
			List<IEntity> toReturn = new List<IEntity>();

			return toReturn;
		}

			
		/// <summary>Returns a List of all IEntityCollection objects which are referenced by this entity and are not m:n wrappers</summary>
		/// <returns>Generic List of IEntityCollection instances which are referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			// This is always empty because the entity holds no member collections.
			List<IEntityCollection> toReturn = new List<IEntityCollection>();

			return toReturn;
		}



		/// <summary>
		/// Generic entity method which will fetch a single Entity as specifified by the primaryKeyValues.
		/// </summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.String name, System.Int64 value) 
		{
			return FetchUsingPK(name, value, (IPrefetchPath)null, null, null);
		}

		/// <summary>
		/// Generic entity method which will fetch a single Entity as specifified by the primaryKeyValues.
		/// </summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse) 
		{
			return FetchUsingPK(name, value, prefetchPathToUse, null, null);
		}


		/// <summary>
		/// Generic entity method which will fetch a single Entity as specifified by the primaryKeyValues.
		/// </summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		/// <param name="contextToUse">Context instance. Will be used to limit the fetch action to the entity instances in the context and/or allow the action to make use of it, if set.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse, Context contextToUse) 
		{
			// Every FetchUsingPK overload needs both key parts, because a Name alone does not
			// identify a row under this key.
			return Fetch(name, value, prefetchPathToUse, contextToUse, null);
		}


		/// <summary>
		/// Generic entity method which will fetch a single Entity as specifified by the primaryKeyValues.
		/// </summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		/// <param name="contextToUse">Context instance. Will be used to limit the fetch action to the entity instances in the context and/or allow the action to make use of it, if set.</param>
		/// <param name="excludedIncludedFields">The excluded included fields.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields) 
		{
			return Fetch(name, value, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>
		/// Refetches this entity from the persistent storage. Will reset any modifications made to the fields of this entity.
		/// </summary>
		/// <returns>true if the refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// The primary key is the pair Name and Value, so a refetch looks up the row that
			// matches the current in-memory pair. If Value was changed since the last fetch, this
			// looks for the new pair, and returns false when no such row exists.
			return Fetch(this.Name, this.Value, null, null, null);
		}
	
			
		/// <summary> Will check if the value for the field with fieldIndex is NULL or not. If the field object is not yet initialized, it will be initialized. </summary>
		/// <param name="fieldIndex">Index of the field to test if that field's value equals NULL</param>
		/// <returns>True if the field value equals NULL, false otherwise.</returns>
		public bool TestOriginalFieldValueForNull(SequentialFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}


		/// <summary>
		/// Will check if the current value in the field with fieldIndex represents a NULL value. This can be a different value than NULL when the object is dirty, has a transaction and the value inside the transaction is NULL, or when a filter was applied during a Fetch.
		/// </summary>
		/// <param name="fieldIndex">Index of the field to test if that field's value equals NULL</param>
		/// <returns>True if the field value equals NULL, false otherwise.</returns>
		public bool TestCurrentFieldValueForNull(SequentialFieldIndex fieldIndex)
		{
			// This checks the current value through the base class, while
			// TestOriginalFieldValueForNull reads the field's IsNull flag directly.
			return this.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Performs the insert of the entity in the persistent storage. Uses the inactive transaction if there is one, otherwise a normal db connection.</summary>
		/// <returns>true if Insert succeeded or if objectAlreadyExisted</returns>
		protected override bool InsertEntity()
		{
			SequentialDAO dao = (SequentialDAO)CreateDAOInstance();
			// A new DAO is created for each insert. When a transaction is set, it is passed
			// through so the insert joins it.
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary> 
		/// Is called after the entity is succesfully saved to the persistent storage, to enable the entity to synchronize
		/// with sequences it's fields might have. Synchronizes the current values of identity columns, sequences and
		/// column with defaults for newly saved entities with the actually assigned values in the db.
		/// </summary>
		protected override void AddInternalsToContext()
		{
		}

		/// <summary> Performs the update of the entity in the persistent storage. Uses the inactive transaction if there is one, otherwise a normal db connection.</summary>
		/// <returns>true if Update succeeded or if the entity wasn't dirty</returns>
		protected override bool UpdateEntity()
		{
			SequentialDAO dao = (SequentialDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}


		/// <summary> Performs the update of the entity in the persistent storage using the filter specified. Uses the inactive transaction if there 
		/// is one, otherwise a normal db connection.</summary>
		/// <param name="updateRestriction">filter which has to be used in the update query.</param>
		/// <returns>true if Update succeeded or if the entity wasn't dirty</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			SequentialDAO dao = (SequentialDAO)CreateDAOInstance();
			// The restriction is applied in addition to the key match. When the row no longer
			// satisfies it, no row is updated.
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		#endregion

		#region Custom IEntity code

		/// <summary> Initializes the class with empty data, as if it is a new Sequential.</summary>
		/// <param name="validatorToUse">The validator to use to determine if the set is valid.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// CreateFields is virtual and is called from the constructor, so an override in a
			// derived class runs before that class's own constructor body and field initializers.
			this.Fields = CreateFields();
			// IsNew is set only after the field set is created, so the flag applies to the set
			// this instance actually keeps.
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();

			OnInitialized();
		}

		/// <summary>Creates the fields collection for this instance. Is virtual so derived classes can override it with derived class-specific functionality</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.SequentialEntity);
		}


		/// <summary>
		/// Creates a new transaction object with the isolation level and name specified.
		/// </summary>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// The base class creates transactions through this method so they belong to this
			// project's Transaction type.
			return new Transaction(levelOfIsolation, name);
		}


		/// <summary>
		/// Creates a new instance of the type implementing the ITypeDefaultValue interface specified.
		/// </summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			// The base class uses this provider to supply type defaults for fields that have no
			// value.
			return new TypeDefaultValue();
		}


		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			// This is always empty because there is no related data to hand back.
			Dictionary<string, object> toReturn = new Dictionary<string, object>();

			return toReturn;
		}

		/// <summary>
		/// Generic entity method which will fetch a single Entity as specifified by the primaryKeyValues.
		/// </summary>
		/// <param name="name">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="value">PK value for Sequential which data should be fetched into this Sequential object</param>
		/// <param name="validator">The validator object for this SequentialEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		protected virtual void InitClassFetch(System.String name, System.Int64 value, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			// Fields must already exist here because Fetch writes the key values into them before
			// the DAO reads the row.
			bool wasSuccesful = Fetch(name, value, prefetchPathToUse, null, null);
			// If no row matched the key, the instance stays new, so a later save goes through
			// InsertEntity instead of UpdateEntity.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}


		/// <summary>
		/// Initializes the member collections and helpers
		/// </summary>
		private void InitClassMembers()
		{
			// This runs before the fields exist in InitClassFetch but after them in
			// InitClassEmpty, so injected code must not depend on Fields being set.
			PerformDependencyInjection();

			OnInitClassMembersComplete();		
		}
	
			#endregion

		#region Private/Protected Methods

		/// <summary>
		/// Private method, called from the constructor, which will perform an Entity fetch
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <param name="prefetchPathToUse"></param>
		/// <param name="excludedIncludedFields"></param>
		/// <param name="contextToUse"></param>
		private bool Fetch(System.String name, System.Int64 value, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();

				// The key values are forced straight into the fields instead of going through the
				// Name and Value setters, so no validation or change notification runs.
				// FetchExisting then reads the row that matches these two values.
				this.Fields[(int)SequentialFieldIndex.Name].ForcedCurrentValueWrite(name);
				this.Fields[(int)SequentialFieldIndex.Value].ForcedCurrentValueWrite(value);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// A missing row is not an exception. It leaves the state other than Fetched, and
				// the method returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// The finally block makes sure OnFetchComplete runs even when the DAO throws, so
				// OnFetch and OnFetchComplete always come in pairs.
				OnFetchComplete();
			}
		}


		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		protected override IDao CreateDAOInstance()
		{
			// Base-class save, fetch and delete code gets its SequentialDAO through this method,
			// so InsertEntity and UpdateEntity can cast the result safely.
			return DAOFactory.CreateSequentialDAO();
		}

		/// <summary>Creates a new Entity factory instance so code which is in this class can all still use the proper factory objects for Find().</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new SequentialEntityFactory();
		}


		#endregion

		#region Class Property Declarations

		/// <summary>Gets the relation factory to produce queries for this type of entity</summary>
		public static SequentialRelations Relations
		{
			// Each access creates a new factory instance, so callers should not compare two
			// results by reference.
			get { return new SequentialRelations(); }
		}

		/// <summary>Hashtable which contains custom properties for this entity.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			// This returns the shared static dictionary itself, so any change made through it is
			// seen by every instance and by every caller.
			get { return _customProperties;}
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			// This string must stay the same as the name the DAO uses to look up persistence info.
			// Renaming it separately would stop fetch and save from finding the table mapping.
			get { return "SequentialEntity"; }
		}
		
		/// <summary>Hashtable which contains custom properties for the fields of this entity.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			// Like CustomProperties, this exposes the one shared instance, not a copy.
			get { return _fieldsCustomProperties; }
		}

		/// <summary> The custom properties for this entity type.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> The Name property of the Entity Sequential<br/><br/>
		/// </summary>
		public virtual System.String Name
		{
			// Name is half of the primary key, so setting it on a fetched entity redirects any
			// later update or refetch to a different row.
			get { return (System.String)GetValue((int)SequentialFieldIndex.Name, true); }
			set { SetValue((int)SequentialFieldIndex.Name, value, true); }
		}
		
		/// <summary> The Value property of the Entity Sequential<br/><br/>
		/// </summary>
		public virtual System.Int64 Value
		{
			// The cast to Int64 assumes the field holds a long. Value is part of the key, so
			// changing it changes which row an update or refetch targets.
			get { return (System.Int64)GetValue((int)SequentialFieldIndex.Value, true); }
			set	{ SetValue((int)SequentialFieldIndex.Value, value, true); }
		}




		/// <summary>
		/// Gets a value indicating whether the entity this entity represents is a subtype of another entity.
		/// </summary>
		/// <value>Allways return false</value>
		protected override bool LLBLGenProIsSubType
		{
			// This entity is not part of an inheritance hierarchy, so no subtype filtering is
			// applied when it is fetched.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating which hierarchy type the entity represents.
		/// </summary>
		/// <value>Allways returns None</value>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		/// <summary>
		/// Returns the Designtime EntityType value of the entity this entity object represents. Since the value is defined at design time (stored in the model)
		/// it is returned as an int. The returned value can be cast to ( from System.Int32 ) to ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType directly. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			// This int can be cast straight to EntityType. It must match the value passed to
			// EntityFieldsFactory in CreateFields.
			get	{ return (int)ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityType.SequentialEntity; }
		}

		#endregion
	}
}
