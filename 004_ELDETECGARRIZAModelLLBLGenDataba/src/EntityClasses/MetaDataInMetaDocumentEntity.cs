using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaDataInMetaDocument'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDataInMetaDocumentEntity : MetaDataInMetaDocumentEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataInMetaDocumentEntity"/> class.
		/// </summary>
		public MetaDataInMetaDocumentEntity() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataInMetaDocumentEntity"/> class
		/// </summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		public MetaDataInMetaDocumentEntity(System.Int64 metadataId, System.Int64 documentId) : base(metadataId, documentId)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataInMetaDocumentEntity"/> class
		/// </summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetches without PrefetchPath specified</param>
		public MetaDataInMetaDocumentEntity(System.Int64 metadataId, System.Int64 documentId, IPrefetchPath prefetchPathToUse) : base(metadataId, documentId, prefetchPathToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaDataInMetaDocumentEntity"/> class
		/// </summary>
		/// <param name="metadataId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="documentId">PK value for MetaDataInMetaDocument which data should be fetched into this MetaDataInMetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDataInMetaDocumentEntity</param>
		public MetaDataInMetaDocumentEntity(System.Int64 metadataId, System.Int64 documentId, IValidator validator) : base(metadataId, documentId, validator)
		{
		}
				
		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">Serialization info object</param>
		/// <param name="context">Streaming context object</param>
		protected MetaDataInMetaDocumentEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		#region Custom Entity code

		/// <summary>
		/// Saves a new link row between the document and the metadata. Saving a pair that is
		/// already linked would try to insert a duplicate key.
		/// </summary>
		public static void Connect(MetaDocumentEntity document, MetaDataEntity metadata)
		{
			MetaDataInMetaDocumentEntity entity = new MetaDataInMetaDocumentEntity
			{
				MetaData = metadata,
				MetaDocument = document
			};

			// The save can recurse into the related entities, so a new document or new metadata is
			// saved along with the link.
			entity.Save();
		}

		public static void Disconnect(MetaDocumentEntity document, MetaDataEntity metadata)
		{
			// The delete is run directly against the database through the filter. No link entity
			// is loaded first.
			var connectionCollection = new MetaDataInMetaDocumentCollection();
			IPredicateExpression filter = new PredicateExpression();
			filter.AddWithAnd(MetaDataInMetaDocumentFields.DocumentId == document.Id);
			filter.AddWithAnd(MetaDataInMetaDocumentFields.MetadataId == metadata.Id);

			// Both filter parts are combined with AND, so only the row for this exact pair is
			// deleted; removing zero rows is not an error.
			int da = connectionCollection.DeleteMulti(filter);                        

			// Runs only after the link has been deleted, so the count of remaining documents no
			// longer includes this document.
			DeleteMetadataIfUnreachable(metadata);
		}

		private static void DeleteMetadataIfUnreachable(MetaDataEntity metadata)
		{
			// Refetching required to get the latest version of collection, otherwise will
			// always be present (1)
			var refetchedMetdata = new MetaDataEntity(metadata.Id);

			// The metadata is deleted only when no document references it any more. If other links
			// remain, it is kept.
			if (refetchedMetdata.MetaDocuments.Count == 0)
			{
				refetchedMetdata.Delete();
			}
		}
		#endregion
	}
}
