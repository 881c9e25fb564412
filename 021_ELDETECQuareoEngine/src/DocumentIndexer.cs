/*
 * Wraps one Lucene.Net index directory and lets the operating mode chosen at construction decide
 * which operations are allowed and how long readers and writers stay open. In Create mode the
 * directory is wiped and one writer stays open for bulk adds until CloseBulk or Dispose merges and
 * closes it. In Modify and Default modes every Add, Remove or Optimize opens a writer and closes
 * it again. Search mode opens a reader and searcher once in the constructor, while Default opens
 * and closes them inside each Search call. A search turns the query text into an OR of its
 * distinct analyzed terms on the content field and returns stored ids with scores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Lucene.Net.Documents;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.TokenAttributes;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Util;
using System.IO;
using ELDETEC.Quareo.Analyzers;

namespace ELDETEC.Quareo.Engine
{
    public class DocumentIndexer : IDisposable
    {
        public class LuceneBool
        {
            public const string True = "1";
            public const string False = "0";
        }
        /// <summary>
        /// One ranked result: the stored id of the matching document and its Lucene score.
        /// </summary>
        public struct Hit
        {
            public string id;
            public float score;
        }

        #region Const
        /// <summary>
        /// Stored but not analyzed, so the whole id stays one term and DeleteDocuments can match it
        /// exactly.
        /// </summary>
        private const string ID_FIELD = "id";
        public const string CONTENT_FIELD = "content";
        private const string NEED_MODIFY = "Operating mode does not allow modifications.";
        private const string NEED_CREATE = "Operating mode does not allow creating in bulk mode.";
        private const string NEED_SEARCH = "Operating mode does not allow searching.";
        private const string CAN_NOT_SEARCH = "Operating mode only allows searching.";
        #endregion

        #region Fields

        private IndexWriter _indexWriter;
        private IndexReader _indexReader;
        private IndexSearcher _indexSearcher;
        private readonly string _indexDirectory;
        private readonly OperatingMode _operatingMode;

        /// <summary>
        /// Inclusive bounds that Search checks maxResultsCount against; with these defaults 10 and
        /// 100 pass, 9 and 101 throw.
        /// </summary>
        private int _minResults = 10;
        private int _maxResults = 100;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Protected so a subclass can widen or narrow the range that Search accepts.
        /// </summary>
        protected int MinResults
        {
            get { return _minResults; }
            set { _minResults = value; }
        }

        protected int MaxResults
        {
            get { return _maxResults; }
            set { _maxResults = value; }
        }

        public string IndexDirectory
        {
            get { return _indexDirectory; }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Ustawia tryb pracy i otwiera indeks.
        /// </summary>
        /// <param name="directory">Katalog indeksu.</param>
        /// <param name="operatingMode">Tryby pracy.</param>
        public DocumentIndexer(string directory, OperatingMode operatingMode)
        {
            // Null and empty both raise ArgumentNullException, because FSDirectory.Open needs a
            // real path.
            if (String.IsNullOrEmpty(directory))
            {
                throw new ArgumentNullException("directory");
            }

            _indexDirectory = directory;
            _operatingMode = operatingMode;

            // Modify and Default open nothing here; they open a writer or reader per call, so
            // construction in those modes does not touch the index.
            if (_operatingMode == OperatingMode.Create)
            {
                OpenBulkIndex();
            }

            if (_operatingMode == OperatingMode.Search)
            {
                // The reader and searcher stay open for the object's whole life and see the index
                // as it was at this moment.
                OpenReaderIndex();
                _indexSearcher = new IndexSearcher(_indexReader);
            }
        }

        #endregion

        #region ProtectedMetods

        /// <summary>
        /// Builds the Lucene document; subclasses can override it to change how fields are stored
        /// or indexed.
        /// </summary>
        protected virtual Document GetDocument(string id, NameValueCollection content)
        {
            Document document = new Document();

            document.Add(new Field(ID_FIELD, id, Field.Store.YES, Field.Index.NOT_ANALYZED));

            // NameValueCollection joins several values under one key with commas, so
            // Add("content","a") then Add("content","b") indexes "a,b" as one field.
            foreach (string key in content.Keys)
            {
                // Only the key equal to CONTENT_FIELD is analyzed and searchable; every other key
                // is stored for retrieval only.
                if (key == CONTENT_FIELD)
                {
                    //Należy je zaindeksować
                    document.Add(new Field(CONTENT_FIELD, content[key], Field.Store.YES, Field.Index.ANALYZED));
                }
                else
                {
                    //Pole zajmuje miejsce w indeksie i nie jest dostępne w wyszukiwaniu
                    document.Add(new Field(key, content[key], Field.Store.YES, Field.Index.NO));
                }
            }
            return document;
        }

        protected virtual Query GetSimilarQuery(string query)
        {
            // Runs the query text through the same field name as indexing, so the terms match what
            // the analyzer put into the content field.
            TokenStream tokenStream = new PolishAnalyzer(new FlexEngine()).GetTokenStream(CONTENT_FIELD, new StringReader(query));
            ICharTermAttribute token = tokenStream.AddAttribute<ICharTermAttribute>();
            // Lucene requires Reset before the first IncrementToken call.
            tokenStream.Reset();

            BooleanQuery bq = new BooleanQuery();
            Hashtable userTerms = new Hashtable();
            // Each distinct token becomes an optional TermQuery; if the analyzer yields a, b, a,
            // the query holds two clauses, and a document needs only one of them to match.
            while (tokenStream.IncrementToken())
            {
                string word = token.ToString();
                if (!userTerms.ContainsKey(word))
                {
                    userTerms.Add(word, null);
                    TermQuery tq = new TermQuery(new Term(CONTENT_FIELD, word));
                    try
                    {
                        bq.Add(tq, Occur.SHOULD);
                    }
                    catch (BooleanQuery.TooManyClausesException)
                    {
                        break;
                    }
                }
            }
            return bq;
        }

        /// <summary>
        /// The base class cannot build a query from a field collection, so
        /// Search(NameValueCollection) works only in a subclass that overrides this.
        /// </summary>
        protected virtual Query GetSimilarQuery(NameValueCollection query)
        {
            throw new InvalidOperationException("Must override GetSimilarQuery().");
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Dodaje dokument do lucene i indeksuje pole zawartości.
        /// Operacja modyfikuje indeks.
        /// </summary>
        /// <param name="documentId">Identyfikator dokumentu.</param>
        /// <param name="content">Zawartośc dokumen lub jego frangmentu.</param>
        public void Add(string documentId, System.Collections.Specialized.NameValueCollection content)
        {
            //Walidacja parametrów i stanu.
            if (String.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }
            if (content == null)
            {
                throw new ArgumentNullException(CONTENT_FIELD);
            }
            // Only an empty collection is rejected; a content key is not required, so a document
            // with stored fields only is accepted.
            if (content.AllKeys.Length == 0)
            {
                throw new ArgumentException(CONTENT_FIELD);
            }
            CanNotSearch();

            try
            {
                if (_operatingMode == OperatingMode.Modify || _operatingMode == OperatingMode.Default)
                {
                    // The order matters here: any document with the same id is deleted through a
                    // writer, and that writer is closed before the next one opens. This turns Add
                    // into a replace in Modify and Default modes.
                    RemoveDocument(documentId);
                    OpenWriterIndex();
                }

                // In Create mode this uses the writer opened by the constructor and nothing is
                // deleted first, so the same id added twice gives two documents; after CloseBulk
                // the writer is gone and Add fails.
                _indexWriter.AddDocument(GetDocument(documentId, content));

                if (_operatingMode == OperatingMode.Modify || _operatingMode == OperatingMode.Default)
                {
                    CloseWriterIndex();
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd indeksowania dokumentu.", ex);
            }
        }

        /// <summary>
        /// Usuwa dokument o podanym identyfikatorze z indeksu.
        /// </summary>
        /// <param name="documentId">Identyfikator dokumentu.</param>
        public void Remove(string documentId)
        {
            if (String.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }
            // Only Modify and Default may delete; Create and Search throw here.
            NeedModify();

            try
            {
                RemoveDocument(documentId);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd usunięcia dokumentu z indeksu.", ex);
            }
        }

        /// <summary>
        /// Optymalizuje indeks.
        /// </summary>
        public void Optimize()
        {
            // Merging to one segment rewrites the index files, so on a large index this call can
            // take long.
            try
            {
                OpenWriterIndex();
                _indexWriter.ForceMerge(1);
                CloseWriterIndex();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd optymalizacji indeksu.", ex);
            }
        }

        /// <summary>
        /// Wyszukuje fragmenty dokumentów dla podanego zapytania.
        /// </summary>
        /// <param name="query">Zapytanie.</param>
        /// <param name="maxResultsCount">Maksymalna liczba wyników (10 - 100).</param>
        /// <returns>Tablica uszeregowanych wyników.</returns>
        public Hit[] Search(string query, int maxResultsCount)
        {
            if (String.IsNullOrEmpty(query))
            {
                throw new ArgumentNullException("query");
            }

            // Both ends are inclusive: with defaults 10 and 100 are accepted.
            if (maxResultsCount < _minResults || maxResultsCount > _maxResults)
            {
                throw new ArgumentOutOfRangeException("maxResultsCount", maxResultsCount, _minResults.ToString() + " < max results <= " + _maxResults.ToString());
            }
            NeedSearch();
            try
            {
                // Default mode keeps no reader between calls, so each search sees all changes
                // committed by earlier Add or Remove calls.
                if (_operatingMode == OperatingMode.Default)
                {
                    OpenReaderIndex();
                    _indexSearcher = new IndexSearcher(_indexReader);
                }

                // The searcher set just above is what lets SearchGetHit pass its mode check in
                // Default mode.
                TopDocs hits = SearchGetHit(query);

                List<Hit> result = new List<Hit>();
                // SearchGetHit returns every match ordered by score; this keeps only the first
                // maxResultsCount, so 3 matches with a limit of 10 give 3 hits.
                for (int hit = 0; hit < hits.ScoreDocs.Length && hit < maxResultsCount; hit++)
                {
                    Hit item;
                    item.id = Doc(hits.ScoreDocs[hit].Doc).GetField(ID_FIELD).GetStringValue();
                    item.score = hits.ScoreDocs[hit].Score;
                    result.Add(item);
                }

                if (_operatingMode == OperatingMode.Default)
                {
                    // The searcher wraps the reader, so it is dropped before the reader is
                    // disposed.
                    _indexSearcher = null;
                    CloseReaderIndex();
                }

                return result.ToArray();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd wyszukiwania.", ex);
            }
        }

        /// <summary>
        /// Public form for callers that want raw TopDocs; they read stored fields through Doc while
        /// the searcher is still open.
        /// </summary>
        public TopDocs SearchGetHit(string query)
        {
            if (String.IsNullOrEmpty(query))
            {
                throw new ArgumentNullException("query");
            }
            // A non-null searcher means Search mode, or a Default-mode Search in progress; called
            // directly in Default mode the searcher is null and the stricter check throws.
            if (_indexSearcher != null)
            {
                NeedSearch();
            }
            else
            {
                NeedSearchNotDefault();
            }
            try
            {
                // int.MaxValue asks for all matching documents; callers trim the list themselves.
                TopDocs hits = _indexSearcher.Search(GetSimilarQuery(query), int.MaxValue);
                return hits;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd wyszukiwania.", ex);
            }
        }

        /// <summary>
        /// The stored document of a hit from SearchGetHit, while the searcher is open.
        /// </summary>
        public Document Doc(int doc)
        {
            // The doc number is only valid for the searcher that produced it; in Default mode that
            // holds only inside Search.
            return _indexSearcher.Doc(doc);
        }

        /// <summary>
        /// Wyszukuje fragmenty dokumentów dla podanego zapytania.
        /// </summary>
        /// <param name="query">Zapytanie.</param>
        /// <param name="maxResultsCount">Maksymalna liczba wyników (10 - 100).</param>
        /// <returns>Tablica uszeregowanych wyników.</returns>
        public Hit[] Search(NameValueCollection query, int maxResultsCount)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }

            if (maxResultsCount < _minResults || maxResultsCount > _maxResults)
            {
                throw new ArgumentOutOfRangeException("maxResultsCount", maxResultsCount, _minResults.ToString() + " < max results <= " + _maxResults.ToString());
            }
            NeedSearch();
            try
            {
                if (_operatingMode == OperatingMode.Default)
                {
                    OpenReaderIndex();
                    _indexSearcher = new IndexSearcher(_indexReader);
                }

                // Uses the collection query, which reaches GetSimilarQuery(NameValueCollection)
                // and throws unless a subclass overrides it.
                TopDocs hits = SearchGetHit(query);

                List<Hit> result = new List<Hit>();
                for (int hit = 0; hit < hits.ScoreDocs.Length && hit < maxResultsCount; hit++)
                {
                    Hit item;
                    item.id = Doc(hits.ScoreDocs[hit].Doc).GetField(ID_FIELD).GetStringValue();
                    item.score = hits.ScoreDocs[hit].Score;
                    result.Add(item);
                }

                if (_operatingMode == OperatingMode.Default)
                {
                    _indexSearcher = null;
                    CloseReaderIndex();
                }

                return result.ToArray();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd wyszukiwania.", ex);
            }
        }

        public TopDocs SearchGetHit(NameValueCollection query)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            if (_indexSearcher != null)
            {
                NeedSearch();
            }
            else
            {
                NeedSearchNotDefault();
            }
            try
            {
                TopDocs hits = _indexSearcher.Search(GetSimilarQuery(query), int.MaxValue);
                return hits;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd wyszukiwania.", ex);
            }
        }

        /// <summary>
        /// Constructing in Create mode deletes and recreates the directory, and Dispose merges and
        /// closes the empty index, so Modify and Default can open it with APPEND afterwards.
        /// </summary>
        public static void CreateIndex(string directory)
        {
            using (DocumentIndexer documentIndexer = new DocumentIndexer(directory, OperatingMode.Create)) { }
        }

        #endregion

        #region ApplicationMetods

        private void NeedModify()
        {
            if (_operatingMode != OperatingMode.Modify && _operatingMode != OperatingMode.Default)
            {
                throw new InvalidOperationException(NEED_MODIFY);
            }
        }

        private void NeedCreate()
        {
            if (_operatingMode != OperatingMode.Create)
            {
                throw new InvalidOperationException(NEED_CREATE);
            }
        }

        private void NeedSearch()
        {
            if (_operatingMode != OperatingMode.Search && _operatingMode != OperatingMode.Default)
            {
                throw new InvalidOperationException(NEED_SEARCH);
            }
        }

        private void NeedSearchNotDefault()
        {
            if (_operatingMode != OperatingMode.Search)
            {
                throw new InvalidOperationException(NEED_SEARCH);
            }
        }
        /// <summary>
        /// Blocks write paths in Search mode, whose reader would not see the changes anyway.
        /// </summary>
        private void CanNotSearch()
        {
            if (_operatingMode == OperatingMode.Search)
            {
                throw new InvalidOperationException(CAN_NOT_SEARCH);
            }
        }

        /// <summary>
        /// Each delete commits through its own writer, which is why Add in Modify or Default mode
        /// closes it before opening another.
        /// </summary>
        private void RemoveDocument(string id)
        {
            CanNotSearch();

            OpenWriterIndex();
            _indexWriter.DeleteDocuments(new Term(ID_FIELD, id));
            CloseWriterIndex();
        }

        private void CloseWriterIndex()
        {
            if (_indexWriter != null)
            {
                _indexWriter.Dispose();
                _indexWriter = null;
            }
        }

        private void OpenWriterIndex()
        {
            // Each call replaces _indexWriter, so it must be paired with CloseWriterIndex before
            // the next open; a second open without a close leaves the first writer holding the
            // index write lock.
            _indexWriter = new IndexWriter(Lucene.Net.Store.FSDirectory.Open(IndexDirectory), new IndexWriterConfig(LuceneVersion.LUCENE_48, new PolishAnalyzer()) { OpenMode = OpenMode.APPEND });
        }

        private void OpenBulkIndex()
        {
            NeedCreate();

            // Any earlier index in the directory is removed with all its files.
            if (Directory.Exists(IndexDirectory))
            {
                Directory.Delete(IndexDirectory, true);
            }

            try
            {
                // OpenMode.CREATE makes Lucene create a new empty index. OpenWriterIndex
                // passes APPEND instead, which requires an index to already exist.
                _indexWriter = new IndexWriter(Lucene.Net.Store.FSDirectory.Open(IndexDirectory), new IndexWriterConfig(LuceneVersion.LUCENE_48, new PolishAnalyzer()) { OpenMode = OpenMode.CREATE });
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd utworzenia indeksu.", ex);
            }
        }

        public void CloseBulk()
        {
            NeedCreate();

            try
            {
                // Merges all segments into one before disposing, which commits what was added in
                // bulk.
                _indexWriter.ForceMerge(1);
                _indexWriter.Dispose();
                _indexWriter = null;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(@"Błąd optymalizacji/zamknięcia indeksu.", ex);
            }
        }

        private void CloseReaderIndex()
        {
            if (_indexReader != null)
            {
                _indexReader.Dispose();
                _indexReader = null;
            }
        }

        private void OpenReaderIndex()
        {
            _indexReader = DirectoryReader.Open(Lucene.Net.Store.FSDirectory.Open(IndexDirectory));
        }

        #endregion

        #region System.IDisposable Members

        /// <summary>
        /// Wykonuje zadeklarowane w konstruktorze operacje czyszczące.
        /// </summary>
        public void Dispose()
        {
            // In Create mode the writer is null only after an explicit CloseBulk, which prevents
            // merging and disposing a second time.
            if (_operatingMode == OperatingMode.Create)
            {
                if (_indexWriter != null)
                {
                    CloseBulk();
                }
            }
            else
            {
                if (_operatingMode == OperatingMode.Search && _indexSearcher != null)
                {
                    _indexSearcher = null;
                }
                // Closes whatever a Search-mode constructor or an interrupted Modify or Default
                // call left open; both close methods accept a null field.
                CloseReaderIndex();
                CloseWriterIndex();
            }
        }

        #endregion

    }
}
