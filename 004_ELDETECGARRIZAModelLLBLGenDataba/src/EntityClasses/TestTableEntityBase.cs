using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>entity which represents a single instance of an ORM model object persisted in a database point of view.<br/><br/></summary>
	[System.Serializable]
	public abstract class TestTableEntityBase : CommonEntityBase, System.Runtime.Serialization.ISerializable
	{
		private	static	System.Collections.Generic.Dictionary<string, string>			customProperties;
		private static	System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string,string>>	fieldsCustomProperties;
	
		#region Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is refered to in code.
		
		/// <summary> CCTor</summary>
		static TestTableEntityBase()
		{
			// The static constructor runs once per type, before first use. This guarantees the two
			// custom property dictionaries exist before any instance or static property reads
			// them.
			SetupCustomPropertyHashtables();
		}
		
		#endregion

		/// <summary>Initializes a new instance of the <see cref="TestTableEntityBase"/> class.</summary>
		public TestTableEntityBase():base()
		{
			// A null validator means no validator is attached to an entity created this way.
			this.InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="info">The info object to deserialize from.</param>
		/// <param name="context">The context to use for deserialization.</param>
		protected TestTableEntityBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Reattaches the shared field and persistence info providers after the base class
			// restores the field values. Without this step, a deserialized instance could not map
			// its fields to the table.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());

		}

		/// <summary> Performs the FK field change propagation by delegating to the base method.</summary>
		/// <param name="fieldIndex"> Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			// Only passes the call on. This entity has no foreign key fields of its own to
			// synchronize.
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary> Posts the read xml fixups.</summary>
		protected override void PostReadXmlFixups()
		{
		}

		/// <summary>Returns the <see cref="RelationCollection"/> for the relations this type has with other related objects for the
		/// field with the name specified.
		/// </summary>
		/// <param name="fieldName">Name of the field which represents the relation to the related objects</param>
		/// <returns>relations with the related entities</returns>
		public override global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			// Delegates to the static version so that instance and static callers get the same
			// result.
			return TestTableEntityBase.GetRelationsForField(fieldName);
		}

		/// <summary>Returns the <see cref="RelationCollection"/> for the relations this type has with other related objects for the
		/// field with the name specified.
		/// </summary>
		/// <param name="fieldName">Name of the field which represents the relation to the related objects</param>
		/// <returns>an empty relation collection, as this entity has no relations</returns>
		static public global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			// A new empty collection is returned on every call, for any field name, including
			// null. Callers may modify it without affecting other callers.
			global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new global::SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			return toReturn;
		}
				
		/// <summary>Implementation of the GetObjectData function of the ISerializable interface. Used for serializing the entire object.</summary>
		/// <param name="info">The info object to add the object's data to.</param>
		/// <param name="context">The serialization context.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// All state lives in the base class fields, so the base serialization writes
			// everything needed.
			base.GetObjectData((global::System.Runtime.Serialization.SerializationInfo)info, context);
		}
 
		/// <summary>Sets the related entity property to the entity specified. This entity has no related entities, so nothing is done.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
		}

		/// <summary>Sets the related entity property to the entity specified. This entity has no related entities, so nothing is done.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity which has to be set.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Unsets the related entity property referenced by the fieldname parameter passed in. This entity has no related entities, so nothing is done.</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity which has to be set to null.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true, it will clear the pk fields in the related entity which point to this object.</param>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}


		/// <summary> Gets the list of entities related to this instance through a path of 1:1/m:1 relations, where this instance looked at as the 'source' entity in these relations.</summary>
		/// <returns>an empty list, as this entity has no related entities</returns>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			// A fresh empty list is returned on every call, so save logic finds nothing to persist
			// before or after this entity.
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}
	

		/// <summary> Gets the list of entities related to this instance through a path of x:1 relations, where this instance looked at as the 'target' entity in these relations</summary>
		/// <returns>an empty list, as this entity has no related entities</returns>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}
	


		/// <summary> Gets a list of IEntityCollections which contain entity collections
		/// which are related to this entity.</summary>
		/// <returns>list of IEntityCollections which contains 1:n related entities.</returns>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			// Empty because this type has no one-to-many collections to save or track.
			System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();		
			return toReturn;
		}
	
		/// <summary>Tests the original field value for null.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if original field value is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(TestTableFieldIndex fieldIndex)
		{
			// Reads the IsNull flag of the field object at this index. An index outside the field
			// range throws.
			return (this.Fields[(int)fieldIndex].IsNull);
		}


		/// <summary>Tests the current field value for null.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>true if current field value is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(TestTableFieldIndex fieldIndex)
		{
			// Unlike TestOriginalFieldValueForNull, this asks the base class about the current
			// value. It can differ from the stored value after an unsaved change.
			return this.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		#region Custom Entity code

		/// <summary>Gets all relations of the TestTableEntity</summary>
		/// <returns>List of all relations as IEntityRelation objects.</returns>
		public override System.Collections.Generic.List<global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Builds a new relations object on each call, so the returned list is not shared.
			return new RelationClasses.TestTableRelations().GetAllRelations();
		}
		
		/// <summary>Inserts the entity.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// The cast assumes the DAO factory returns a TestTableDAO for this type. Any other DAO
			// type would throw an InvalidCastException here instead of returning false.
			DaoClasses.TestTableDAO dao = (DaoClasses.TestTableDAO)this.CreateDAOInstance();
			// Inserts the current field values inside the entity's transaction, if there is one,
			// and passes the DAO's success flag straight back to the save logic. This is the only
			// path here that writes to the database.
			return dao.AddNew(this.Fields, this.Transaction);
		}
			
		/// <summary>Adds the internals to the passed in context which represent the state of the entity (for its fields).</summary>
		protected override void AddInternalsToContext()
		{
		}

		#endregion

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(global::SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse)
		{
			// The order matters. The fields object must exist before the entity is marked new and
			// before the member initialization and dependency injection run, because those steps
			// can read or change fields.
			OnInitializing();
			this.Fields = CreateFields();
			// Marking the entity new makes a later save go through InsertEntity rather than
			// UpdateEntity.
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		/// <returns>Fields object for this entity</returns>
		protected virtual global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.TestTableEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>transaction object</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions created for this entity use the project's own Transaction helper with
			// the given isolation level and name.
			return new HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the type default value provider.</summary>
		/// <returns>type default value provider</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			// Supplies the defaults that the string property getters may return in place of null.
			return new TypeDefaultValue();
		}

		/// <summary>Gets the related data objects, stored by name.</summary>
		/// <returns>an empty dictionary, as this entity has no related data</returns>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			// A new empty dictionary on every call; nothing related is stored by name.
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			return toReturn;
		}

		#region Class Property Declarations

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		#endregion
		#region Custom Property Hashtable Setup
		#region Custom attributes
		/// <summary>
		/// Sets up structure containing custom values for entities and their fields
		/// </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Both dictionaries are static and shared by every instance of this type. Changes made
			// to them through the public properties are seen by all instances.
			customProperties = new System.Collections.Generic.Dictionary<string, string>();
			fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			// Each key must match a field name exactly. Add throws if a name is listed twice.
			// Every field starts with an empty dictionary, so lookups by a known field name never
			// return null.
			fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			fieldsCustomProperties.Add("TestField1", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			fieldsCustomProperties.Add("TestField2", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			fieldsCustomProperties.Add("TestField3", fieldHashtable);
		}
		#endregion
		#endregion

		#region Custom DAO code
		/// <summary> Does nothing and reports success.</summary>
		/// <returns>always true</returns>
		public override bool Refetch()
		{
			return true;
		}
		
		/// <summary>Does nothing and reports success.</summary>
		/// <param name="deleteRestriction">predicate expression to limit the delete query. Not used.</param>
		/// <returns>always true</returns>
		public override bool Delete(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			return true;
		}
		
		/// <summary>Does nothing and reports success.</summary>
		/// <returns>always true</returns>
		protected override bool UpdateEntity()
		{
			return true;
		}

		/// <summary>Does nothing and reports success.</summary>
		/// <param name="updateRestriction">predicate expression to limit the update query. Not used.</param>
		/// <returns>always true</returns>
		protected override bool UpdateEntity(global::SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return true;
		}
		#endregion
		#region Custom Factory Method Code
		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object. Is also used when the entity is
		/// inside an inheritance hierarchy and a method is called which is defined in a subtype of the current entity.</summary>
		/// <returns>DAO instance</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class calls this to get the DAO. InsertEntity relies on the concrete type
			// returned here.
			return DAOFactory.CreateTestTableDAO();
		}
		
		/// <summary>Creates a new entity factory instance so code which is in the base class can still use the proper factory object.</summary>
		/// <returns>Factory for construction of entity instances</returns>
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			// Used by the framework to create new instances of this entity type, for example when
			// materializing query results.
			return new TestTableEntityFactory();
		}
		#endregion
		#region Class Property Declarations
		/// <summary> Gets the relations object, which contains all relations of this type</summary>
		/// <returns>Relations object</returns>
		public static ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.TestTableRelations Relations
		{
			// Each access creates a new relations object; nothing is cached.
			get	{ return new ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses.TestTableRelations(); }
		}
	
		/// <summary>Gets the custom properties hashtable on a "per type" basis</summary>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return TestTableEntityBase.customProperties;}
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			// Forwards to the static dictionary, so every instance sees the same per-type custom
			// properties.
			get { return TestTableEntityBase.CustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable per field on a "per type" basis</summary>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string,string>> FieldsCustomProperties
		{
			get { return fieldsCustomProperties; }
		}
		
		/// <summary> The custom properties for the type of this entity instance.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string,string>> FieldsCustomPropertiesOfType
		{
			// Forwards to the same static per-field dictionary that SetupCustomPropertyHashtables
			// fills.
			get { return TestTableEntityBase.FieldsCustomProperties;}
		}

		/// <summary> The Id property of the Entity TestTable<br/><br/></summary>
		public virtual System.Nullable<System.Guid> Id
		{
			// Passing false means an unset Id is returned as null instead of being replaced by a
			// type default.
			get { return (System.Nullable<System.Guid>)GetValue((int)TestTableFieldIndex.Id, false); }
			// Passing true makes the setter check the value before storing it. Setting the same
			// value again does not mark the field as changed.
			set	{ SetValue((int)TestTableFieldIndex.Id, value, true);	}
		}
		/// <summary> The TestField1 property of the Entity TestTable<br/><br/></summary>
		public virtual System.String TestField1
		{
			// Passing true lets a null value be replaced by a type default from the provider
			// created in CreateTypeDefaultValueProvider.
			get { return (System.String)GetValue((int)TestTableFieldIndex.TestField1, true); }
			set	{ SetValue((int)TestTableFieldIndex.TestField1, value, true);	}
		}
		/// <summary> The TestField2 property of the Entity TestTable<br/><br/></summary>
		public virtual System.String TestField2
		{
			get { return (System.String)GetValue((int)TestTableFieldIndex.TestField2, true); }
			set	{ SetValue((int)TestTableFieldIndex.TestField2, value, true);	}
		}
		/// <summary> The TestField3 property of the Entity TestTable<br/><br/></summary>
		public virtual System.String TestField3
		{
			get { return (System.String)GetValue((int)TestTableFieldIndex.TestField3, true); }
			set	{ SetValue((int)TestTableFieldIndex.TestField3, value, true);	}
		}

		/// <summary>Returns true if the entity instance is a subtype of another entity. Only in that case the property LLBLGenProEntityName has a different value
		/// than the actual entity name</summary>
		protected override bool LLBLGenProIsSubType
		{
			// False, so LLBLGenProEntityName is the actual entity name.
			get { return false;}
		}

		/// <summary>Returns a hierarchy type value which indicates in which role the current instance is being used in an inheritance hierarchy, if it is at all used
		/// in such a hierarchy.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		protected override global::SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			// The entity takes no part in an inheritance hierarchy, so the inheritance provider
			// has no subtypes to resolve for it.
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary> The entity name, which is the name of the entity class.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override System.String LLBLGenProEntityName
		{
			// Must match the entity name the framework uses to look up field and persistence
			// information for this type.
			get { return "TestTableEntity";}
		}

		/// <summary>Returns the value of the entity type of this entity.</summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public override int LLBLGenProEntityTypeValue
		{
			// A fixed per-type value that identifies this entity type to the framework. It must
			// not be shared with another entity type.
			get { return 24;}
		}
		#endregion
	}
}
