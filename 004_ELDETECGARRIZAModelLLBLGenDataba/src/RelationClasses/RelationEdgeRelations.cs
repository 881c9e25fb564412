using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: RelationEdge. </summary>
	public class RelationEdgeRelations
	{
		/// <summary>CTor</summary>
		public RelationEdgeRelations()
		{
		}

		/// <summary>Gets all relations of the RelationEdgeEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library.</remarks>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Only the m:1 relation to RelationEdgePrototype is defined for RelationEdge.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.RelationEdgePrototypeEntityUsingRelationEdgePrototypeId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between RelationEdgeEntity and RelationEdgePrototypeEntity over the m:1 relation they have, using the relation between the fields: RelationEdge.RelationEdgePrototypeID - RelationEdgePrototype.ID</summary>
		public virtual IEntityRelation RelationEdgePrototypeEntityUsingRelationEdgePrototypeId
		{
			get
			{
				// The false flag means RelationEdge is the foreign key side. The name
				// "RelationEdgePrototype" is the mapped navigator for this relation.
				IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "RelationEdgePrototype", false);
				// The field pair matches RelationEdgePrototypeRelations. If one class is changed,
				// the other must be changed with it.
				toReturn.AddEntityFieldPair(RelationEdgePrototypeFields.Id, RelationEdgeFields.RelationEdgePrototypeId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgePrototypeEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgeEntity", true);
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
