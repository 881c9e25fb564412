/*
 * Adds per-user reporting data on top of the inner proxy's results. Reads fetch from InnerProxy
 * and, only while Reporter.Enabled, stamp each document with the current user's reporting info.
 * Saves, type changes and single deletes also notify Reporter after the inner call succeeds. A
 * save additionally registers the document's role-list access entries as a reporting resource.
 * Paged queries throw.
 */
using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Collections;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentsReportingProxy : DocumentProxy
    {
        /// <summary>
        /// Created lazily on the first Logger read and shared by all instances.
        /// </summary>
        private static ILog _logger;

        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof (DocumentsReportingProxy))); }
        }

        /// <summary>
        /// Each document ends with a non-null UserEventer. Documents without reporting for the
        /// current user get an empty AccessVO rather than keeping whatever value they had before.
        /// </summary>
        private static void AddReportingInfo(List<MetaDocumentVO> result)
        {
            foreach (MetaDocumentVO document in result)
            {
                if (Reporter.HasReportingForCurrentUser(document))
                {
                    document.UserEventer = Reporter.GetReportingForCurrentUser(document);
                }
                else
                {
                    document.UserEventer = new AccessVO();
                }
            }
        }

        #region Overrides
        /// <summary>
        /// Both paged overloads throw, so paging must be served by an outer link.
        /// </summary>
        public override PageVO GetMetaDocumentsPage(PageVO page)
        {
            throw new NotImplementedException();
        }

        public override PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Same pattern in all three reads: the inner result is returned as-is when reporting is
        /// disabled, and is enriched in place when enabled.
        /// </summary>
        public override List<MetaDocumentVO> GetMetaDocuments()
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments();
            if (Reporter.Enabled)
            {
                AddReportingInfo(result);
            }
            return result;
        }

        public override List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(identifiers);
            if (Reporter.Enabled)
            {
                AddReportingInfo(result);
            }
            return result;
        }

        public override List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            List<MetaDocumentVO> result = InnerProxy.GetMetaDocuments(filterCarrier);
            if (Reporter.Enabled)
            {
                AddReportingInfo(result);
            }
            return result;
        }

        /// <summary>
        /// Reporting runs only after the inner save returns, so a failed save throws before
        /// Reporter is touched.
        /// </summary>
        public override MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);

            MetaDocumentVO result = InnerProxy.SaveMetaDocument(document, publishToBip);

            if (Reporter.Enabled)
            {
                SemiProfiler.Start("SaveMetaDocument DocumentsReportingProxy");
                var accessVOList = new List<AccessVO>();
                // Walks the fields of the incoming document, not the saved result. Each field
                // whose value converts to a list gets that list written back into it, which
                // modifies the caller's document.
                foreach (DefinedFieldVO definedField in document.Fields)
                {
                    var resourceUri = CollectionsUtils.CollectionToList<object>(definedField.Value);
                    if (resourceUri != null) definedField.Value = resourceUri;
                    switch (definedField.AssignedDefinedField.Prototype.Type)
                    {
                        // Only RoleList fields feed the access list. If several are present, the
                        // last one wins, because each replaces accessVOList instead of appending.
                        // A RoleList value that does not convert gives an empty list.
                        case DefinedFieldType.RoleList:
                            var accessVO = CollectionsUtils.CollectionToList<AccessVO>(definedField.Value) ??
                                           new List<AccessVO>();
                            accessVOList = accessVO;
                            break;
                    }
                }
                // Runs even when no RoleList field exists, in which case the resource is set with
                // an empty role list.
                Reporter.SetResource(result, accessVOList, GroupType.Role);
                SemiProfiler.End("SaveMetaDocument DocumentsReportingProxy");
                Reporter.DocumentChanged(result);
                // Wraps the single result so the shared helper can stamp its UserEventer.
                AddReportingInfo(new List<MetaDocumentVO> { result });
            }

            Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            return result;
        }

        public override MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type,
                                                              bool publishToBip)
        {
            MetaDocumentVO result = InnerProxy.ChangeMetaDocumentType(document, type, publishToBip);
            if (Reporter.Enabled)
            {
                Reporter.DocumentChanged(result);
            }
            return result;
        }

        /// <summary>
        /// Bulk deletes only pass through; Reporter is not told about them.
        /// </summary>
        public override List<MetaDocumentVO> DeleteMetaDocuments(List<MetaDocumentVO> documents)
        {
            List<MetaDocumentVO> result = InnerProxy.DeleteMetaDocuments(documents);
            return result;
        }

        public override MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            // The phrase paths are read before the inner delete, so they describe the document as
            // it stood before removal.
            PhraseVO phrase = Phrases.GetPhrase(document);
            List<string> allPhases = phrase.GetAllPaths();
            MetaDocumentVO result = InnerProxy.DeleteMetaDocument(document);
            // The Deleted flag and the saved paths ride on the result so that
            // Reporter.DocumentChanged, and the caller, can handle the removal.
            result.Deleted = true;
            result.AllPhrasesForDeletedDocument = allPhases;
            if (Reporter.Enabled)
            {
                Reporter.DocumentChanged(result);
            }
            return result;
        }
        #endregion
    }
}
