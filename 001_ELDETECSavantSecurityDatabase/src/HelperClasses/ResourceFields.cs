using System;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity ResourceEntity</summary>
	public class ResourceFields
	{
		#region Class Property Declarations

		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.ID field. </summary>
		public static EntityField ID
		{
			// Each read returns a new field object from the factory, so changes to one instance do
			// not carry over to the next read.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.ID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.Type field. </summary>
		public static EntityField Type
		{
			// Type is mapped as nvarchar(1024) and may be null.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.Type);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.PrimaryID field. </summary>
		public static EntityField PrimaryID
		{
			// PrimaryID is a nullable guid, unlike the ID key.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.PrimaryID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.SecondaryID field. </summary>
		public static EntityField SecondaryID
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.SecondaryID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.TertiaryID field. </summary>
		public static EntityField TertiaryID
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.TertiaryID);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.State field. </summary>
		public static EntityField State
		{
			// State is a nullable int.
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.State);}
		}
		
		/// <summary>Returns a new IEntityField object which represents the ResourceEntity.Description field. </summary>
		public static EntityField Description
		{
			get	{ return (EntityField)EntityFieldFactory.Create(ResourceFieldIndex.Description);}
		}
		#endregion
	}
}
