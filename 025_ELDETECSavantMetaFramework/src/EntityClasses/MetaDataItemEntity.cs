using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaDataItem'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataItemEntity : MetaDataItemEntityBase
	{		
		/// <summary>
		/// CTor
		/// </summary>
		public MetaDataItemEntity():base()
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		public MetaDataItemEntity(System.Int64 iD):base(iD)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="iD">PK value for MetaDataItem which data should be fetched into this MetaDataItem object</param>
		/// <param name="validator">The custom validator object for this MetaDataItemEntity</param>
		public MetaDataItemEntity(System.Int64 iD, IValidator validator):base(iD, validator)
		{
		}

        /// <summary>
        /// CTor
        /// </summary>
        public MetaDataItemEntity(System.Int64 iD, IPrefetchPath prefetchPathToUse)
            : base(iD, prefetchPathToUse)
        {
        }

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataItemEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

        /// <summary>
        /// Only Text and Integer are copied; ID stays unset, so the clone is a new row. Its parent
        /// is set when MetaDataEntity.DeepClone adds it to the clone's MetaDataItems.
        /// </summary>
        public MetaDataItemEntity DeepClone()
        {
            MetaDataItemEntity clone = new MetaDataItemEntity();

            clone.Text = Text;
            clone.Integer = Integer;

            return clone;
        }
    }
}
