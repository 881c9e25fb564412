using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>
	/// Relation definitions starting at FileEntity. Each property read returns a new relation
	/// object.
	/// </summary>
	public class FileRelations
	{
		public FileRelations()
		{
		}

		/// <summary>
		/// Retrieves all relations of this type
		/// </summary>
		/// <returns>List with IEntityRelation objects which define all the relations currently in the system for this type</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FileRequestEntityUsingFileId);

			return toReturn;
		}

    	/// <summary>
    	/// Returns a new IEntityRelation object, between FileEntity and FileRequestEntity over the 1:n relation they have, using the relation between the fields: File.ID - FileRequest.FileID
    	/// </summary>
    	public virtual IEntityRelation FileRequestEntityUsingFileId
    	{
    		get
    		{
    			// True marks the start entity as the PK side. "FileRequests" is the name of the
    			// mapped request collection.
    			IEntityRelation toReturn = new EntityRelation(RelationType.OneToMany, "FileRequests", true);
    			// PK field first, then FK field, in the same order as
    			// FileRequestRelations.FileEntityUsingFileID.
    			toReturn.AddEntityFieldPair(FileFields.Id, FileRequestFields.FileId);

    			// True goes to the start entity, here FileEntity on the PK side, and false to
    			// FileRequestEntity.
    			toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", true);
    			toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileRequestEntity", false);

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
