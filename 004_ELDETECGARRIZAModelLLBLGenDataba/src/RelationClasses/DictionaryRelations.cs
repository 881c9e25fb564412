///////////////////////////////////////////////////////////////
// Generated-style relations factory written for the build (the first commit lacks it).
///////////////////////////////////////////////////////////////
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Dictionary. </summary>
	public class DictionaryRelations
	{
		/// <summary>CTor</summary>
		public DictionaryRelations()
		{
		}

		/// <summary>Creates all possible relations for the entity. Required for LLBLGen Pro.</summary>
		public virtual System.Collections.Generic.List<IEntityRelation> GetAllRelations()
		{
			System.Collections.Generic.List<IEntityRelation> toReturn = new System.Collections.Generic.List<IEntityRelation>();
			toReturn.Add(this.ItemEntityUsingDictionaryId);
			return toReturn;
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between the DictionaryEntity and the ItemEntity over the 1:n relation they're related to each other.</summary>
		public virtual IEntityRelation ItemEntityUsingDictionaryId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Item", true);
				relation.AddEntityFieldPair(DictionaryFields.Id, ItemFields.DictionaryId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DictionaryEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ItemEntity", false);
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
