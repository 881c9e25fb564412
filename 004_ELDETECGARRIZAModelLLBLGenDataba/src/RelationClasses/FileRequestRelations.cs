using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses
{
	/// <summary>
	/// Relation definitions starting at FileRequestEntity, mirroring FileRelations. Each read
	/// builds a new relation.
	/// </summary>
	public class FileRequestRelations
	{
		public FileRequestRelations()
		{
		}

		/// <summary>
		/// Retrieves all relations of this type
		/// </summary>
		/// <returns>List with IEntityRelation objects which define all the relations currently in the system for this type</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FileEntityUsingFileId);

			return toReturn;
		}

    	/// <summary>
    	/// Returns a new IEntityRelation object, between FileRequestEntity and FileEntity over the m:1 relation they have, using the relation between the fields: FileRequest.FileID - File.ID
    	/// </summary>
    	public virtual IEntityRelation FileEntityUsingFileId
    	{
    		get
    		{
    			// False marks the start entity as the FK side of the m:1 relation. "File" is the
    			// name the single related file is mapped under.
    			IEntityRelation toReturn = new EntityRelation(RelationType.ManyToOne, "File", false);
    			// The pair order is PK then FK even though this entity holds FileID, matching
    			// FileRelations.
    			toReturn.AddEntityFieldPair(FileFields.Id, FileRequestFields.FileId);

    			// The flags are reversed from FileRelations because the start entity,
    			// FileRequestEntity, is the FK side here.
    			toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileEntity", false);
    			toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FileRequestEntity", true);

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
