using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: RelationEdgePrototype. </summary>
	public class RelationEdgePrototypeRelations
	{
		/// <summary>CTor</summary>
		public RelationEdgePrototypeRelations()
		{
		}

		/// <summary>Gets all relations of the RelationEdgePrototypeEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library.</remarks>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Both relations of this entity are returned: the 1:n side toward RelationEdge and the
			// m:1 side toward RelationPrototype. A relation added to this class must also be added
			// here, or the runtime will not see it.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.RelationEdgeEntityUsingRelationEdgePrototypeId);
			toReturn.Add(this.RelationPrototypeEntityUsingRelationPrototypeId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between RelationEdgePrototypeEntity and RelationEdgeEntity over the 1:n relation they have, using the relation between the fields: RelationEdgePrototype.ID - RelationEdge.RelationEdgePrototypeID</summary>
		public virtual IEntityRelation RelationEdgeEntityUsingRelationEdgePrototypeId
		{
			get
			{
				// The true flag marks RelationEdgePrototype as the primary key side. Each get
				// builds a new relation object, so callers can change it without affecting other
				// queries.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "RelationEdge", true);
				// The primary key field comes first and the foreign key field second, matching
				// RelationEdgePrototype.ID to RelationEdge.RelationEdgePrototypeID.
				toReturn.AddEntityFieldPair(RelationEdgePrototypeFields.Id, RelationEdgeFields.RelationEdgePrototypeId);
				// The boolean passed for inheritance info is true only for this entity's own side,
				// matching the flag given to the constructor above.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgePrototypeEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgeEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between RelationEdgePrototypeEntity and RelationPrototypeEntity over the m:1 relation they have, using the relation between the fields: RelationEdgePrototype.RelationPrototypeID - RelationPrototype.ID</summary>
		public virtual IEntityRelation RelationPrototypeEntityUsingRelationPrototypeId
		{
			get
			{
				// The false flag means the primary key side is the related RelationPrototype, not
				// this entity.
				IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "RelationPrototype", false);
				// The primary key field is still given first, even though this entity holds the
				// foreign key.
				toReturn.AddEntityFieldPair(RelationPrototypeFields.Id, RelationEdgePrototypeFields.RelationPrototypeId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationPrototypeEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("RelationEdgePrototypeEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns the IEntityRelation instance which represents a sub-type relation for the entity name specified.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No entity in this hierarchy has subtypes, so null is returned for every name.
			return null;
		}

		/// <summary>Returns the IEntityRelation instance which represents a super-type relation.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// This entity has no supertype, so null is returned.
			return null;
		}
	}
}
