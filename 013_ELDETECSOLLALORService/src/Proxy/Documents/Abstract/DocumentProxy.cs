/*
 * Forwards every IDocumentProxy call unchanged to a wrapped inner proxy. It serves as a base whose
 * virtual members a derived proxy can override to add work around chosen operations, while the
 * rest pass straight through. Return values and exceptions come from the inner proxy, and nothing
 * is cached or altered at this layer. InnerProxy must be assigned before any member is called,
 * because each member dereferences it.
 */
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract
{
    /// <summary>
    /// This class also implements IDocumentProxy, so instances can be nested, with each layer's
    /// InnerProxy pointing at the next.
    /// </summary>
    public class DocumentProxy : IDocumentProxy
    {
        private IDocumentProxy innerProxy;
        /// <summary>
        /// Virtual, so a derived proxy can supply or redirect the target; the setter has no null
        /// check, and a null target makes the next forwarded call throw NullReferenceException.
        /// </summary>
        public virtual IDocumentProxy InnerProxy
        {
            get { return innerProxy; }
            set { innerProxy = value; }
        }

        private ServiceFacade.RefreshCacheCallback requestCacheRefreshing;
        /// <summary>
        /// Holds a ServiceFacade.RefreshCacheCallback that derived proxies can read or replace; the
        /// base members call InnerProxy directly instead.
        /// </summary>
        public virtual ServiceFacade.RefreshCacheCallback RequestCacheRefreshing
        {
            get { return requestCacheRefreshing; }
            set { requestCacheRefreshing = value; }
        }

        #region IDocumentProxy Members

        public virtual void RefreshCache()
        {
            InnerProxy.RefreshCache();
        }

        /// <summary>
        /// Both page overloads pass their argument through unchanged; which one runs depends only
        /// on the compile-time type of the argument.
        /// </summary>
        public virtual PageVO GetMetaDocumentsPage(PageVO page)
        {
            return InnerProxy.GetMetaDocumentsPage(page);
        }

        public virtual PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocumentsPage(filterCarrier);
        }

        public virtual List<MetaDocumentVO> GetMetaDocuments()
        {
            return InnerProxy.GetMetaDocuments();
        }

        public virtual List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            return InnerProxy.GetMetaDocuments(identifiers);
        }

        public virtual List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocuments(filterCarrier);
        }

        public virtual List<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocumentsPublic(filterCarrier);
        }

        public virtual List<MetaDocumentVO> GetMetaDocumentsBySecondaryType(string secondaryType)
        {
            return InnerProxy.GetMetaDocumentsBySecondaryType(secondaryType);
        }

        public virtual bool TestAccess(MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.TestAccess(document, accessType);
        }

        public virtual bool HasAccess(MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.HasAccess(document, accessType);
        }

        /// <summary>
        /// This overload takes the user explicitly, while the other HasAccess and TestAccess leave
        /// the choice of user to the inner proxy.
        /// </summary>
        public virtual bool HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.HasAccess(user, document, accessType);
        }

        public virtual bool MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.MetaDocumentsExist(filterCarrier);
        }

        public virtual bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.MetaDocumentsPublicExist(filterCarrier);
        }
        
        /// <summary>
        /// publishToBip is passed on unchanged; this layer does not act on it.
        /// </summary>
        public virtual MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            return InnerProxy.SaveMetaDocument(document, publishToBip);
        }

        public virtual MetaDocumentVO SaveMetaDocumentPriority(MetaDocumentVO document)
        {
            return InnerProxy.SaveMetaDocumentPriority(document);
        }

        public virtual void Refresh(MetaDocumentVO document, bool publishToBip)
        {
            // Forwards to the inner SaveMetaDocument rather than to a refresh member, and discards
            // the document it returns.
            InnerProxy.SaveMetaDocument(document, publishToBip);
        }

        public virtual MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip)
        {
            return InnerProxy.ChangeMetaDocumentType(document, type, publishToBip);
        }

        /// <summary>
        /// Returns whatever list the inner proxy returns for the batch; how each document is
        /// handled is decided there.
        /// </summary>
        public virtual List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            return InnerProxy.DeleteMetaDocuments(documents);
        }

        public virtual MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            return InnerProxy.DeleteMetaDocument(document);
        }

        public virtual void Clean()
        {
            InnerProxy.Clean();
        }

        #endregion
    }
}
