///////////////////////////////////////////////////////////////
// Generated-style relations factory written for the build (the first commit lacks it).
///////////////////////////////////////////////////////////////
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Item. </summary>
	public class ItemRelations
	{
		/// <summary>CTor</summary>
		public ItemRelations()
		{
		}

		/// <summary>Creates all possible relations for the entity. Required for LLBLGen Pro.</summary>
		public virtual System.Collections.Generic.List<IEntityRelation> GetAllRelations()
		{
			System.Collections.Generic.List<IEntityRelation> toReturn = new System.Collections.Generic.List<IEntityRelation>();
			toReturn.Add(this.ItemEntityUsingFatherId);
			toReturn.Add(this.DictionaryEntityUsingDictionaryId);
			toReturn.Add(this.ItemEntityUsingIdFatherId);
			return toReturn;
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between the ItemEntity and the ItemEntity over the 1:n relation they're related to each other.</summary>
		public virtual IEntityRelation ItemEntityUsingFatherId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Item_", true);
				relation.AddEntityFieldPair(ItemFields.Id, ItemFields.FatherId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between the ItemEntity and the DictionaryEntity over the m:1 relation they're related to each other.</summary>
		public virtual IEntityRelation DictionaryEntityUsingDictionaryId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Dictionary", false);
				relation.AddEntityFieldPair(DictionaryFields.Id, ItemFields.DictionaryId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DictionaryEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between the ItemEntity and the ItemEntity over the m:1 relation they're related to each other.</summary>
		public virtual IEntityRelation ItemEntityUsingIdFatherId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "Item", false);
				relation.AddEntityFieldPair(ItemFields.Id, ItemFields.FatherId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", true);
				return relation;
			}
		}

		/// <summary>Gets the IEntityRelation instance which represents the relation with sub type with name subTypeEntityName. When passed with empty name, will return no relation.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>Gets the IEntityRelation instance which represents the relation with the super type, or null if it's not found in this factory</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#endregion
	}
}
