using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity RelationEdgePrototypeEntity
	/// </summary>
	public class RelationEdgePrototypeFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so an alias or other setting on one returned
			// field is not kept for the next read.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.RelationPrototypeId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField RelationPrototypeId
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.RelationPrototypeId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.ActiveType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField ActiveType
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.ActiveType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.PassiveType field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField PassiveType
		{
			// ActiveType and PassiveType each map through their own enum member, so swapping the
			// two members reverses the roles in queries.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.PassiveType);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.DateField field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField DateField
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.DateField);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgePrototypeEntity.IsSystemEdge field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField IsSystemEdge
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgePrototypeFieldIndex.IsSystemEdge);}
		}


	}
}
