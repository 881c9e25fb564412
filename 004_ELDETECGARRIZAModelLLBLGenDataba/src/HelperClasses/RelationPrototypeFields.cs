using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity RelationPrototypeEntity
	/// </summary>
	public class RelationPrototypeFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the RelationPrototypeEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(RelationPrototypeFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationPrototypeEntity.ActiveName field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ActiveName
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationPrototypeFieldIndex.ActiveName);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationPrototypeEntity.PassiveName field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PassiveName
		{
			// The column comes from the enum member passed to the factory, not from the property
			// name.
			get { return (EntityField)EntityFieldFactory.Create(RelationPrototypeFieldIndex.PassiveName);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationPrototypeEntity.IsSystemRelation field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IsSystemRelation
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(RelationPrototypeFieldIndex.IsSystemRelation);}
		}


	}
}
