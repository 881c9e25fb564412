/*
 * Declares the contract for meta documents: paged, filtered and public queries, existence checks,
 * access tests, save, refresh, type change and deletion. InnerProxy has the same interface type,
 * so implementations can be layered, and RequestCacheRefreshing is a settable delegate of type
 * ServiceFacade.RefreshCacheCallback kept beside the RefreshCache method.
 */
using System.Collections;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.Prototype
{
    public interface IDocumentProxy
    {
        IDocumentProxy InnerProxy { get; set; }

        ServiceFacade.RefreshCacheCallback RequestCacheRefreshing { get; set; }

        void RefreshCache();

        PageVO GetMetaDocumentsPage(PageVO page);

        /// <summary>
        /// Overload of the page query that takes a FilterCarrierVO instead of a PageVO; both return
        /// a PageVO.
        /// </summary>
        PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier);

        ICollection<MetaDocumentVO> GetMetaDocuments();

        ICollection<MetaDocumentVO> GetMetaDocuments(List<long> identifiers);

        ICollection<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier);

        ICollection<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier);

        bool TestAccess(MetaDocumentVO document, AccessType accessType);

        bool HasAccess(MetaDocumentVO document, AccessType accessType);

        /// <summary>
        /// Overload that adds an explicit UserVO to the access check.
        /// </summary>
        bool HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType);

        bool MetaDocumentsExist(FilterCarrierVO filterCarrier);

        bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier);

        MetaDocumentVO SaveMetaDocument(MetaDocumentVO document);

        void Refresh(MetaDocumentVO document);

        MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type);

        /// <summary>
        /// Takes a list and returns an ICollection of documents, the batch form of
        /// DeleteMetaDocument.
        /// </summary>
        ICollection<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents);

        MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document);

        void Clean();
    }
}
