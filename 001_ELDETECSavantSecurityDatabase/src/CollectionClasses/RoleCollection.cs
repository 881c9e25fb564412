using System;
using System.Collections.Generic;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;

using System.ComponentModel;
using System.Collections;

namespace ELDETEC.Savant.Security.Database.CollectionClasses
{
	/// <summary> Collection class for storing and retrieving collections of RoleEntity objects.</summary>
	[Serializable]
	[DesignerCategory("Code")]
	public partial class RoleCollection : CommonEntityCollection<RoleEntity>
	{
		/// <summary> CTor</summary>
		public RoleCollection():base(new RoleEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use when creating entities for this collection.</param>
		public RoleCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public RoleCollection(IEnumerable<RoleEntity> initialContents) : base(new RoleEntityFactory(), initialContents) { }
	}
}
