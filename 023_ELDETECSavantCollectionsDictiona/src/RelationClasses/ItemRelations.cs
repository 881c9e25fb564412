using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database;
using ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.EntityClasses;
using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.RelationClasses
{
	#region Class ItemRelations
	/// <summary>Implements the relations factory for the entity: Item.</summary>
	public partial class ItemRelations
	{
		/// <summary>CTor</summary>
		public ItemRelations()
		{
		}

		/// <summary>Gets all the relations of the type 'ItemRelations'</summary>
		/// <returns>List of all the relations which are in the ItemRelations class.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			// The list holds the self relation twice, once from each side, plus the m:1 link to
			// Dictionary.
			toReturn.Add(this.ItemEntityUsingFatherID);
			toReturn.Add(this.DictionaryEntityUsingDictionaryID);
			toReturn.Add(this.ItemEntityUsingIDFatherID);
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

		/// <summary>Returns a new IEntityRelation object, between ItemEntity and ItemEntity over the 1:n self recursive relation they have, using the relation between the fields: Item.ID - Item.FatherID</summary>
		public virtual IEntityRelation ItemEntityUsingFatherID
		{
			get
			{
				// Each item lists its children under "Childs", matched through FatherID, so a null
				// FatherID gives no parent.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "Childs", true);
				// Both fields belong to Item; ID is the parent's key and FatherID the child's
				// reference to it.
				toReturn.AddEntityFieldPair(ItemFields.ID, ItemFields.FatherID);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
				return toReturn;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between ItemEntity and DictionaryEntity over the m:1 relation they have, using the relation between the fields: Item.DictionaryID - Dictionary.ID</summary>
		public virtual IEntityRelation DictionaryEntityUsingDictionaryID
		{
			get
			{
				// This mirrors DictionaryRelations.ItemEntityUsingDictionaryID from the item side,
				// so the flag is false and the navigation name is "Dictionary".
				IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "Dictionary", false);
				// The field pair keeps the primary key side first even though this relation starts
				// from the item.
				toReturn.AddEntityFieldPair(DictionaryFields.ID, ItemFields.DictionaryID);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DictionaryEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				return toReturn;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between ItemEntity and ItemEntity over the m:1 self recursive relation they have, using the relation between the fields: Item.ID - Item.FatherID</summary>
		public virtual IEntityRelation ItemEntityUsingIDFatherID
		{
			get
			{
				// "Father" is the m:1 mirror of "Childs"; the same field pair is used with the
				// relation type and flags reversed.
				IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "Father", false);
				toReturn.AddEntityFieldPair(ItemFields.ID, ItemFields.FatherID);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
				// The true flag falls on the foreign key side here, the reverse of the "Childs"
				// relation.
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				return toReturn;
			}
		}
		#endregion
	}
	#endregion
}
