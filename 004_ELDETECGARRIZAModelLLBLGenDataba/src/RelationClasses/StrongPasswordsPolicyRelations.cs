using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: StrongPasswordsPolicy. </summary>
	public class StrongPasswordsPolicyRelations
	{
		/// <summary>CTor</summary>
		public StrongPasswordsPolicyRelations()
		{
				
		}

		/// <summary>Gets all relations of the StrongPasswordsPolicyEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			// The list is empty because the entity has no relations; callers get a new list each
			// time and may change it freely.
			return toReturn;
		}

		#region Class Property Declarations

		/// <summary>Returns the relation with the subtype identified by the passed in subTypeEntityName, if any.</summary>
		/// <remarks>Only available for entities which are in an inheritance hierarchy. For other
		/// entity names null is returned.</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			switch(subTypeEntityName)
			{
				default:
					// Without an inheritance hierarchy every subtype name, including null, leads
					// to null.
					return null;
			}
		}

		/// <summary>If the 'Type' field of this adhering entity is used in a relation with the supertype of this entity, this method will return the IEntityRelation object representing that
		/// relationship. Otherwise it returns null.</summary>
		/// <remarks>Typically needed when deleting an entity in an inheritance structure.</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#endregion
	}
}
