/*
 * Tests the Lucene-based document indexer on a throwaway index under the temp folder. Documents
 * are added with content, TITLE and KEYWORDS fields, each prefixed by the Token constant, and are
 * then searched, mostly through SollalorDocumentIndexer, which parses query syntax. The synonym
 * files are written with ServiceFixture.WriteSynonyms into that indexer's configured directory,
 * and, for the base indexer, into indexdir beside the binaries. IndexSamples adds three documents
 * whose ids, 1 to 3, are what the searches return.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using ELDETEC.Quareo.Analyzers;
using ELDETEC.Quareo.Engine;
using ELDETEC.SOLLALOR.Service.Quareo;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Backend.Tests.Service;
using Pwp.Utils.Configuration;
using Xunit;

namespace Backend.Tests.Quareo
{
    public class DocumentIndexerTests : IDisposable
    {
        /// <summary>
        /// Prefixed to every field of every document, so a query can begin with a clause that all
        /// documents match; the NOT queries below need it, because a Lucene query holding only a
        /// negative clause matches nothing.
        /// </summary>
        private const string Token = "aUJO63IsHTc7";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own index folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "quareo-" + Guid.NewGuid().ToString("N"));
        private string IndexDir { get { return Path.Combine(root, "SOLLALORIndex"); } }
        /// <summary>Where 013's SollalorDocumentIndexer reads the synonyms: the configured LuceneIndexDir.</summary>
        private string FlexDir { get { return SollalorDocumentIndexer.LuceneIndexDir; } }

        public void Dispose()
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
            // The configured synonym directory lies outside root, so it is deleted on its own.
            if (Directory.Exists(FlexDir)) Directory.Delete(FlexDir, true);
        }

        /// <summary>Adds a document with the fields 013's QuareoHandeler.Add gives it.</summary>
        private void Add(DocumentIndexer indexer, long id, string text, string title = "", string keywords = "")
        {
            var fields = new NameValueCollection();
            // content joins text, title and keywords, so an unfielded search finds a word in any
            // of them.
            fields["content"] = Token + " " + text + " " + title + " " + keywords;
            fields["TITLE"] = Token + " " + title;
            fields["KEYWORDS"] = Token + " " + keywords;
            // Adding an id that is already indexed replaces that document, as the test with id 7
            // checks.
            indexer.Add(id.ToString(), fields);
        }

        private void IndexSamples()
        {
            // The three forms are written as one group, so a search for any one of them also finds
            // the others.
            ServiceFixture.WriteSynonyms(FlexDir, new[] { "dom", "domu", "domem" });
            DocumentIndexer.CreateIndex(IndexDir);
            // The searches open the index only after this indexer is disposed.
            using (var indexer = new DocumentIndexer(IndexDir, OperatingMode.Modify))
            {
                Add(indexer, 1, "Umowa najmu lokalu w Gdańsku");
                Add(indexer, 2, "Sprzedaż domu w Gdyni");
                Add(indexer, 3, "Umowa sprzedaży samochodu");
            }
        }

        private string Ids(string query)
        {
            using (var indexer = new SollalorDocumentIndexer(IndexDir, OperatingMode.Search))
            {
                // The ids are sorted as strings and joined with commas, so two hits give "1,3" and
                // no hit gives the empty string; at most 100 hits are read.
                return string.Join(",", indexer.Search(query, 100).Select(h => h.id).OrderBy(id => id));
            }
        }

        [Fact]
        public void CreatesIndexAddsReplacesAndRemovesADocument()
        {
            ServiceFixture.WriteSynonyms(FlexDir);
            DocumentIndexer.CreateIndex(IndexDir);
            using (var indexer = new DocumentIndexer(IndexDir, OperatingMode.Modify))
            {
                Add(indexer, 7, "Stara treść", "Tytuł", "klucz");
                // Same id 7 again: the earlier text must be gone, so "stara" finds nothing below.
                Add(indexer, 7, "Uchwała rady miasta", "Uchwała nr 5", "rada");
            }
            Assert.Equal("", Ids("stara"));
            Assert.Equal("7", Ids("uchwała AND rady"));
            using (var indexer = new SollalorDocumentIndexer(IndexDir, OperatingMode.Search))
            {
                var hits = indexer.SearchGetHit("rady");
                // The stored TITLE keeps the token prefix and the original case.
                Assert.Equal(Token + " Uchwała nr 5", indexer.Doc(hits.ScoreDocs.Single().Doc).Get("TITLE"));
            }

            using (var indexer = new DocumentIndexer(IndexDir, OperatingMode.Modify)) indexer.Remove("7");
            Assert.Equal("", Ids("uchwała"));
        }

        [Fact]
        public void SearchReturnsIdsOfDocumentsHoldingAnyWordOrAnotherFormOfIt()
        {
            // The base indexer looks forms up in "indexdir" beside the running program.
            string binFlexDir = Path.Combine(BaseConfiguration.BinPath, "indexdir");
            IndexSamples();
            // The finally removes this folder even when the assertion fails.
            ServiceFixture.WriteSynonyms(binFlexDir, new[] { "dom", "domu", "domem" });
            try
            {
                using (var indexer = new DocumentIndexer(IndexDir, OperatingMode.Default))
                {
                    // "domem" reaches document 2 through its form "domu", and "lokalu" reaches
                    // document 1, so either word is enough for a hit.
                    Assert.Equal(new[] { "1", "2" }, indexer.Search("domem lokalu", 10).Select(h => h.id).OrderBy(id => id));
                }
            }
            finally
            {
                Directory.Delete(binFlexDir, true);
            }
        }

        [Fact]
        public void ParsedQueriesFollowAndNotPhrasePrefixAndSynonyms()
        {
            IndexSamples();
            Assert.Equal("3", Ids(Token + " AND  (umowa AND sprzedaży) "));
            // Token supplies the positive clause, so this yields every document without "umowa":
            // only 2.
            Assert.Equal("2", Ids(Token + " NOT umowa"));
            Assert.Equal("3", Ids(Token + " AND  (umowa NOT najmu) "));
            Assert.Equal("1", Ids("\"najmu lokalu\""));
            // Phrases keep word order, so the reversed phrase matches nothing.
            Assert.Equal("", Ids("\"lokalu najmu\""));
            // A trailing wildcard matches "Umowa" in documents 1 and 3 whatever the case.
            Assert.Equal("1,3", Ids("Umo*"));
            Assert.Equal("2", Ids("dom"));
            // The forms stand at the word's position, and stop words leave no gap.
            Assert.Equal("2", Ids("\"sprzedaż domem gdyni\""));
        }

        [Fact]
        public void RejectsALeadingWildcardAndUnbalancedQuotes()
        {
            IndexSamples();
            using (var indexer = new SollalorDocumentIndexer(IndexDir, OperatingMode.Search))
            {
                // A leading * and an unclosed quote both make the classic parser throw;
                // SearchGetHit wraps its ParseException in an InvalidOperationException.
                foreach (var query in new[] { "*owa", "\"umowa najmu" })
                {
                    var error = Assert.Throws<InvalidOperationException>(() => indexer.SearchGetHit(query));
                    Assert.IsType<ParseException>(error.InnerException);
                }
            }
        }
    }
}
