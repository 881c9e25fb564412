/*
 * Terminates the document proxy chain by calling the static Documents module directly instead of
 * another proxy. The InnerProxy property throws FieldAccessException on both get and set, so
 * nothing can be linked behind this proxy. Listing all documents or documents by ID, saving,
 * changing type, deleting and cleaning reach Documents; the paged, filtered, public, existence and
 * last-modified lookups throw NotImplementedException. The three access checks return true for any
 * arguments, and RefreshCache and Refresh do nothing. Callers that need these unsupported calls
 * must rely on a proxy higher in the chain overriding them.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.VO;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.VO;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.VO.KnownValues;
using ELDETEC.SOLLALOR.Service.Proxy.Prototype;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentStartProxy : IDocumentProxy
    {
        /// <summary>
        /// Stored and returned by the property; no member of this class invokes the callback.
        /// </summary>
        ServiceFacade.RefreshCacheCallback _requestCacheRefreshing;

        /// <summary>
        /// Reading or writing this property throws FieldAccessException, so chain-building code
        /// must not assign an inner proxy to this class.
        /// </summary>
        public IDocumentProxy InnerProxy
        {
            get { throw new System.FieldAccessException(); }
            set { throw new System.FieldAccessException(); }
        }

        public ServiceFacade.RefreshCacheCallback RequestCacheRefreshing
        {
            get { return _requestCacheRefreshing; }
            set { _requestCacheRefreshing = value; }
        }

        /// <summary>
        /// Intentionally empty: the class keeps no cache of its own to refresh.
        /// </summary>
        public void RefreshCache()
        {}

        /// <summary>
        /// Every method that throws NotImplementedException fails at call time, so an outer proxy
        /// must intercept it for the call to succeed.
        /// </summary>
        public PageVO GetMetaDocumentsPage(PageVO page)
        {
            throw new System.NotImplementedException();
        }

        public PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns whatever collection the static Documents module produces, without filtering or
        /// copying.
        /// </summary>
        public ICollection<MetaDocumentVO> GetMetaDocuments()
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.GetMetaDocuments();
        }

        public ICollection<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.GetMetaDocuments(identifiers);
        }

        public ICollection<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            throw new System.NotImplementedException();
        }

        public ICollection<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {
            throw new System.NotImplementedException();
        }

        public ICollection<MetaDocumentVO> GetLastModificatedDocuments(int count)
        {
            throw new System.NotImplementedException();
        }

        public Boolean MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            throw new System.NotImplementedException();
        }

        public virtual Boolean MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns true for every document and access type; no check is performed at this level.
        /// </summary>
        public Boolean TestAccess(MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        public Boolean HasAccess(MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        public Boolean HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        /// <summary>
        /// Save, type change, delete and clean all reach the static Documents module with the
        /// caller's arguments unchanged.
        /// </summary>
        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document)
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.SaveMetaDocument(document);
        }
        
        /// <summary>
        /// Does nothing; the document passed in is ignored.
        /// </summary>
        public void Refresh(MetaDocumentVO document)
        {}

        public MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type)
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.ChangeMetaDocumentType(document, type);
        }

        public ICollection<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.DeleteMetaDocuments(documents);
        }

        public MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            return global::ELDETEC.SOLLALOR.Service.Documents.DeleteMetaDocument(document);
        }

        public virtual void Clean()
        {
            global::ELDETEC.SOLLALOR.Service.Documents.Clean();
        }
    }
}
