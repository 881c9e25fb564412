/*
 * Runs a QuareoHandeler through indexing, searching and removing numbered entries, then feeds it
 * malformed queries that must each fail with LuceneWrongQueryException. The static Clean and Setup
 * run first so the index holds only what this test adds. The fixture is requested but not used.
 */
using System.Linq;
using ELDETEC.SOLLALOR.Service.Quareo;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>013's Quareo handler on the configured index (LuceneSollalorIndexDir) and synonyms (LuceneIndexDir).</summary>
    [Collection("Service")]
    public class QuareoHandelerTests
    {
        public QuareoHandelerTests(ServiceFixture fixture) { }

        [Fact]
        public void Handler_indexes_searches_and_removes_documents_and_refuses_malformed_queries()
        {
            QuareoHandeler.Clean();
            QuareoHandeler.Setup();
            var handler = new QuareoHandeler();
            handler.Add(901, "Umowa najmu lokalu użytkowego", "Umowa najmu", "najem");
            handler.Add(902, "Sprzedaż działki budowlanej", "Sprzedaż", "grunt");

            Assert.Equal(new[] { 901L }, handler.Search("najmu"));
            // A leading NOT negates the query, so the result is every indexed entry except those
            // matching najmu, here only 902.
            Assert.Equal(new[] { 902L }, handler.Search("NOT najmu"));
            Assert.Equal(new[] { 901L }, handler.Search("\"najmu lokalu\""));
            // Sorted before comparing, because the order of hits is not what is being checked.
            Assert.Equal(new[] { 901L, 902L }, handler.Search("najmu OR działki").OrderBy(id => id));
            // A first word that only begins with NOT is a search word, not a negation.
            handler.Add(903, "Notatka służbowa z kontroli", "Notatka służbowa", "kontrola");
            // Uppercase NOTATKA still finds 903, and dzierżawy matches none of the entries.
            Assert.Equal(new[] { 903L }, handler.Search("NOTATKA OR dzierżawy"));
            handler.Remove(903);

            handler.Remove(901);
            Assert.Empty(handler.Search("najmu"));

            // Each of these must be refused: an empty query, a fuzzy term, a field-qualified term,
            // leading wildcards, an unbalanced parenthesis or quote, an empty group, and an empty
            // phrase.
            foreach (var query in new[] { "", "najmu~", "content:najmu", "*owa", "najmu *owa", "(najmu", "\"najmu", "( )", "najmu \"\"" })
            {
                var error = Assert.Throws<SollalorUserException>(() => handler.Search(query));
                Assert.Contains(ErrorMessage.LuceneWrongQueryException.ToString(), error.Message);
            }
        }
    }
}
