using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.LexIntegration;
using ELDETEC.GARRIZA.VO;
using ErrorMessage = ELDETEC.SOLLALOR.Utils.Exceptions.ErrorMessage;
using MetaDocumentType = ELDETEC.GARRIZA.VO.Enums.MetaDocumentType;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    /// <summary>
    /// Lex integration bridge.
    /// </summary>
    public class LexBridge : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether Lex integration is on.
        /// </summary>
        public bool IsLextIntegrationOn => LexApiFactory.IsLexIntegrationOn;

        /// <summary>
        /// Gets a value indicating whether Lex integration is on and valid.
        /// </summary>
        public bool IsLextIntegrationValid => LexApiFactory.IsLextIntegrationValid;

        private static readonly object PROTECTOR = new object();

        private static bool _isApiInitialized;

        private static ILog _logger;

        private static volatile LexBridge _instance;

        /// <summary>
        /// Gets a value indicating whether the API is initialized.
        /// </summary>
        public bool IsApiInitialized => _isApiInitialized;

        /// <summary>
        /// Gets a singleton instance of the <see cref="LexBridge" /> class.
        /// </summary>
        public static LexBridge Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (PROTECTOR)
                    {
                        if (_instance == null)
                        {
                            // Creation and initialization happen on first access. The instance is returned
                            // even if InitializeApi failed.
                            var instance = new LexBridge();
                            instance.InitializeApi();
                            _instance = instance;
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// The factory is read on every access, so nothing is cached in this instance.
        /// </summary>
        private ILexApi LexApi => LexApiFactory.LexApi;

        private static ILog Logger => _logger ?? (_logger = LogManager.GetLogger(typeof(LexBridge)));

        private bool _isLexApiDisposed;

        private LexBridge()
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="LexBridge" /> class.
        /// </summary>
        ~LexBridge()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the instance of the <see cref="LexBridge" /> class.
        /// </summary>
        public void Dispose()
        {
            // The flag stops LexApi from being disposed twice when both Dispose and the finalizer
            // run.
            if (LexApi != null && !_isLexApiDisposed)
            {
                LexApi.Dispose();
                _isLexApiDisposed = true;
            }
        }

        /// <summary>
        /// Initializes a new <see cref="LexBridge" /> class.
        /// </summary>
        public void InitializeApi()
        {
            Logger.Debug("START > InitializeApi()");
            try
            {
                // With integration off, the flag is set without touching LexApi. IsApiInitialized
                // then does not mean the API was initialized.
                if (!IsLextIntegrationOn)
                {
                    Logger.Debug("Lex integration OFF");
                    _isApiInitialized = true;
                }
                else if (!IsApiInitialized)
                {
                    var lexApi = LexApi;
                    lexApi.Initialize();
                    _isApiInitialized = true;
                }

                Logger.Debug("END > InitializeApi()");
            }
            catch (Exception ex)
            {
                // A failure is only logged and the flag stays false, so a later InitializeApi call
                // tries again.
                Logger.Warn(ex.Message, ex);
            }
        }

        /// <summary>
        /// Gets the meta document from Lex by the Lex ID.
        /// </summary>
        /// <param name="id">The LEX identifier.</param>
        /// <returns>The meta document.</returns>
        public MetaDocumentVO GetLexDocument(long id)
        {
            // PROTECTOR is static, so all Lex calls through this bridge run one at a time. This
            // also stops two calls in this process from both finding no record for an id and both
            // saving one.
            lock (PROTECTOR)
            {
                try
                {
                    return GetLexDocumentInner(id);
                }
                catch (Exception ex)
                {
                    // The exception is rethrown with its original stack after logging.
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the meta document from Lex by the Lex name.
        /// </summary>
        /// <param name="name">The LEX name.</param>
        /// <returns>The meta document.</returns>
        public MetaDocumentVO GetLexDocument(string name)
        {
            lock (PROTECTOR)
            {
                try
                {
                    // preprocess lex name
                    string lexName = PrepareLexName(name);
                    // A name made only of dots ends up empty here and is rejected the same way as
                    // null.
                    if (string.IsNullOrEmpty(lexName))
                    {
                        throw new ArgumentNullException();
                    }

                    return GetLexDocumentInner(lexName);
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the meta document from Lex by the Lex ID.
        /// </summary>
        /// <param name="id">The LEX identifier.</param>
        /// <returns>The meta document URL.</returns>
        public string GetLexDocumentUrl(long id)
        {
            lock (PROTECTOR)
            {
                try
                {
                    return LexApi.GetLexDocumentUrl(id);
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the Lex documents by the Lex name.
        /// </summary>
        /// <param name="name">The LEX name.</param>
        /// <returns>The meta document.</returns>
        public List<MetaDocumentVO> GetLexDocuments(string name)
        {
            lock (PROTECTOR)
            {
                try
                {
                    // preprocess lex name
                    string lexName = PrepareLexName(name);
                    if (string.IsNullOrEmpty(lexName))
                        throw new ArgumentNullException();

                    // get the LEX id
                    long lexId = this.LexApi.GetLexId(lexName);

                    // get the lex children
                    var lexChildren = this.LexApi.GetLexUnifide(lexId);

                    // final list         
                    var result = new List<MetaDocumentVO> { this.GetLexDocumentInner(lexId) };

                    // append lex children
                    if (lexChildren != null)
                    {
                        foreach (var lexChild in lexChildren)
                        {
                            result.Add(this.GetLexDocumentInner(lexChild));
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the list of publisher from Lex.
        /// </summary>
        /// <returns>The list of publishers.</returns>
        public List<PublisherVO> GetLexPublishers()
        {
            lock (PROTECTOR)
            {
                try
                {
                    var result = LexApi.GetLexPublishers();
                    // The caller gets null, not an empty list, when the response or its list is
                    // missing.
                    if (result != null && result.wydawnictwa != null)
                        return result.wydawnictwa;
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        private static string PrepareLexName(string lexName)
        {
            if (string.IsNullOrEmpty(lexName))
                return string.Empty;

            // This is a single non-overlapping pass and removes at most one trailing dot. For
            // example, "a...b." becomes "a..b", and "." becomes an empty string.
            string processed = lexName.Replace("..", ".");
            if (processed.EndsWith("."))
                processed = processed.Substring(0, processed.Length - 1);
            return processed;
        }

        private MetaDocumentVO GetLexDocumentInner(long id)
        {
            Logger.Debug($"GetLexDocumentInner(id: {id}) - BEGIN");

            var filter = new FilterCarrierVO
            {
                LexIdentifiers = new List<long> { id }
            };

            // A Lex id may map to at most one local record. More than one is treated as a system
            // error rather than picking one.
            var metaDocumentVOs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
            if (metaDocumentVOs.Count > 1)
            {
                throw new SollalorSystemExcpetion(ErrorMessage.CustomMessage);
            }

            if (metaDocumentVOs.Count == 1)
            {
                return metaDocumentVOs.First();
            }

            // Reaching this point means no local record holds this Lex id yet. A LexDocument record is
            // built, saved and returned, so the next call for the same id finds it above.
            var metaDocumentType = new MetaDocumentTypeVO(MetaDocumentType.LexDocument, MetaDocumentType.LexDocument.ToString());
            var metaDocument = new MetaDocumentVO
            {
                Type = metaDocumentType,
                Fields = new List<DefinedFieldVO>()
            };

            // assigned defined fields
            var assignedDefinedFields = Prototypes.GetAssignedDefinedFields(new MetaDocumentTypeVO(MetaDocumentType.LexDocument, MetaDocumentType.LexDocument.ToString()));
            // Only prototypes whose Name matches one of these cases get a field. Any other
            // assigned field is left out of Fields entirely.
            foreach (var assignedDefinedField in assignedDefinedFields)
            {
                switch (assignedDefinedField.Prototype.Name)
                {
                    case "Relacje":
                        var df = new DefinedFieldVO
                        {
                            Value = new List<RelationEdgeVO>(),
                            AssignedDefinedField = assignedDefinedField
                        };
                        metaDocument.Fields.Add(df);
                        break;

                    case "Error 1.2: NOT TO BE SHOWN":
                        var name = new DefinedFieldVO
                        {
                            AssignedDefinedField = assignedDefinedField,
                            Value = this.LexApi.GetLexName(id)
                        };
                        metaDocument.Fields.Add(name);
                        break;

                    case "Error 1.1: NOT TO BE SHOWN":
                        var id1 = new DefinedFieldVO
                        {
                            AssignedDefinedField = assignedDefinedField,
                            Value = id
                        };
                        metaDocument.Fields.Add(id1);
                        break;

                    case "Tytuł":
                        var title = new DefinedFieldVO
                        {
                            AssignedDefinedField = assignedDefinedField,
                            Value = this.LexApi.GetLexTitle(id)
                        };
                        metaDocument.Fields.Add(title);
                        break;
                }
            }

            // save meta document
            metaDocument = ProxyManager.UnsecuredDocumentProxy.SaveMetaDocument(metaDocument, false);

            Logger.Debug($"GetLexDocumentInner(id: {id}) return result: {metaDocument} - END");

            return metaDocument;
        }

        private MetaDocumentVO GetLexDocumentInner(string name)
        {
            // The public caller already rejects empty names. This check covers other callers
            // passing null.
            if (name == null)
            {
                throw new ArgumentNullException();
            }

            return this.GetLexDocumentInner(this.LexApi.GetLexId(name));
        }
    }
}
