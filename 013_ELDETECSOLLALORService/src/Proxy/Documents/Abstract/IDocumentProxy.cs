using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract
{
    public interface IDocumentProxy
    {
        /// <summary>
        /// InnerProxy has this interface's own type and is settable, so one implementation can wrap
        /// another.
        /// </summary>
        IDocumentProxy InnerProxy { get; set; }
        ServiceFacade.RefreshCacheCallback RequestCacheRefreshing { get; set; }
        void RefreshCache();

        #region GetMetaDocumentsPage

        /// <summary>
        /// Metoda do pobierania stron rezultatów dla MetaDocument.
        /// </summary>
        /// <param name="page">Odpowiednio skomponoowany PageVO (FilterAST, SortCommand,PageSize,PageNumber)</param>
        /// <returns></returns>
        PageVO GetMetaDocumentsPage(PageVO page);

        /// <summary>
        /// This overload takes only a FilterCarrierVO. The PageVO form carries filter, sort, page
        /// size and page number together.
        /// </summary>
        PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier);
        #endregion

        #region GetMetaDocuments
        List<MetaDocumentVO> GetMetaDocuments();
        List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers);
        /// <summary>
        /// Pobiera wszystkie MetaDocumenty odpowiadaj¹ce zadanym kryteriom wyszukiwania.
        /// </summary>
        /// <param name="filterCarrier"></param>
        /// <returns></returns>
        List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier);
        /// <summary>
        /// Pobiera wszystkie MetaDocumenty publikowane w BIP odpowiadaj¹ce zadanym kryteriom wyszukiwania.
        /// </summary>
        /// <param name="filterCarrier"></param>
        /// <returns></returns>
        List<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier);

        List<MetaDocumentVO> GetMetaDocumentsBySecondaryType(string secondaryType);

        #endregion

        #region Investigate access to MetaDocument
        /// <summary>
        /// Testuje aktualnego U¿ytkownika pod k¹tem posiadanego dostêpuz podanego generycznego typu.
        /// Wewnêtrzne u¿ycie metody wi¹¿e siê z powrotem prefiksu na symbol, ale to ju¿ tylko kod pomocniczy,
        /// jak zreszt¹ ca³a metoda :)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="accessType"></param>
        /// <returns></returns>
        bool TestAccess(MetaDocumentVO document, AccessType accessType);
        /// <summary>
        /// The second overload names the user explicitly. TestAccess is documented as checking the
        /// current user.
        /// </summary>
        bool HasAccess(MetaDocumentVO document, AccessType accessType);
        bool HasAccess(Savant.Security.VO.UserVO user, MetaDocumentVO document, AccessType accessType);

        #endregion

        #region Investigate and Inform
        bool MetaDocumentsExist(FilterCarrierVO filterCarrier);
        /// <summary>
        /// This mirrors GetMetaDocumentsPublic, which is documented as limited to documents
        /// published in BIP.
        /// </summary>
        bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier);
        #endregion

        #region Save/Update

        /// <summary>
        /// publishToBip also appears on Refresh and ChangeMetaDocumentType, so every call that
        /// rewrites a document states whether it goes to BIP.
        /// </summary>
        MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip);
        MetaDocumentVO SaveMetaDocumentPriority(MetaDocumentVO document);
        void Refresh(MetaDocumentVO document, bool publishToBip);
        MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip);

        #endregion

        #region Delete
        /// <summary>
        /// Both batch and single deletion return documents as VOs rather than void.
        /// </summary>
        List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents);
        MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document);
        #endregion

        void Clean();
    }
}
