using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses
{
	#region Class DictionaryRelations
	/// <summary>Implements the relations factory for the entity: Dictionary.</summary>
	public partial class DictionaryRelations
	{
		/// <summary>CTor</summary>
		public DictionaryRelations()
		{
		}

		/// <summary>Gets all the relations of the type 'DictionaryRelations'</summary>
		/// <returns>List of all the relations which are in the DictionaryRelations class.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			// Dictionary has only one relation, the one to its items; new relations must be added
			// here as well as declared below.
			toReturn.Add(this.ItemEntityUsingDictionaryID);
			return toReturn;
		}




		/// <summary>Returns an IEntityRelation for the subType relation with the entity specified, if there is a subType relation for this entity. If this entity is the subtype entity, it will return the supertype relation</summary>
		/// <param name="subTypeEntityName">the name of the entity to get the relation to</param>
		/// <returns>SubType Relation if found, otherwise an empty relation</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}
		/// <summary>Returns the IEntityRelation for the super type relation of this entity, if there is one. </summary>
		/// <returns>SuperType Relation if present, otherwise an empty relation</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#region Class Property Definitions

		/// <summary>Returns a new IEntityRelation object, between DictionaryEntity and ItemEntity over the 1:n relation they have, using the relation between the fields: Dictionary.ID - Item.DictionaryID</summary>
		public virtual IEntityRelation ItemEntityUsingDictionaryID
		{
			get
			{
				// The "Items" name is the navigation from a dictionary to its items, and the true
				// flag marks the Dictionary side as the side that holds the primary key.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "Items", true);
				// The pair is always given as the primary key side first, then the foreign key
				// side: Dictionary.ID, then Item.DictionaryID.
				toReturn.AddEntityFieldPair(DictionaryFields.ID, ItemFields.DictionaryID);
				// The true flag matches the primary key side here; the ItemRelations m:1 mirror
				// flips both flags.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DictionaryEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
				return toReturn;
			}
		}
		#endregion
	}
	#endregion
}
