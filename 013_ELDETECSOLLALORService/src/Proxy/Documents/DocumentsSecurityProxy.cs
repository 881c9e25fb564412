/*
 * Enforces per-user access on document reads and writes. Reads fetch everything from InnerProxy
 * through the filtered overload and keep only the documents the current user, or the anonymous
 * user for public calls, may read. Writes run HasAccess before delegating and throw
 * SollalorUserException on refusal. HasAccess decides per document: first by the document's own
 * registration in Gateway, then by its publication place prototype, and otherwise grants
 * everything. It also records the result in CurrentUserAccess. Paging, bulk delete and Clean throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    internal class DocumentsSecurityProxy : DocumentProxy
    {
        /// <summary>
        /// Per-instance logger, created on first use.
        /// </summary>
        private ILog _logger;

        private ILog Logger
        {
            get { return (_logger ?? (_logger = LogManager.GetLogger(typeof (DocumentsSecurityProxy)))); }
        }

        /// <summary>
        /// Keeps input order. A side effect is that every examined document gets CurrentUserAccess
        /// set by HasAccess. An empty input gives an empty list.
        /// </summary>
        private List<MetaDocumentVO> FilterDocuments(List<MetaDocumentVO> allDocuments)
        {
            var result = new List<MetaDocumentVO>();
            foreach (MetaDocumentVO document in allDocuments)
            {
                if (HasAccess(document, AccessType.Read))
                {
                    result.Add(document);
                }
            }
            return result;
        }

        /// <summary>
        /// Checks each document as a UserVO that carries only the anonymous login, so public
        /// results contain just what that account may read.
        /// </summary>
        private List<MetaDocumentVO> FilterDocumentsPublic(List<MetaDocumentVO> allDocuments)
        {
            var result = new List<MetaDocumentVO>();
            var user = new UserVO { Login = Gateway.ANONYMOUS_USER_DEFAULT_LOGIN };
            foreach (MetaDocumentVO document in allDocuments)
            {
                if (HasAccess(user, document, AccessType.Read))
                {
                    result.Add(document);
                }
            }
            return result;
        }

        #region Overrides
        public override PageVO GetMetaDocumentsPage(PageVO page)
        {
            throw new NotImplementedException();
        }

        public override PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An empty filter sends unfiltered reads through the same security-filtered path.
        /// </summary>
        public override List<MetaDocumentVO> GetMetaDocuments()
        {
            return GetMetaDocuments(new FilterCarrierVO());
        }

        public override List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            var filterCarrier = new FilterCarrierVO {Identifiers = identifiers};
            return GetMetaDocuments(filterCarrier);
        }

        public override List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(filterCarrier);
            return FilterDocuments(result);
        }

        /// <summary>
        /// Fetches with the inner filtered GetMetaDocuments, not GetMetaDocumentsPublic, and then
        /// applies the anonymous-user filter.
        /// </summary>
        public override List<MetaDocumentVO> GetMetaDocumentsPublic(FilterCarrierVO filterCarrier)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(filterCarrier);
            return FilterDocumentsPublic(result);
        }

        /// <summary>
        /// Checks against the access list carried on the document itself. A null or empty list
        /// grants access. For example, a new document with no role entries passes.
        /// </summary>
        public override bool TestAccess(MetaDocumentVO document, AccessType accessType)
        {
            var gateway = new Gateway();
            List < AccessVO > list = document.GetAccessList();
            if (list != null && list.Count > 0)
            {
                return gateway.TestAccess(list, accessType);
            }
            return true;
        }

        /// <summary>
        /// The checks run in order: a saved document (ID not 0) that Gateway has registered uses
        /// its own rights; otherwise the publication place prototype's rights apply; otherwise
        /// CurrentUserAccess becomes All and access is granted. The mask test needs every requested
        /// bit. For example, if CurrentUserAccess is Read and the request is Read|Write, then Read
        /// &amp; (Read|Write) = Read, which differs from Read|Write, so the answer is false.
        /// </summary>
        public override bool HasAccess(MetaDocumentVO document, AccessType accessType)
        {
            var gateway = new Gateway();
            if (document.ID != 0 && Gateway.IsRegistered(document.GetUniqueID()))
            {
                document.CurrentUserAccess = gateway.GetAccess(document.GetUniqueID());
                return (document.CurrentUserAccess & accessType) == accessType;
            }
            var publicationPlace = document.GetPublicationPlaceVO();
            if (publicationPlace != null && publicationPlace.Prototype != null)
            {
                document.CurrentUserAccess = gateway.GetAccess(publicationPlace.Prototype.GetUniqueID());
                return (document.CurrentUserAccess & accessType) == accessType;
            }
            document.CurrentUserAccess = AccessType.All;
            return true;
        }

        /// <summary>
        /// Unlike the current-user overload, this one skips the ID check and leaves
        /// CurrentUserAccess untouched when Gateway answers; it sets CurrentUserAccess only in the
        /// grant-all fallback.
        /// </summary>
        public override bool HasAccess(UserVO user, MetaDocumentVO document, AccessType accessType)
        {
            var gateway = new Gateway();
            if (Gateway.IsRegistered(document.GetUniqueID()))
            {
                return gateway.HasAccess(user, document.GetUniqueID(), accessType);
            }
            var publicationPlace = document.GetPublicationPlaceVO();
            if (publicationPlace != null && publicationPlace.Prototype != null)
            {
                return gateway.HasAccess(user, publicationPlace.Prototype.GetUniqueID(), accessType);
            }
            document.CurrentUserAccess = AccessType.All;
            return true;
        }

        /// <summary>
        /// Stops at the first readable document. An empty inner result, or one the user cannot read
        /// at all, gives false.
        /// </summary>
        public override bool MetaDocumentsExist(FilterCarrierVO filterCarrier)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(filterCarrier);
            foreach (MetaDocumentVO document in result)
            {
                if (HasAccess(document, AccessType.Read))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same early exit, judged with the anonymous user's rights.
        /// </summary>
        public override bool MetaDocumentsPublicExist(FilterCarrierVO filterCarrier)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(filterCarrier);
            var user = new UserVO { Login = Gateway.ANONYMOUS_USER_DEFAULT_LOGIN };
            foreach (MetaDocumentVO document in result)
            {
                if (HasAccess(user, document, AccessType.Read))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Two gates in sequence. First, the document's own access list must allow Read|Write, or
        /// the call throws with extra exception info. Then Gateway or the publication place must
        /// grant Write, or it throws without that info.
        /// </summary>
        public override MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            SemiProfiler.Start("SaveMetaDocument DocumentsSecurityProxy 1");
            bool hasAccess = TestAccess(document, AccessType.Read | AccessType.Write);
            SemiProfiler.End("SaveMetaDocument DocumentsSecurityProxy 1");
            if (!hasAccess)
            {
                Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip + "; ErrorMessage = [Brak uprawnień do zapisu dokumentu]");
                var exception = new SollalorUserException(ErrorMessage.DocumentWritePermissionDeniedTitle, document.GetShortPublicationPlace());
                exception.SetExceptionInfo("exInfo", "User operation access denied");
                throw exception;
            }
            SemiProfiler.Start("SaveMetaDocument DocumentsSecurityProxy 2");
            bool hasAccess2 = HasAccess(document, AccessType.Write);
            SemiProfiler.End("SaveMetaDocument DocumentsSecurityProxy 2");
            if (hasAccess2)
            {
                document = InnerProxy.SaveMetaDocument(document, publishToBip);
                SemiProfiler.Start("SaveMetaDocument DocumentsSecurityProxy 3");
                // The return value is ignored; the call only refreshes CurrentUserAccess on the
                // saved document, which may now be registered under its new ID.
                HasAccess(document, AccessType.All);
                SemiProfiler.End("SaveMetaDocument DocumentsSecurityProxy 3");
                Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
                return document;
            }
            Logger.Error("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip + "; ErrorMessage = [Brak uprawnień do zapisu dokumentu]");
            throw new SollalorUserException(ErrorMessage.DocumentWritePermissionDeniedTitle, document.GetShortPublicationPlace());
        }

        /// <summary>
        /// Needs Write access. The denial exception omits the publication place that Save includes.
        /// </summary>
        public override MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            if (HasAccess(document, AccessType.Write))
            {
                document = InnerProxy.DeleteMetaDocument(document);
                return document;
            }
            throw new SollalorUserException(ErrorMessage.DocumentWritePermissionDeniedTitle);
        }

        /// <summary>
        /// Bulk deletion throws here, so callers must delete one document at a time through this
        /// proxy.
        /// </summary>
        public override List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A type change is gated like a write, and the publication flag passes through unchanged.
        /// </summary>
        public override MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type,
                                                              bool publishToBip)
        {
            if (HasAccess(document, AccessType.Write))
            {
                document = InnerProxy.ChangeMetaDocumentType(document, type, publishToBip);
                return document;
            }
            throw new SollalorUserException(ErrorMessage.DocumentWritePermissionDeniedTitle);
        }

        /// <summary>
        /// Throws, so Clean cannot travel through this link to the inner proxies.
        /// </summary>
        public override void Clean()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
