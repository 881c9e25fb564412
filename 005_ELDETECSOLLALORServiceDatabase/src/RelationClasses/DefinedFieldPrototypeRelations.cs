using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.RelationClasses
{
	/// <summary>
	/// Relation definitions starting at DefinedFieldPrototypeEntity, mirroring
	/// AssignedDefinedFieldPrototypeRelations. A new relation object is built on every property
	/// read.
	/// </summary>
	public class DefinedFieldPrototypeRelations
	{
		public DefinedFieldPrototypeRelations()
		{
		}

		/// <summary>
		/// Retrieves all relations of this type
		/// </summary>
		/// <returns>List with IEntityRelation objects which define all the relations currently in the system for this type</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.AssignedDefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID);

			return toReturn;
		}

		/// <summary>
		/// Returns a new IEntityRelation object, between DefinedFieldPrototypeEntity and AssignedDefinedFieldPrototypeEntity over the 1:n relation they have, using the relation between the fields: DefinedFieldPrototype.ID - AssignedDefinedFieldPrototype.DefinedFieldPrototypeID
		/// </summary>
		public virtual IEntityRelation AssignedDefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID
		{
			get
			{
				// True marks the start entity as the PK side of this 1:n relation.
				// "AssignedDefinedFieldPrototypes" is the plural name the collection is mapped
				// under.
				IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "AssignedDefinedFieldPrototypes", true);
				// Same PK-then-FK pair order as the m:1 relation, so both directions join on the
				// same columns.
				toReturn.AddEntityFieldPair(DefinedFieldPrototypeFields.ID, AssignedDefinedFieldPrototypeFields.DefinedFieldPrototypeID);

				// The start entity, here the PK side, gets true. The m:1 mirror passes true for
				// the FK side instead.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DefinedFieldPrototypeEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AssignedDefinedFieldPrototypeEntity", false);

				return toReturn;
			}
		}
		#region Included Code

		#endregion
		
		/// <summary>
		/// Returns a new IEntityRelation object which functions as the relation from a supertype to the passed in subtype, for this entity.
		/// </summary>
		/// <remarks>Use when using TargetPerEntity inheritance.</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
						// Both methods return null because this entity is in no inheritance
						// hierarchy.
						return null;
		}
		/// <summary>
		/// Returns a new IEntityRelation object which functions as the relation from this entity to its supertype.
		/// </summary>
		/// <remarks>Use when using TargetPerEntity inheritance.</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
						return null;
		}
	}
}
