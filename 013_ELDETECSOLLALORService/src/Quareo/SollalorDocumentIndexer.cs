/*
 * Turns an id plus name/value pairs into stored Lucene documents and parses search text into
 * Lucene queries for the base indexer. The index directory is looked up once from configuration
 * and cached in a static field that all instances share. Each parse builds a fresh parser whose
 * analyzer reads that directory.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using log4net;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Util;
using Lucene.Net.Search;
using ELDETEC.Quareo.Analyzers;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.Quareo.Engine;

namespace ELDETEC.SOLLALOR.Service.Quareo
{
	public class SollalorDocumentIndexer : DocumentIndexer
	{
		public static readonly string TITLE = "TITLE";
		public static readonly string KEYWORDS = "KEYWORDS";
		public static readonly string FILES = "FILES";
		public static readonly string OTHER = "OTHER";

		private static string _luceneIndexDir;

		/// <summary>
		/// Empty or missing config falls back to "Lucene\indexdir" under the configured root path;
		/// an empty result is looked up again on the next read.
		/// </summary>
		public static string LuceneIndexDir
		{
			get
			{
				if (string.IsNullOrEmpty(_luceneIndexDir))
				{
					_luceneIndexDir = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LUCENE_INDEX_DIR_KEY, null);
					if (string.IsNullOrEmpty(_luceneIndexDir))
					{
						_luceneIndexDir = Path.Combine(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY),"Lucene\\indexdir");
					}
				}
				return _luceneIndexDir;
			}

		}
		private ILog _logger;
		protected ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = LogManager.GetLogger(typeof(SollalorDocumentIndexer));
				}
				return _logger;
			}
		}

		public SollalorDocumentIndexer(string directory,OperatingMode operatingMode)
			: base(directory, operatingMode)
		{
		}


		/// <summary>
		/// Unprefixed terms search "content", and AND means "a b" matches only documents containing
		/// both terms.
		/// </summary>
		protected override Query GetSimilarQuery(string query)
		{	
			string indexdir = LuceneIndexDir;
			Logger.Debug("Read Lucene index directory: " + indexdir);
			QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "content", new PolishAnalyzer(new FlexEngine(indexdir)));
			queryParser.DefaultOperator = Operator.AND;
			// A word the analyzer splits into several tokens is searched as a phrase, as the old parser did.
			queryParser.AutoGeneratePhraseQueries = true;
			Query parsedQuery = queryParser.Parse(query);
			return parsedQuery;
		}


		protected override Document GetDocument(string id, NameValueCollection content)
		{
			Document doc = new Document();
			// Not analyzed, so the id is indexed as one exact term.
			doc.Add(new Field("id", id, Field.Store.YES, Field.Index.NOT_ANALYZED));
			Field field;
			foreach (string key in content.Keys)
			{
				// Repeated keys in a NameValueCollection come back as one comma-joined value, so
				// they become a single field.
				field = new Field(key, content[key], Field.Store.YES, Field.Index.ANALYZED);
				if (key == KEYWORDS) {
					// Boost 4 against the default 1 makes keyword matches weigh more in scoring.
					field.Boost = 4f;
				}
				doc.Add(field);
			}
			return doc;
		}
	}
}
