/*
 * Caches built document pages and hands them back on later requests until they become stale. A
 * requested page is looked up under its GetUniqueID() key, in the HTTP session or, when
 * UseAlternativeStorage is on, in a static dictionary. A missing, stale or differently filtered
 * page is rebuilt by the FilterCarrierVO overload, which loads the documents or the phrase and
 * stores the new page. The caller's paging and sort settings are then copied onto whichever page
 * is returned. The storage mode and the dictionary are static, so every instance and every request
 * shares them.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Globals.VO.Common;
using System.Web;
using System.Linq;
using log4net;
using ELDETEC.SOLLALOR.Service.Modules;

namespace ELDETEC.SOLLALOR.Service.Proxy.Documents
{
    public class DocumentsPageProxy : DocumentProxy
    {
    	private static bool _useAlternativeStorage;
        private static Dictionary<string, PageVO> _alternativeStorage;
        /// <summary>
        /// Held around every read and write of the dictionary made by the two GetMetaDocumentsPage
        /// overloads.
        /// </summary>
        private static readonly object _alternativeStorageLock = new object();

        private static ILog _logger;

        protected static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(DocumentsPageProxy))); }
        }

        /// <summary>
        /// Setting it to true installs a new empty dictionary even if it was already on, so pages
        /// cached earlier are dropped. Setting it to false discards the dictionary.
        /// </summary>
        public static bool UseAlternativeStorage
        {
            get
            {
                return _useAlternativeStorage;
            }
            set
            {
                if (value)
                {
                    _alternativeStorage = new Dictionary<string, PageVO>();
                }
                else
                {
                    _alternativeStorage = null;
                }

                _useAlternativeStorage = value;
            }
        }

        public override PageVO GetMetaDocumentsPage(PageVO page)
        {
            PageVO toRet;

            try
            {
                if (UseAlternativeStorage)
                {
                    Logger.Debug("UseAlternativeStorage");
                    lock (_alternativeStorageLock)
                    {
                        // A key that is not in the dictionary throws KeyNotFoundException, which
                        // the catch below handles by rebuilding the page.
                        toRet = _alternativeStorage[page.GetUniqueID()];
                    }
                }
                else
                {
                    Logger.Debug("Get meta documents page from session");
                    // A missing session entry gives null, which leads to the rebuild branch.
                    toRet = (PageVO)HttpContext.Current.Session[page.GetUniqueID()];
                }

                if (toRet != null)
                {
                    // A cached page is rebuilt when it was created before the last phrase change,
                    // the last data change or the last change to the order of document types. It
                    // is also rebuilt when both filters are set and differ. The checks run in turn
                    // on the current page, and a null filter on either side skips the filter
                    // check.
                    Logger.Debug("Meta documents page != null");

                    //reakcja na zmiane listy
                    if (toRet.CreationTime.ToDateTime() < ServiceFacade.LastPhraseModificationTime)
                    {
                        Logger.Debug("Get new meta documents page after phrase modification");
                        toRet = GetMetaDocumentsPage(page.Filter);
                    }

                    //reakcja na zmiany
                    if (toRet.CreationTime.ToDateTime() < ServiceFacade.LastModificationTime)
                    {
                        Logger.Debug("Get new meta documents page after some modifications");
                        toRet = GetMetaDocumentsPage(page.Filter);
                    }

                    //reakcja na zmiany hierarchii grupy typow dokumentow
                    if (toRet.CreationTime.ToDateTime() < ServiceFacade.LastMetdaDocumentsTypeOrderChangeTime)
                    {
                        Logger.Debug("Get new meta documents page after metadocuments types order modifications");
                        toRet = GetMetaDocumentsPage(page.Filter);
                    }

                    //filtrowanie po metadanych
                    if (toRet.Filter != null && page.Filter != null && !toRet.Filter.Equals(page.Filter))
                    {
                        Logger.Debug("Get new meta documents page after filter modifications");
                        toRet = GetMetaDocumentsPage(page.Filter);
                    }
                }
                else
                {
                    Logger.Debug("Meta documents page == null");
                    toRet = GetMetaDocumentsPage(page.Filter);

                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup, such as a missing dictionary key or a failed cast,
                // leads to a freshly built page. The rebuild happens before the error is logged.
                toRet = GetMetaDocumentsPage(page.Filter);
                Logger.Fatal(ex.Message, ex);
            }

            try
            {
                // Field types are recomputed on every call, cached or not. ToDictionary throws
                // ArgumentException if two prototypes share a Name, and that error is logged and
                // rethrown.
                toRet.DefinedFieldTypes = Prototypes.GetDefinedFieldPrototypes().ToDictionary(o => o.Name, b => b.Type);

                // Paging and sort settings come from the request rather than the cache, so a
                // cached page is reused with whatever page number and sort order the caller asks
                // for.
                toRet.DocumentsPerPage = page.DocumentsPerPage;
                toRet.CurrentPageNumber = page.CurrentPageNumber;
                toRet.SortOrder = page.SortOrder;
                toRet.OrderByFieldName = page.OrderByFieldName;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                throw;
            }

            return toRet;
        }

        /// <summary>
        /// Builds a fresh page. With no phrases, the documents come from InnerProxy; otherwise only
        /// Phrase is filled through Phrases.GetPhrase, and Documents stays as the new PageVO left
        /// it.
        /// </summary>
        public override PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            var toRet = new PageVO();

            try
            {
                toRet.DefinedFieldTypes = Prototypes.GetDefinedFieldPrototypes().ToDictionary(o => o.Name, b => b.Type);

                if (filterCarrier.Phrases == null)
                {
                    toRet.Documents = InnerProxy.GetMetaDocuments(filterCarrier).ToList();
                }
                else
                {
                    toRet.Phrase = Phrases.GetPhrase(filterCarrier); 
                }

                // The filter is kept on the page so that the other overload can compare it later.
                // The page is then stored in the session under its own GetUniqueID().
                toRet.Filter = filterCarrier;
                
                //To solve GARRIZA-4
                HttpContext.Current.Session[toRet.GetUniqueID()] = toRet;
            }
            catch (Exception ex)
            {
                // The dictionary is written only here. In alternative mode, a page is cached when
                // anything in the try throws, such as the session write when there is no current
                // HTTP context, and it is returned without the exception being logged. Without
                // alternative storage, the error is logged and rethrown.
                if (UseAlternativeStorage)
                {
                    lock (_alternativeStorageLock)
                    {
                        _alternativeStorage[toRet.GetUniqueID()] = toRet;
                    }
                }
                else
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            return toRet;
        }
    }
}
