/*
 * Innermost link of the document proxy chain that ProxyManager builds. The few supported reads and
 * writes go straight to Modules.Documents, and every access check answers true. Paged, filtered
 * and public queries throw NotImplementedException. Reading or setting InnerProxy throws, so any
 * walk along the chain must stop before this link.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract
{
    /// <summary>
    /// Terminal proxy: it does not derive from DocumentProxy, so it has no inner link and holds no
    /// state beyond the callback property.
    /// </summary>
    public class DocumentStartProxy : IDocumentProxy
    {
        /// <summary>
        /// Both accessors throw FieldAccessException. Code that follows InnerProxy downward, such
        /// as ProxyManager.FindProxy, must find its target before it reaches this link.
        /// </summary>
        public IDocumentProxy InnerProxy
        {
            get { throw new FieldAccessException(); }
            set { throw new FieldAccessException(); }
        }

        /// <summary>
        /// Stored only; nothing in this class invokes the callback.
        /// </summary>
        public ServiceFacade.RefreshCacheCallback RequestCacheRefreshing { get; set; }

        /// <summary>
        /// No cache lives at this level, so refreshing does nothing.
        /// </summary>
        public void RefreshCache() { }

        public PageVO GetMetaDocumentsPage(PageVO page)
        {
            throw new NotImplementedException();
        }

        public PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unfiltered read of every meta document, returned exactly as the module produces it.
        /// </summary>
        public List<MetaDocumentVO> GetMetaDocuments()
        {
            return Modules.Documents.GetMetaDocuments();
        }

        public List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
           return Modules.Documents.GetMetaDocuments(identifiers);
        }

        public List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        public List<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Passes the secondary type unchanged to the module, with no filtering or security applied
        /// here.
        /// </summary>
        public List<MetaDocumentVO> GetMetaDocumentsBySecondaryType(string secondaryType)
        {
            return Modules.Documents.GetMetaDocumentsBySecondaryType(secondaryType);
        }


        public List<MetaDocumentVO> GetLastModificatedDocuments(int count)
        {
            throw new NotImplementedException();
        }


        public bool MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        public virtual bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// With no security at this level, TestAccess and both HasAccess overloads grant every
        /// access type to every caller.
        /// </summary>
        public bool TestAccess(MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        public bool HasAccess(MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        public bool HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType)
        {
            return true;
        }

        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            return Modules.Documents.SaveMetaDocument(document, publishToBip);
        }

        public MetaDocumentVO SaveMetaDocumentPriority(MetaDocumentVO document)
        {
            return Modules.Documents.SaveMetaDocumentPriority(document);
        }

        /// <summary>
        /// Nothing to refresh at the storage end; outer links may do work before reaching here.
        /// </summary>
        public void Refresh(MetaDocumentVO document, bool publishToBip)
        {
        }

        public MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip)
        {
            return Modules.Documents.ChangeMetaDocumentType(document, type, publishToBip);
        }

        public List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            return Modules.Documents.DeleteMetaDocuments(documents);
        }

        public MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            return Modules.Documents.DeleteMetaDocument(document);
        }

        /// <summary>
        /// Virtual so a subclass can replace the module-level clean-up.
        /// </summary>
        public virtual void Clean()
        {
            Modules.Documents.Clean();
        }
    }
}
