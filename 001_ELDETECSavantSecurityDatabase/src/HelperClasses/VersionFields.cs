using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity VersionEntity</summary>
	public class VersionFields
	{
		/// <summary>Creates a new VersionEntity.ID field instance</summary>
		public static EntityField ID
		{
			// Every getter makes a new field through the factory, so a caller may alias or sort on
			// the result without affecting other callers.
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.ID); }
		}
		/// <summary>Creates a new VersionEntity.Major field instance</summary>
		public static EntityField Major
		{
			// Major, Minor, Patch and Build are four separate fields; sorting on the version means
			// giving all four sort clauses in that order.
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Major); }
		}
		/// <summary>Creates a new VersionEntity.Minor field instance</summary>
		public static EntityField Minor
		{
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Minor); }
		}
		/// <summary>Creates a new VersionEntity.Patch field instance</summary>
		public static EntityField Patch
		{
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Patch); }
		}
		/// <summary>Creates a new VersionEntity.Build field instance</summary>
		public static EntityField Build
		{
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.Build); }
		}
		/// <summary>Creates a new VersionEntity.InstallationDate field instance</summary>
		public static EntityField InstallationDate
		{
			get { return (EntityField)EntityFieldFactory.Create(VersionFieldIndex.InstallationDate); }
		}
	}
}
