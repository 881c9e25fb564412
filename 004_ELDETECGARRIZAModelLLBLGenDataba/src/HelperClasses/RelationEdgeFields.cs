using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity RelationEdgeEntity
	/// </summary>
	public class RelationEdgeFields
	{
		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgeEntity.Id field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Id
		{
			// Each read calls the factory again, so settings on one returned field are not kept
			// for the next read.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgeFieldIndex.Id);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgeEntity.RelationEdgePrototypeId field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField RelationEdgePrototypeId
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgeFieldIndex.RelationEdgePrototypeId);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgeEntity.Active field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Active
		{
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgeFieldIndex.Active);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgeEntity.Passive field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Passive
		{
			// Active and Passive are separate columns with separate enum members, so swapping the
			// two members makes a query filter the wrong end of the edge.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgeFieldIndex.Passive);}
		}

		/// <summary>
		/// Creates a new EntityField object which represents the RelationEdgeEntity.Date field.
		/// </summary>
		/// <value>Returns EntityField. Using the returned EntityField object you can set language specific information.</value>
		/// <remarks>Mainly used in Prefetch Paths.</remarks>
		public static EntityField Date
		{
			// The explicit cast throws InvalidCastException if the factory returns some other
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(RelationEdgeFieldIndex.Date);}
		}


	}
}
