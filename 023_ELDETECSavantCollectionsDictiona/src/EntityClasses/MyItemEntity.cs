using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using System.Runtime.Serialization;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MyItemEntity'.
	/// </summary>
	[Serializable]
	public class MyItemEntity : ItemEntity, ISerializable
	{ 
		#region Class Constructors


		/// <summary> CTor</summary>
		public MyItemEntity():base()
		{
			InitClass();
		}

		/// <summary>CTor</summary>
		/// <remarks>For framework usage.</remarks>
		/// <param name="fields">Fields object to set as the fields for this entity.</param>
		public MyItemEntity(IEntityFields2 fields):base(fields)
		{
			InitClass();
		}

		/// <summary> CTor</summary>
		/// <param name="validator">The custom validator object for this MyItemEntity</param>
		public MyItemEntity(IValidator validator):base(validator)
		{
			InitClass();
		}

		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MyItem which data should be fetched into this MyItem object</param>
		public MyItemEntity(System.Guid iD):base(iD)
		{
			InitClass();
		}
		
		
		/// <summary> CTor</summary>
		/// <param name="iD">PK value for MyItem which data should be fetched into this MyItem object</param>
		/// <param name="validator">The custom validator object for this MyItemEntity</param>
		public MyItemEntity(System.Guid iD, IValidator validator):base(iD, validator)
		{
			InitClass();
		}
				
		/// <summary>Private CTor for deserialization</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected MyItemEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialized items also pass through InitClass, keeping every construction path
			// alike.
			InitClass();
		}
		#endregion
		
		#region Custom Methods
		
		/// <summary> Method which is called when a new entity object of this type is being created. It creates a new instance of the MyItemEntityFactory</summary>
		protected override IEntityFactory2 CreateEntityFactory()
		{
			// Returning the derived factory keeps entities created by the framework from this
			// instance as MyItemEntity.
			return new MyItemEntityFactory();
		}
		
		/// <summary> Initializes any collections needed by this entity.
		/// </summary>
		private void InitClass()
		{
		}
		
		#endregion
		#region Custom Property Code
		
		/// <summary> Returns prefetch path element which will load the related entities of type 'Child' which are related to this entity via a relation of type '1:n'.
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathChilds { get { return new PrefetchPathElement2(new EntityCollection(new MyItemEntityFactory()), ItemEntity.Relations.ItemEntityUsingFatherID, (int)EntityType.ItemEntity, (int)EntityType.ItemEntity, 0, null, null, null, null, "Childs", RelationType.OneToMany); } }
		/// <summary> Returns prefetch path element which will load the related entity of type 'Dictionary' which is related to this entity via a relation of type 'n:1'.</summary>
		public static IPrefetchPathElement2 PrefetchPathDictionary { get { return new PrefetchPathElement2(new EntityCollection(new MyDictionaryEntityFactory()), ItemEntity.Relations.DictionaryEntityUsingDictionaryID, (int)EntityType.ItemEntity, (int)EntityType.DictionaryEntity, 0, null, null, null, null, "Dictionary", RelationType.ManyToOne); } }
		/// <summary> Returns prefetch path element which will load the related entity of type 'Father' which is related to this entity via a relation of type 'n:1'.
		/// </summary>
		public static IPrefetchPathElement2 PrefetchPathFather { get { return new PrefetchPathElement2(new EntityCollection(new MyItemEntityFactory()), ItemEntity.Relations.ItemEntityUsingIDFatherID, (int)EntityType.ItemEntity, (int)EntityType.ItemEntity, 0, null, null, null, null, "Father", RelationType.ManyToOne); } }
		/// <summary> Returns the related entity of type 'ItemEntity' which is related to this entity. This method
		/// also sets the fetch behavior of this property to lazy loading, whichimplicitly will sets this property state to unfetched.
		/// If the fetch query doesn't return any results, the property will represent an empty set. If the property was
		/// pre-fetched it will add that set to the set already present in the property. If you do NOT want that, first call 
		/// Reset() on the returned set.
		/// </summary>
		[TypeContained(typeof(MyItemEntity))]
		public override ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses.EntityCollection<ItemEntity> Childs
		{
			get
			{
				// Children come from the same table as their parent, so the factory is swapped to
				// make lazily loaded children MyItemEntity too.
				EntityCollection<ItemEntity> toReturn = base.Childs;
				toReturn.EntityFactoryToUse = new MyItemEntityFactory();
				return toReturn;
			}
		}
		
		#endregion
		
		#region Included code
		
		#endregion
		/// <summary>
		/// This hides the base Dictionary with a typed view; the getter casts, so it throws
		/// InvalidCastException if the related object was built by the base factory rather than as
		/// MyDictionaryEntity.
		/// </summary>
		[Browsable(false)]
		public virtual ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses.MyDictionaryEntity Dictionary
		{
			// A null related entity casts to null without error.
			get { return (MyDictionaryEntity)base.Dictionary; }
			// The setter accepts only the derived type, but it stores through the base property,
			// so the relation sync stays in the base class.
			set { base.Dictionary = value; }
		}
		
		/// <summary>
		/// Father is the parent item in the nesting; the cast has the same rule as Dictionary, so a
		/// parent built as a plain ItemEntity throws InvalidCastException on read.
		/// </summary>
		[Browsable(false)]
		public virtual ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses.MyItemEntity Father
		{
			get { return (MyItemEntity)base.Father; }
			set { base.Father = value; }
		}
	}
}
