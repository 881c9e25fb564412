/*
 * Wraps an inner document proxy and passes on only the documents that Integrity.CheckDocument
 * accepts. The three read overloads fetch from InnerProxy and build a new list of the accepted
 * documents in their original order, so rejected documents are dropped without any error. Saving
 * and changing a document's type are forwarded first, and the returned document is checked
 * afterwards. A rejected result becomes an exception with a generic "try again" message.
 */
using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentIntegrityProxy : DocumentProxy
    {
        private ILog _logger;

        /// <summary>
        /// Created on first use and then kept for this instance.
        /// </summary>
        private ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(DocumentIntegrityProxy)));
            }
        }

        public bool SkipMode { get; set; }

        public override List<MetaDocumentVO> GetMetaDocuments()
        {
            var innerList = InnerProxy.GetMetaDocuments();

            var toRet = new List<MetaDocumentVO>();

            // Each document is checked on its own and copied into a new list, so the inner list is
            // left unchanged. An empty inner list gives an empty result.
            foreach (var doc in innerList)
                if (Integrity.CheckDocument(doc))
                    toRet.Add(doc);

            return toRet;
        }

        public override List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            var innerList = InnerProxy.GetMetaDocuments(identifiers);

            var toRet = new List<MetaDocumentVO>();

            foreach (var doc in innerList)
                if (Integrity.CheckDocument(doc))
                    toRet.Add(doc);

            return toRet;
        }

        public override List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            var innerList = InnerProxy.GetMetaDocuments(filterCarrier);

            var toRet = new List<MetaDocumentVO>();

            foreach (var doc in innerList)
                if (Integrity.CheckDocument(doc))
                    toRet.Add(doc);

            return toRet;
        }

        /// <summary>
        /// The inner save runs before the check, so when the check fails the exception reaches the
        /// caller after the inner proxy has already stored the document. Nothing here undoes that
        /// save.
        /// </summary>
        public override MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            Logger.Debug("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            var returned = InnerProxy.SaveMetaDocument(document, publishToBip);
            if (!Integrity.CheckDocument(returned))
            {
                Logger.Error("BEGIN > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip + "; ErrorMessage : [Błąd zapisu dokumentu. Proszę spróbować jeszcze raz.]");
                throw new Exception("Błąd zapisu dokumentu. Proszę spróbować jeszcze raz.");
            }
            Logger.Debug("END > SaveMetaDocument(MetaDocumentVO document, bool publishToBip): document = " + document + ", publishToBip = " + publishToBip);
            return returned;
        }

        /// <summary>
        /// Uses the same post-check as SaveMetaDocument but without logging. The type change is
        /// forwarded, and a returned document that fails CheckDocument raises the same message.
        /// </summary>
        public override MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO type, bool publishToBip)
        {
            var returned = InnerProxy.ChangeMetaDocumentType(document, type, publishToBip);

            if (!Integrity.CheckDocument(returned))
            {
                throw new Exception("Błąd zapisu dokumentu. Proszę spróbować jeszcze raz.");
            }

            return returned;
        }
    }
}
