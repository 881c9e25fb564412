/*
 * Exposes published documents as a SOAP web service. GetAllDocuments and GetDocuments both fetch
 * documents through the unsecured proxy with the BipPublished filter set to true. GetDocuments
 * also keeps only documents modified since a given moment. Both pass the list to Sort, which
 * converts each entry to BipDocumentVO and orders the results by document date, then log every
 * result and return an array, or null when there is nothing to return. GetFileURL turns a file id
 * into a download request and builds a URL from the configured root address. Every web method logs
 * its exceptions as Fatal and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;

using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Utils.Configuration;

using log4net;
using log4net.Config;

namespace ELDETEC.SOLLALOR.WebService
{
    [WebServiceAttribute(Namespace = "http://sollalor/sollalor/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class BipService : System.Web.Services.WebService
    {
        /// <summary>
        /// Static, so every service instance shares one logger once it is created.
        /// </summary>
        private static log4net.ILog _logger;
        
        #region logger
        protected static log4net.ILog Logger
        {
            get
            {
                // The first access configures log4net from the application configuration, and
                // later accesses reuse the stored logger.
                if (_logger == null)
                {
                    XmlConfigurator.Configure();
                    _logger = LogManager.GetLogger(typeof(BipService));
                }

                return _logger;
            }
        }
        #endregion


        public BipService()
        {
            // Runs on every construction of the service, before any web method on this instance is
            // called.
            Initializer.DoNothing();
        }
        
        #region WSM

        /// <summary>
        /// Returns the published documents, or null if there are none
        /// </summary>
        /// <returns>Array of documents sorted by document date</returns>
        [WebMethod]
        public BipDocumentVO[] GetAllDocuments()
        {
            Logger.Debug("START > GetAllDocuments()");

            try
            {
                FilterCarrierVO filterCarrier = new FilterCarrierVO();
                // The filter holds the single value true for BipPublished, so only documents
                // marked as published are asked for.
                filterCarrier.BipPublished = new List<bool>() { true };

                List<MetaDocumentVO> documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filterCarrier);

                List<BipDocumentVO> listResult = Sort(documents);

                // Sort returns null only for a null input. Both a null and an empty result end in
                // returning null, never an empty array.
                if (listResult != null && listResult.Count > 0)
                {
                    for (int i = 0; i < listResult.Count; i++)
                    {
                        Logger.Debug(i + ". " + listResult[i].FilesString());
                    }

                    Logger.Debug("END > GetAllDocuments(): return listResult.ToArray()[Count = " + listResult.Count + "]");
                    return listResult.ToArray();
                }

                Logger.Debug("END > GetAllDocuments(): BIP Documents array NULL OR EMPTY");
                return null;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                // The bare throw keeps the original stack trace, so the caller receives the
                // exception as a SOAP fault after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns the published documents modified since the given date, or null if there are none
        /// </summary>
        /// <returns>Array of documents sorted by document date</returns>
        [WebMethod]
        public BipDocumentVO[] GetDocuments(DateTime since)
        {
            // The log shows only the date part of since, but the comparison below uses the full
            // DateTime, including the time of day.
            Logger.Debug("START > GetDocuments(DateTime since): since = " + since.ToString("yyyy/MM/dd"));

            try
            {
                FilterCarrierVO filterCarrier = new FilterCarrierVO();
                filterCarrier.BipPublished = new List<bool>() { true };

                List<MetaDocumentVO> documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filterCarrier);

                List<MetaDocumentVO> modifiedDocuments = new List<MetaDocumentVO>();
                DateTime? modificationDate;

                // Filtering happens in memory, after all published documents have been fetched.
                foreach (MetaDocumentVO document in documents)
                {
                    modificationDate = document.GetDocumentModificationDate();
                    // Documents without a modification date are dropped. The bound is inclusive,
                    // so a document modified exactly at since is kept.
                    if (modificationDate.HasValue && modificationDate.Value >= since)
                    {
                        modifiedDocuments.Add(document);
                    }
                }

                // modifiedDocuments is never null here, so Sort returns a list. That list is empty
                // when no document matched, and the method then returns null.
                List<BipDocumentVO> listResult = Sort(modifiedDocuments);

                if (listResult != null && listResult.Count > 0)
                {
                    for (int i = 0; i < listResult.Count; i++)
                    {
                        Logger.Debug(i + ". " + listResult[i].FilesString());
                    }

                    Logger.Debug("END > GetDocuments(DateTime since): listResult.Count = " + listResult.Count);
                    return listResult.ToArray();
                }

                Logger.Debug("END > GetDocuments(DateTime since): BIP Documents array NULL OR EMPTY");
                return null;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Converts each document with FromMetaDocumentVO, logs it with its position, and returns
        /// the converted list sorted by document date. A null input gives null.
        /// </summary>
        private static List<BipDocumentVO> Sort(List<MetaDocumentVO> documents)
        {
            Logger.Debug("START > Sort(List<MetaDocumentVO> documents): " + (documents != null ? "documents.Count = " + Convert.ToString(documents.Count) : "documents = NULL"));

            try
            {
                if (documents != null)
                {
                    List<BipDocumentVO> bipDocuments = new List<BipDocumentVO>();

                    int i = 0;
                    foreach (MetaDocumentVO doc in documents)
                    {
                        BipDocumentVO bipDoc = BipDocumentVO.FromMetaDocumentVO(doc);
                        if (bipDoc != null)
                        {
                            Logger.Debug(i + ". " + bipDoc.FilesString());
                        }
                        else Logger.Debug(i + ". NULL");

                        bipDocuments.Add(bipDoc);
                        ++i;
                    }

                    // Ascending by document date, with documents without a date first. The comparison
                    // reads the entries themselves, so a null entry throws here and the whole call
                    // fails. List.Sort is unstable, so documents with the same
                    // date can come out in any order.
                    bipDocuments.Sort(delegate(BipDocumentVO o1, BipDocumentVO o2) { return Nullable.Compare(o1.DocumentDate, o2.DocumentDate); });

                    Logger.Debug("END > Sort(List<MetaDocumentVO> documents):");
                    return bipDocuments;
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        [WebMethod]
        public String GetFileURL(String fileId)
        {
            Logger.Debug("START > GetFileURL(string fileID): fileID = " + fileId);
            try
            {
                // A fileId that is not in Guid format throws here, and the exception is logged and
                // rethrown like any other failure.
                Guid fileGuid = new Guid(fileId);
                // The URL carries the request id returned by Files.GetFileRequest, not the file id
                // itself.
                Guid requestId = Files.GetFileRequest(fileGuid);

                // The root address comes from application configuration under ROOT_ADDRESS_KEY.
                string rootAddress = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_ADDRESS_KEY);

                string resultURL;
                // Makes sure exactly one slash separates the root and the page. Both "a/b" and
                // "a/b/" become "a/b/download.aspx?REQUEST_ID=" followed by the request guid.
                if (rootAddress[rootAddress.Length - 1] == '/')
                    resultURL = rootAddress + "download.aspx?REQUEST_ID=" + requestId.ToString();
                else
                    resultURL = rootAddress + "/download.aspx?REQUEST_ID=" + requestId.ToString();

                Logger.Debug("END > GetFileURL(string fileID):  return [" + resultURL + "]");
                return resultURL;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        #endregion
        
    }
}
