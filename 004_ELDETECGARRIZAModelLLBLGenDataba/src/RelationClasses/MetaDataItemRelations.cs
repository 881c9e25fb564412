using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: MetaDataItem. </summary>
	public class MetaDataItemRelations
	{
		/// <summary>CTor</summary>
		public MetaDataItemRelations()
		{
		}

		/// <summary>Gets all relations of the MetaDataItemEntity as a list of IEntityRelation objects.</summary>
		/// <returns>List of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Each property getter builds a new relation object. Each call therefore returns new
			// instances that callers may change freely.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.MetaDataEntityUsingMetadataId);
			return toReturn;
		}

		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between MetaDataItemEntity and MetaDataEntity over the 1:1 relation they have, using the relation between the fields:
		/// MetaDataItem.MetadataID - MetaData.ID
		/// </summary>
		public virtual IEntityRelation MetaDataEntityUsingMetadataId
		{
			get
			{
				// "MetaData" is the name of the mapped field on the item side. false goes with
				// this entity being the foreign key side. The matching 1:n relation in
				// MetaDataRelations passes true.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "MetaData", false);
				// The primary key field comes first and the foreign key field second, in every
				// relation here.
				relation.AddEntityFieldPair<EntityField>(ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataFields.Id, ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.MetaDataItemFields.MetadataId);

				// The true flag always goes to the entity this class is built for. Here that is
				// the foreign key side, so it goes to MetaDataItemEntity.
				relation.InheritanceInfoPkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataEntity", false);
				relation.InheritanceInfoFkSideEntity = ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("MetaDataItemEntity", true);

				return relation; 
			}
		}
		#endregion

		#region Abstract Methods implementation
		/// <summary>
		/// <b>Not allowed to use</b>. Gets the subtype relation between the entity running this method, of type SuperTypeEntityName, and the entity of type subTypeEntityName. Used by the Insert
		/// action when there is an inheritance hierarchy with read/write entities in the hierarchy.
		/// </summary>
		/// <param name="subTypeEntityName">Name of the subtype entity to get the subtype relation between the current entity and the subtype entity</param>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// These entities form no inheritance hierarchy, so null is returned unconditionally.
			return null;
		}

		/// <summary>
		/// <b>Not allowed to use</b>. Gets the super type relation between the entity running this method, which is a subtype entity, and its related supertype entity. Is used by the Insert/Update/Save/Delete 
		/// action when there is an inheritance hierarchy with read/write entities in the hierarchy.
		/// </summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		#endregion
	}
}
