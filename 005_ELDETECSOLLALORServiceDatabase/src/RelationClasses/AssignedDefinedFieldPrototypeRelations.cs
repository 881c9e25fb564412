using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Database.RelationClasses
{
	/// <summary>
	/// Relation definitions starting at AssignedDefinedFieldPrototypeEntity. Each relation property
	/// builds a new EntityRelation on every read, so callers can change the result without
	/// affecting other callers.
	/// </summary>
	public class AssignedDefinedFieldPrototypeRelations
	{
		public AssignedDefinedFieldPrototypeRelations()
		{
		}

		/// <summary>
		/// Retrieves all relations of this type
		/// </summary>
		/// <returns>List with IEntityRelation objects which define all the relations currently in the system for this type</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID);

			return toReturn;
		}

    	/// <summary>
    	/// Returns a new IEntityRelation object, between AssignedDefinedFieldPrototypeEntity and DefinedFieldPrototypeEntity over the m:1 relation they have, using the relation between the fields: AssignedDefinedFieldPrototype.DefinedFieldPrototypeID - DefinedFieldPrototype.ID
    	/// </summary>
    	public virtual IEntityRelation DefinedFieldPrototypeEntityUsingDefinedFieldPrototypeID
    	{
    		get
    		{
    			// False marks the start entity as the FK side, as the m:1 direction implies.
    			// "DefinedFieldPrototype" is the name the related entity is mapped under.
    			IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "DefinedFieldPrototype", false);
    			// PK field first, FK field second. The mirrored 1:n relation uses the same order
    			// even though this entity holds the FK.
    			toReturn.AddEntityFieldPair(DefinedFieldPrototypeFields.ID, AssignedDefinedFieldPrototypeFields.DefinedFieldPrototypeID);

    			// The GetInheritanceInfo flag is true for the start entity, here the FK side, and
    			// false for the other side.
    			toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DefinedFieldPrototypeEntity", false);
    			toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AssignedDefinedFieldPrototypeEntity", true);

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
