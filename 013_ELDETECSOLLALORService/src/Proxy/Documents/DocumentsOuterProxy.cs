/*
 * Forwards the two page queries and the three list queries straight to InnerProxy, without
 * changing their arguments or results. It adds no filtering, caching or indexing of its own, so
 * whatever the inner proxy returns or throws reaches the caller unchanged.
 */
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentsOuterProxy : DocumentProxy
    {
        public override PageVO GetMetaDocumentsPage(PageVO page)
        {
            return InnerProxy.GetMetaDocumentsPage(page);
        }

        public override PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocumentsPage(filterCarrier);
        }

        public override List<MetaDocumentVO> GetMetaDocuments()
        {
            return InnerProxy.GetMetaDocuments();
        }

        public override List<MetaDocumentVO> GetMetaDocuments(List<long> identifiers)
        {
            return InnerProxy.GetMetaDocuments(identifiers);
        }

        public override List<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            return InnerProxy.GetMetaDocuments(filterCarrier);
        }


    }
}
