/*
 * Acts as the base decorator for the document proxy chain: each member forwards its arguments
 * unchanged to InnerProxy and returns that proxy's result. All members are virtual, so a subclass
 * can override only the calls it needs to check, cache or extend and let the rest pass through.
 * InnerProxy must be assigned before any call, otherwise each member throws a
 * NullReferenceException on the null field. The RequestCacheRefreshing callback is only stored and
 * exposed here; nothing in this class invokes it.
 */
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Proxy.Prototype;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentProxy : IDocumentProxy
    {
        /// <summary>
        /// The next proxy in the chain; every call below depends on it.
        /// </summary>
        IDocumentProxy _innerProxy;
        /// <summary>
        /// Kept only for callers to set and read; no member of this class calls it.
        /// </summary>
        ServiceFacade.RefreshCacheCallback _requestCacheRefreshing;

        /// <summary>
        /// Settable so whoever builds the chain can link this proxy to the next one after
        /// construction.
        /// </summary>
        public virtual IDocumentProxy InnerProxy
        {
            get { return _innerProxy; }
            set { _innerProxy = value; }
        }

        public virtual ServiceFacade.RefreshCacheCallback RequestCacheRefreshing
        {
            get { return _requestCacheRefreshing; }
            set { _requestCacheRefreshing = value; }
        }

        /// <summary>
        /// Cache refresh is delegated, so only a proxy further down the chain decides what
        /// refreshing means.
        /// </summary>
        public virtual void RefreshCache()
        {
            InnerProxy.RefreshCache();
        }

        /// <summary>
        /// Both page overloads return the inner proxy's PageVO as is, with no paging done here.
        /// </summary>
        public virtual PageVO GetMetaDocumentsPage(PageVO page)
        {
            return InnerProxy.GetMetaDocumentsPage(page);
        }

        public virtual PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocumentsPage(filterCarrier);
        }

        public virtual ICollection<MetaDocumentVO> GetMetaDocuments()
        {
            return InnerProxy.GetMetaDocuments();
        }

        public virtual ICollection<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            return InnerProxy.GetMetaDocuments(identifiers);
        }

        public virtual ICollection<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocuments(filterCarrier);
        }

        /// <summary>
        /// The public and non-public lookups are separate calls on the inner proxy, so subclasses
        /// can treat them differently.
        /// </summary>
        public virtual ICollection<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocumentsPublic(filterCarrier);
        }

        /// <summary>
        /// TestAccess and both HasAccess overloads return the inner proxy's answer with no check of
        /// their own.
        /// </summary>
        public virtual Boolean TestAccess(MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.TestAccess(document, accessType);
        }

        public virtual Boolean HasAccess(MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.HasAccess(document, accessType);
        }

        public virtual Boolean HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType)
        {
            return InnerProxy.HasAccess(user, document, accessType);
        }

        public virtual Boolean MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.MetaDocumentsExist(filterCarrier);
        }

        public virtual Boolean MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.MetaDocumentsPublicExist(filterCarrier);
        }

        public virtual MetaDocumentVO SaveMetaDocument(MetaDocumentVO document)
        {
            return InnerProxy.SaveMetaDocument(document);
        }

        /// <summary>
        /// Forwards to the inner proxy's SaveMetaDocument and discards the document it returns.
        /// </summary>
        public virtual void Refresh(MetaDocumentVO document)
        {
            InnerProxy.SaveMetaDocument(document);
        }

        public virtual MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type)
        {
            return InnerProxy.ChangeMetaDocumentType(document, type);
        }

        public virtual ICollection<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            return InnerProxy.DeleteMetaDocuments(documents);
        }

        public virtual MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            return InnerProxy.DeleteMetaDocument(document);
        }

        /// <summary>
        /// Clean is passed down the chain so each proxy below can release or reset its own state.
        /// </summary>
        public virtual void Clean()
        {
            InnerProxy.Clean();
        }
    }
}
