/*
 * Builds and hands out the proxy chains shared by the whole service. Each chain is created once,
 * on first access under one shared lock, by wrapping a start proxy in successive layers whose
 * InnerProxy points inward. Callers enter at the outermost layer. UnsecuredDocumentProxy exposes
 * the document chain from just below the security layer. DocumentCacheProxy finds the cache layer
 * by walking inward.
 */
using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public static class ProxyManager
    {
        /// <summary>
        /// The outermost document layer. Null until DocumentProxy is first read.
        /// </summary>
        private static IDocumentProxy _documentProxy;
        /// <summary>
        /// Set only as a side effect of building the document chain.
        /// </summary>
        private static IDocumentProxy _unsecuredDocumentProxy;
        private static IPublicationPlacesProxy _publicationPlacesProxy;
        /// <summary>
        /// Serialises first-time construction of both chains, so concurrent first calls cannot
        /// build two chains.
        /// </summary>
        private static readonly object _syncRoot = new object();

        public static IPublicationPlacesProxy PublicationPlacesProxy
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_publicationPlacesProxy == null)
                    {
                        // Calls travel from the yearbook layer inward through reporting, security
                        // and cache to the start proxy, the reverse of this build order.
                        _publicationPlacesProxy = new PublicationPlacesStartProxy();
                        _publicationPlacesProxy = new PublicationPlacesCacheProxy { InnerProxy = _publicationPlacesProxy };
                        _publicationPlacesProxy = new PublicationPlacesSecurityProxy { InnerProxy = _publicationPlacesProxy };
                        _publicationPlacesProxy = new PublicationPlacesReportingProxy { InnerProxy = _publicationPlacesProxy };
                        _publicationPlacesProxy = new PublicationPlacesYearbookProxy { InnerProxy = _publicationPlacesProxy };
                    }
                    return _publicationPlacesProxy;
                }
            }
        }

        public static IDocumentProxy DocumentProxy
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_documentProxy == null)
                    {
                        // The resulting order, outermost first, is: Page, Security, Reporting,
                        // Lucene, Cache, Integrity (with SkipMode on), Start.
                        _documentProxy = new DocumentStartProxy();

                        _documentProxy = new DocumentIntegrityProxy { SkipMode = true, InnerProxy = _documentProxy };
                        _documentProxy = new DocumentsCacheProxy { InnerProxy = _documentProxy };
                        _documentProxy = new DocumentsLuceneProxy { InnerProxy = _documentProxy };
                        _documentProxy = new DocumentsReportingProxy { InnerProxy = _documentProxy };
                        // Captured before the security layer is added. Calls through it still get
                        // caching, search and reporting, but skip the access checks.
                        _unsecuredDocumentProxy = _documentProxy;
                        _documentProxy = new DocumentsSecurityProxy { InnerProxy = _documentProxy };
                        _documentProxy = new DocumentsPageProxy { InnerProxy = _documentProxy };
                    }
                    return _documentProxy;
                }
            }
        }

        public static IDocumentProxy DocumentCacheProxy
        {
            get
            {
                IDocumentProxy proxy = DocumentProxy;
                if (proxy != null)
                {
                    // The walk starts from the Page layer and reaches the cache layer before the
                    // start proxy, whose InnerProxy getter throws.
                    return FindProxy<DocumentsCacheProxy>(proxy);
                }
                return null;
            }
        }

        public static IDocumentProxy UnsecuredDocumentProxy
        {
            get
            {
                // The field is read outside the lock. Reading DocumentProxy builds the chain and
                // fills the field; the local variable itself is not used.
                if (_unsecuredDocumentProxy == null)
                {
                    IDocumentProxy proxy = DocumentProxy;
                }
                return _unsecuredDocumentProxy;
            }
        }

        /// <summary>
        /// Recurses inward until a layer of type T is found, and returns null if the chain ends
        /// first. Reaching a DocumentStartProxy would throw, because its InnerProxy getter throws.
        /// </summary>
        private static IDocumentProxy FindProxy<T>(IDocumentProxy proxy)
        {
            if (proxy != null)
            {
                if (proxy is T)
                    return proxy;
                if (proxy.InnerProxy != null)
                    return FindProxy<T>(proxy.InnerProxy);
            }
            return null;
        }
    }
}
