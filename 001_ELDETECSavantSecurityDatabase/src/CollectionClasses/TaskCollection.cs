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
	/// <summary> Collection class for storing and retrieving collections of TaskEntity objects.</summary>
	[Serializable]
	[DesignerCategory("Code")]
	public partial class TaskCollection : CommonEntityCollection<TaskEntity>
	{
		/// <summary> CTor</summary>
		public TaskCollection():base(new TaskEntityFactory())
		{
		}

		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use when creating entities for this collection.</param>
		public TaskCollection(IEntityFactory entityFactoryToUse):base(entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public TaskCollection(IEnumerable<TaskEntity> initialContents) : base(new TaskEntityFactory(), initialContents) { }
	}
}
