/*
 * A Lucene document indexer that turns name/value content into index documents and parses search
 * text into queries with a Polish analyzer. The index directory is resolved once into a static
 * cache shared by every instance, while each instance lazily creates its own logger. GetDocument
 * and GetSimilarQuery are overrides of the DocumentIndexer base.
 */
using System;
using ELDETEC.Quareo.Engine;
using System.Collections.Specialized;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using ELDETEC.Quareo.Analyzers;
using Lucene.Net.Analysis;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using log4net;

namespace ELDETEC.SOLLALOR.Service 
{
    public class SOLLALORDocumentIndexer : DocumentIndexer
    {
        private static string _luceneIndexDir = null;
        public static string LuceneIndexDir
        {
            get
            {
                // The directory is resolved once and cached. The configured value wins, and
                // otherwise it is built from the root path, e.g. C:\SOLLALOR gives
                // C:\SOLLALOR\Lucene\indexdir.
                if (string.IsNullOrEmpty(_luceneIndexDir))
                {
                    _luceneIndexDir = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LUCENE_INDEX_DIR, null);
                    if (string.IsNullOrEmpty(_luceneIndexDir))
                    {
                        _luceneIndexDir = System.IO.Path.Combine(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY), @"Lucene\indexdir");                 
                    }
                }
                return _luceneIndexDir;
            }
        }

        log4net.ILog _logger = null;
        /// <summary>
        /// Logger
        /// </summary>
        protected log4net.ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = log4net.LogManager.GetLogger(typeof(SOLLALORDocumentIndexer));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Field names for document content; KEYWORDS is the one GetDocument boosts.
        /// </summary>
        public static readonly string TITLE = "TITLE";
        public static readonly string KEYWORDS = "KEYWORDS";
        public static readonly string FILES = "FILES";
        public static readonly string OTHER = "OTHER";

        /// <summary>
        /// Both arguments go unchanged to the base indexer.
        /// </summary>
        public SOLLALORDocumentIndexer(string directory, OperatingMode operatingMode)
            : base(directory, operatingMode)
        {
        }

        protected override Query GetSimilarQuery(string query)
        {
            string dir = LuceneIndexDir;
            Logger.Debug("Read Lucene index directory: " + dir);
            // A new analyzer is built over the cached index directory on every call.
            PolishAnalyzer analyzer = new PolishAnalyzer(new FlexEngine(dir));
            // Terms without an explicit field are searched in the content field.
            QueryParser qp = new QueryParser("content", analyzer);
            // With AND as the default, terms joined by no explicit operator must all match, so "a
            // b" finds only documents containing both.
            qp.SetDefaultOperator(QueryParser.Operator.AND);
            Query q = qp.Parse(query);
            return q;
        }

        protected override Document GetDocument(string id, NameValueCollection content)
        {
            Document result = new Document();
            // The id is stored without tokenizing, so it is indexed as one exact term.
            result.Add(new Field("id", id, Field.Store.YES, Field.Index.UN_TOKENIZED));
            NameValueCollection parsedContent = content;
            foreach (var key in parsedContent.Keys)
            {
                // Each content key becomes a stored, tokenized field of the same name; for a key
                // with several values the NameValueCollection indexer returns them joined with
                // commas.
                Field f = new Field((string)key, parsedContent[(string)key], Field.Store.YES, Field.Index.TOKENIZED);
                if ((string)key == KEYWORDS)
                {
                    // A match in KEYWORDS weighs four times as much as one in a field with the
                    // default boost of 1.
                    f.SetBoost(4.0f);
                }
                result.Add(f);
            }
            return result;
        }
    }
}
