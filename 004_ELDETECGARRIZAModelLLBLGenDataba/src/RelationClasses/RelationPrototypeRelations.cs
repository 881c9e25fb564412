using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: RelationPrototype. </summary>
	public class RelationPrototypeRelations
	{
		/// <summary>CTor</summary>
		public RelationPrototypeRelations()
		{
		}

		/// <summary>Gets all relations of the RelationPrototypeEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library.</remarks>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Only one relation exists, toward RelationEdgePrototype.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.RelationEdgePrototypeEntityUsingRelationPrototypeId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between RelationPrototypeEntity and RelationEdgePrototypeEntity over the 1:n relation they have, using the relation between the fields: RelationPrototype.ID - RelationEdgePrototype.RelationPrototypeID</summary>
		public virtual IEntityRelation RelationEdgePrototypeEntityUsingRelationPrototypeId
		{
			get
			{
				// This is the mirror of the m:1 relation on RelationEdgePrototype. The field pair
				// must stay the same in both classes so joins agree from either side.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "RelationEdgePrototype", true);
				toReturn.AddEntityFieldPair(RelationPrototypeFields.Id, RelationEdgePrototypeFields.RelationPrototypeId);
				// The true flag marks RelationPrototype as the primary key side in this 1:n
				// relation.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationPrototypeEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgePrototypeEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns the IEntityRelation instance which represents a sub-type relation for the entity name specified.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no subtypes, so null is returned for every name.
			return null;
		}

		/// <summary>Returns the IEntityRelation instance which represents a super-type relation.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// There is no supertype, so null is returned.
			return null;
		}
	}
}
