using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaDataInMetaDocument'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataInMetaDocumentEntity : MetaDataInMetaDocumentEntityBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public MetaDataInMetaDocumentEntity():base()
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		public MetaDataInMetaDocumentEntity(System.Int64 documentID, System.Int64 metadataID):base(documentID, metadataID)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="documentID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="metadataID">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDataInMetaDocumentEntity</param>
		public MetaDataInMetaDocumentEntity(System.Int64 documentID, System.Int64 metadataID, IValidator validator):base(documentID, metadataID, validator)
		{
		}

        /// <summary>
        /// CTor
        /// </summary>
        public MetaDataInMetaDocumentEntity(System.Int64 documentID, System.Int64 metadataID, IPrefetchPath prefetchPathToUse)
            : base(documentID, metadataID, prefetchPathToUse)
        {
        }

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDataInMetaDocumentEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

        /// <summary>
        /// The document and metadata pair is this entity's key, so linking a pair that is already
        /// linked inserts a duplicate key.
        /// </summary>
        public static void Connect(MetaDocumentEntity document, MetaDataEntity metadata)
        {
            MetaDataInMetaDocumentEntity many = new MetaDataInMetaDocumentEntity();
            many.MetaData = metadata;
            many.MetaDocument = document;

            many.Save();
        }

        /// <summary>
        /// Removes the link rows for this pair in the database, then deletes the metadata once no
        /// document links to it.
        /// </summary>
        public static void Disconnect(MetaDocumentEntity document, MetaDataEntity metadata)
        {
            MetaDataInMetaDocumentCollection col = new MetaDataInMetaDocumentCollection();
            IPredicateExpression filter = new PredicateExpression();

            filter.AddWithAnd(MetaDataInMetaDocumentFields.DocumentID == document.ID);
            filter.AddWithAnd(MetaDataInMetaDocumentFields.MetadataID == metadata.ID);

            // Deleting no rows is not an error; the reachability check below still runs.
            int affected = col.DeleteMulti(filter);

            // Must follow the delete, or the link just removed would still be counted.
            DeleteMetadataIfUnreachable(metadata);
        }

        /// <summary>
        /// Fetches the metadata again by ID so MetaDocuments reflects the database after the
        /// delete, not the caller's in-memory collection.
        /// </summary>
        private static void DeleteMetadataIfUnreachable(MetaDataEntity metadata)
        {
            MetaDataEntity tmp = new MetaDataEntity(metadata.ID);
            // Zero linked documents means nothing reaches this row any more.
            if (tmp.MetaDocuments.Count == 0)
            {
                tmp.Delete();
            }
        }
	}
}
