///////////////////////////////////////////////////////////////
// Generated-style relations factory written for the build (the first commit lacks it).
///////////////////////////////////////////////////////////////
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: NotificationTemplates. </summary>
	public class NotificationTemplatesRelations
	{
		/// <summary>CTor</summary>
		public NotificationTemplatesRelations()
		{
		}

		/// <summary>Creates all possible relations for the entity. Required for LLBLGen Pro.</summary>
		public virtual System.Collections.Generic.List<IEntityRelation> GetAllRelations()
		{
			System.Collections.Generic.List<IEntityRelation> toReturn = new System.Collections.Generic.List<IEntityRelation>();
			return toReturn;
		}

		#region Class Property Declarations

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
