/*
 * Resolves legal document identifiers against an online LEX web service over HTTP and keeps the
 * answers in process-wide static caches that every instance shares. Each lookup checks the caches
 * first. Only on a miss does it download JSON from a URL built on the configured base address. It
 * deserializes that text once as a bare response to test isError, then again as either an error or
 * a result type. Documents are cached in two dictionaries kept in step under one lock, one keyed
 * by signature and one mapping nro to signature, so either key finds the same object. The journal
 * list is fetched once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using log4net;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.LexIntegration.DTO;
using ELDETEC.GARRIZA.VO;

namespace ELDETEC.GARRIZA.LexIntegration.Implementation
{
    /// <summary>
    /// LexApiFactory creates this class when the configured version is Online; it holds no instance
    /// state, so all instances read and fill the same static caches below.
    /// </summary>
    internal class LexOnlineApi : ILexApi
    {
        /// <summary>
        /// Set only after the journal list downloads successfully and never reset in this class, so
        /// a change to the remote list is not seen by this process afterwards.
        /// </summary>
        private static PublishersVO _lexPublishersCache = null;
        /// <summary>
        /// Maps nro to signature while the document itself lives only in LEX_DOCUMENTS, so a lookup
        /// by nro takes two steps and misses if either step misses.
        /// </summary>
        private static readonly Dictionary<long, string> LEX_DOCUMENTS_ID_CACHE = new Dictionary<long, string>();
        /// <summary>
        /// Holds each cached document under its signature; entries are added together with their
        /// nro entry, so the two maps stay one-to-one.
        /// </summary>
        private static readonly Dictionary<string, LexDocument> LEX_DOCUMENTS = new Dictionary<string, LexDocument>();
        /// <summary>
        /// Guards the reads and adds on both document dictionaries.
        /// </summary>
        private static readonly object LEX_DOCUMENTS_LOCK = new object();

        /// <summary>
        /// Reads the base address from configuration on every access, trims it and appends a
        /// missing trailing slash, so " base " becomes "base/" and the postfixes can be appended
        /// directly. A failed read is only logged and leaves the value empty, which then throws
        /// ApplicationException, so every URL built here fails the same way on bad configuration.
        /// </summary>
        private static string LexUrl
        {
            get
            {
                string lexUrlValue = String.Empty;
                try
                {
                    lexUrlValue = AppConfigManager.LexUrlKeyValue.Trim();
                }
                catch (Exception)
                {
                    Logger.Debug("Web.config not valid.");
                }

                if (!String.IsNullOrEmpty(lexUrlValue))
                {
                    if (!lexUrlValue.EndsWith("/"))
                    {
                        lexUrlValue = lexUrlValue + "/";
                    }
                }
                else
                {
                    throw new ApplicationException("EMPTY LexUrl value in Web.config file!");
                }

                return lexUrlValue;
            }
        }

        #region Consts

        /// <summary>
        /// The {0} slot takes a method name with its own query string, e.g. nro 123 gives
        /// "res/garriza/GetLexDocument?nro=123".
        /// </summary>
        const string LEX_API_URL_POSTFIX = "res/garriza/{0}";
        const string GET_LEX_DZIENNIKI_RESORTOWE_METHOD = "GetDziennikiResortowe";
        const string GET_LEX_DOCUMENT_BY_SIGNATURE_METHOD = "GetLexDocument?signature={0}";   //string signature
        const string GET_LEX_DOCUMENT_BY_NRO_METHOD = "GetLexDocument?nro={0}";
        /// <summary>
        /// Appended directly to LexUrl, not under res/garriza, so a document link for id 42 ends in
        /// "auth.rpc?loginType=TYPE_IP&amp;docId=42".
        /// </summary>
        const string DOC_ID_POSTFIX = "auth.rpc?loginType=TYPE_IP&docId={0}";

        #endregion

        #region Logger

        private static ILog _logger;

        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof (LexIntranetApi))); }
        }
        #endregion

        #region ILexApi Members

        public void Initialize() { }

        public void Dispose() { }

        /// <summary>
        /// Succeeds only if the journal list is already cached or can be fetched; any exception,
        /// including an empty base address, is logged and turned into false, and a success leaves
        /// the list cached for later calls.
        /// </summary>
        public bool ValidateLexIntegration()
        {
            try
            {
                GetLexPublishers();
                return true;
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message, exception);
                return false;
            }
        }

        /// <summary>
        /// Returns Int64.MinValue for an empty name, a document not found or a nro that is not
        /// positive; errors reported by the service still propagate as exceptions from
        /// GetLexDocument.
        /// </summary>
        public Int64 GetLexId(string lexName)
        {
            Logger.Debug("START > GetLexId(string lexName): lexName == " + lexName);
            if (!String.IsNullOrEmpty(lexName))
            {
                var lex = GetLexDocument(lexName);
                if (lex != null && lex.nro > 0)
                {
                    Logger.Debug("END > GetLexId(string lexName): return " + lex.nro);
                    return lex.nro;
                }
            }
            Logger.Warn("END > GetLexId(string lexName): return int.MinValue[Wrong lexName value!];");
            return Int64.MinValue;
        }
        /// <summary>
        /// Returns the signature, the reverse of GetLexId, or null for a non-positive id or a reply
        /// with no document.
        /// </summary>
        public string GetLexName(Int64 lexId)
        {
            Logger.Debug("END > GetLexName(int lexId): lexId == " + lexId);
            if (lexId > 0)
            {
                var lex = GetLexDocument(lexId);
                if (lex != null)
                {
                    return lex.signature;
                }
            }
            Logger.Warn("END > GetLexName(int lexId): return NULL[Wrong lexId value!]");
            return null;
        }
        /// <summary>
        /// Same lookup as GetLexName, returning the title instead of the signature.
        /// </summary>
        public string GetLexTitle(Int64 lexId)
        {
            Logger.Debug("END > GetLexTitle(int lexId): lexId == " + lexId);
            if (lexId > 0)
            {
                var lex = GetLexDocument(lexId);
                if (lex != null)
                {
                    return lex.title;
                }
            }
            Logger.Warn("END > GetLexTitle(int lexId): return NULL[Wrong lexId value!]");
            return null;
        }
        /// <summary>
        /// Only formats the link and does no lookup, so it returns a URL even for an id the service
        /// does not know.
        /// </summary>
        public string GetLexDocumentUrl(Int64 lexId)
        {
            Logger.Debug("END > GetLexDocumentUrl(int lexId): lexId == " + lexId);
            if (lexId > 0)
            {
                string result = LexUrl + String.Format(DOC_ID_POSTFIX, lexId);
                Logger.Debug("END > GetLexDocumentUrl(int lexId): return \"" + result + "\"");
                return result;
            }
            
            Logger.Warn("END > GetLexDocumentUrl(int lexId): return NULL[Wrong lexId value!]");
            return null;
        }

        /// <summary>
        /// Collects the signature of each document listed in ujednolicajace. A found document with
        /// none gives an empty list, while a missing document or a non-positive id gives null, so
        /// callers can tell the two cases apart.
        /// </summary>
        public List<string> GetLexUnifide(Int64 lexId)
        {
            Logger.Debug("START > GetLexUnifide(int lexId): lexId == " + lexId);
            if (lexId > 0)
            {
                var lex = GetLexDocument(lexId);
                if (lex != null)
                {
                    List<string> publicators = new List<string>();

                    if (lex.ujednolicajace != null && lex.ujednolicajace.Length > 0)
                    {
                        foreach (LexDocument l in lex.ujednolicajace)
                        {
                            publicators.Add(l.signature);
                        }
                    }
                    Logger.Debug("END > GetLexUnifide(int lexId): return publicators[Count == " + publicators.Count + "]");
                    return publicators;
                }
                Logger.Warn("END > GetLexUnifide(int lexId): return NULL[Document not found!]");
                return null;
            }
            Logger.Warn("END > GetLexUnifide(int lexId): return NULL[Wrong lexId value!]");
            return null;
        }

        /// <summary>
        /// ValidateLexIntegration calls this as its probe, so the first successful call from either
        /// path fills the shared cache.
        /// </summary>
        public PublishersVO GetLexPublishers()
        {
            Logger.Debug("START > GetLexPublishers()");
            var dziennikiResortowe = GetDziennikiResortowe();
            Logger.Debug("END > GetLexPublishers(): return dziennikiResortowe;");
            return dziennikiResortowe;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null on a miss but throws ArgumentNullException for an empty signature.
        /// </summary>
        private static LexDocument GetLexDocumentFromCache(string signature)
        {
            if (!String.IsNullOrEmpty(signature))
            {
                lock (LEX_DOCUMENTS_LOCK)
                {
                    if (LEX_DOCUMENTS.ContainsKey(signature))
                    {
                        return LEX_DOCUMENTS[signature];
                    }
                    return null;
                }
            }
            throw new ArgumentNullException("signature");
        }
        /// <summary>
        /// A non-positive nro throws instead of returning null, so callers check nro &gt; 0 first,
        /// as GetLexDocument does.
        /// </summary>
        private static LexDocument GetLexDocumentFromCache(Int64 nro)
        {
            if (nro > 0)
            {
                lock (LEX_DOCUMENTS_LOCK)
                {
                    if (LEX_DOCUMENTS_ID_CACHE.ContainsKey(nro))
                    {
                        if (LEX_DOCUMENTS.ContainsKey(LEX_DOCUMENTS_ID_CACHE[nro]))
                        {
                            return LEX_DOCUMENTS[LEX_DOCUMENTS_ID_CACHE[nro]];
                        }
                    }
                    return null;
                }
            }
            throw new ArgumentNullException("nro");
        }
        /// <summary>
        /// Adds only when neither the nro nor the signature is present yet, so a second download of
        /// a known signature keeps and returns the first copy; a document without a signature or a
        /// positive nro is rejected.
        /// </summary>
        private static LexDocument AddLexDocumentToCache(LexDocument lexDocument)
        {
            if (lexDocument != null)
            {
                if (!String.IsNullOrEmpty(lexDocument.signature) && lexDocument.nro>0)
                {
                    lock (LEX_DOCUMENTS_LOCK)
                    {
                        if (!LEX_DOCUMENTS_ID_CACHE.ContainsKey(lexDocument.nro) && !LEX_DOCUMENTS.ContainsKey(lexDocument.signature))
                        {
                            LEX_DOCUMENTS.Add(lexDocument.signature, lexDocument);
                            LEX_DOCUMENTS_ID_CACHE.Add(lexDocument.nro, lexDocument.signature);
                        }

                        return LEX_DOCUMENTS[lexDocument.signature];
                    }
                }
                throw new ArgumentException("Fields 'nro' and 'signature' must be correctly filled.", "lexDocument");
            }
            throw new ArgumentNullException("lexDocument");
        }
        /// <summary>
        /// Prefers the signature and falls back to nro only when the signature is empty.
        /// </summary>
        private static LexDocument RemoveLexDocumentFromCache(LexDocument lexDocument)
        {
            if (lexDocument != null)
            {
                if (!String.IsNullOrEmpty(lexDocument.signature))
                {
                    return RemoveLexDocumentFromCache(lexDocument.signature);
                }
                if (lexDocument.nro > 0)
                {
                    return RemoveLexDocumentFromCache(lexDocument.nro);
                }

                throw new ArgumentException("LexDocumnet signature or nro must be filled correctly.", "lexDocument");
            }
            throw new ArgumentNullException("lexDocument");
        }
        /// <summary>
        /// Resolves nro to its signature and removes through the signature overload, which clears
        /// both maps.
        /// </summary>
        private static LexDocument RemoveLexDocumentFromCache(Int64 nro)
        {
            if (nro > 0)
            {
                if (LEX_DOCUMENTS_ID_CACHE.ContainsKey(nro))
                {
                    return RemoveLexDocumentFromCache(LEX_DOCUMENTS_ID_CACHE[nro]);
                }
                return null;
            }
            throw new ArgumentNullException("nro");
        }
        /// <summary>
        /// Removes the nro entry of the stored document, not the nro of any caller's copy, and then
        /// removes the signature entry.
        /// </summary>
        private static LexDocument RemoveLexDocumentFromCache(string signature)
        {
            if (!String.IsNullOrEmpty(signature))
            {
                if (LEX_DOCUMENTS.ContainsKey(signature))
                {
                    LexDocument result = LEX_DOCUMENTS[signature];
                    LEX_DOCUMENTS_ID_CACHE.Remove(result.nro);
                    LEX_DOCUMENTS.Remove(signature);
                    return result;
                }
                return null;
            }
            throw new ArgumentNullException("signature");
        }

        /// <summary>
        /// The same JSON text is deserialized up to three times: first as LexResponse to read
        /// isError, then as LexErrorResponse or LexPublishersResponse. Only the success path fills
        /// the cache, so a failed call is retried on the next request.
        /// </summary>
        private static PublishersVO GetDziennikiResortowe()
        {
            if (_lexPublishersCache == null)
            {
                string LEX_API_URL = LexUrl + String.Format(LEX_API_URL_POSTFIX, GET_LEX_DZIENNIKI_RESORTOWE_METHOD);

                using (var wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // WebClient raises WebException on network or HTTP failures, and nothing here
                    // catches it, so it reaches the caller.
                    var data = wc.DownloadString(LEX_API_URL);
                    
                    LexResponse errorResponse = new JavaScriptSerializer().Deserialize<LexResponse>(data);
                    if (errorResponse.isError)
                    {
                        LexErrorResponse errorLexResponse = new JavaScriptSerializer().Deserialize<LexErrorResponse>(data);

                        Logger.Fatal(errorLexResponse.result);
                        // A journal-list error is fatal and surfaces as ApplicationException,
                        // unlike document lookups, which raise a user-facing SollalorUserException.
                        throw new ApplicationException(errorLexResponse.result.ToString());
                    }

                    LexPublishersResponse response = new JavaScriptSerializer().Deserialize<LexPublishersResponse>(data);
                    _lexPublishersCache = response.result;
                }
            }
            return _lexPublishersCache;
        }

        /// <summary>
        /// Checks the cache first. A service error becomes SollalorUserException carrying the
        /// service's errorMessage. A reply without a result returns null and is not cached, so the
        /// next call asks the service again.
        /// </summary>
        private static LexDocument GetLexDocument(Int64 nro)
        {
            if (nro > 0)
            {
                LexDocument lexDocument = GetLexDocumentFromCache(nro);
                if (lexDocument == null)
                {
                    // LexUrl is joined into the outer format string first, and the method with its
                    // query is then inserted into the {0} slot.
                    string LEX_API_URL = String.Format(LexUrl + LEX_API_URL_POSTFIX, String.Format(GET_LEX_DOCUMENT_BY_NRO_METHOD, nro));

                    using (var wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        String data = wc.DownloadString(LEX_API_URL);
                        
                        LexResponse errorResponse = new JavaScriptSerializer().Deserialize<LexResponse>(data);
                        if (errorResponse != null && errorResponse.isError)
                        {
                            LexErrorResponse errorLexResponse = new JavaScriptSerializer().Deserialize<LexErrorResponse>(data);

                            Logger.Info(errorLexResponse.result);
                            throw new SollalorUserException(ErrorMessage.LexError, errorLexResponse.result.errorMessage);
                        }

                        LexDocumentResponse response = new JavaScriptSerializer().Deserialize<LexDocumentResponse>(data);
                        if (response != null && response.result != null)
                        {
                            AddLexDocumentToCache(response.result);
                            // Returns the downloaded object rather than the one
                            // AddLexDocumentToCache returns, so if that signature was already
                            // cached the caller holds a different instance from later cache hits.
                            return response.result;
                        }

                    }
                }
                return lexDocument;
            }
            throw new ArgumentException("Param must be grater then 0", "nro");
        }
        /// <summary>
        /// Mirrors the nro overload but queries by signature; since the add fills both maps, a
        /// document found by signature can afterwards also be found by its nro without a download.
        /// </summary>
        private static LexDocument GetLexDocument(String signature)
        {
            if (!String.IsNullOrEmpty(signature))
            {
                LexDocument lexDocument = GetLexDocumentFromCache(signature);
                if (lexDocument == null)
                {
                    string LEX_API_URL = String.Format(LexUrl + LEX_API_URL_POSTFIX, String.Format(GET_LEX_DOCUMENT_BY_SIGNATURE_METHOD, signature));

                    using (var wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        var data = wc.DownloadString(LEX_API_URL);

                        LexResponse errorResponse = new JavaScriptSerializer().Deserialize<LexResponse>(data);
                        if (errorResponse != null && errorResponse.isError)
                        {
                            LexErrorResponse errorLexResponse = new JavaScriptSerializer().Deserialize<LexErrorResponse>(data);

                            Logger.Info(errorLexResponse.result);
                            throw new SollalorUserException(ErrorMessage.LexError, errorLexResponse.result.errorMessage);
                        }

                        LexDocumentResponse response = new JavaScriptSerializer().Deserialize<LexDocumentResponse>(data);
                        if (response!=null && response.result != null)
                        {
                            AddLexDocumentToCache(response.result);
                            return response.result;
                        }
                    }
                }
                return lexDocument;
            }
            throw new ArgumentNullException("signature");
        }

        #endregion
    }
}
