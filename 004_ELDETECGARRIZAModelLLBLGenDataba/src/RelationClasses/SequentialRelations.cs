using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>
	/// SequentialEntity has no relations to other entities.
	/// </summary>
	public class SequentialRelations
	{
		public SequentialRelations()
		{
		}

		/// <summary>
		/// Retrieves all relations of this type
		/// </summary>
		/// <returns>List with IEntityRelation objects which define all the relations currently in the system for this type</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Callers always get an empty list, never null, so they can iterate without a check.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			return toReturn;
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
