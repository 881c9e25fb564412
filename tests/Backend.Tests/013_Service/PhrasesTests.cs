/*
 * Tests the service facade against the shared fixture's database. They cover the phrase tree (add,
 * rename, move, delete and document assignment), intelligent text word lists kept per defined
 * field, and publication place dictionaries. Each step re-reads the phrase tree with Tree and
 * locates nodes by path with Find. The assertions then check the result through the service and,
 * for dictionaries, directly in storage. All tests share the "Service" collection, so xUnit runs
 * them one at a time against the same fixture and database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Collections.Dictionaries;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;
using Dictionaries = ELDETEC.SOLLALOR.Service.Modules.Dictionaries;
using Documents = ELDETEC.SOLLALOR.Service.Modules.Documents;

namespace Backend.Tests.Service
{
    /// <summary>Phrases, intelligent text lists and publication place dictionaries (ServiceFacade; kept in 022's dictionaries).</summary>
    [Collection("Service")]
    public class PhrasesTests
    {
        /// <summary>
        /// Supplied by xUnit from the collection; it holds the service instance and the
        /// SaveResolution helper that stores test documents.
        /// </summary>
        private readonly ServiceFixture fixture;
        public PhrasesTests(ServiceFixture fixture) { this.fixture = fixture; }

        private PhraseVO Tree()
        {
            // The whole tree is fetched again on every call, so each lookup reflects the state
            // left by the last service call rather than an earlier result.
            return fixture.Service.GetPhrase(null, EffectStatus.All, new DateVO(DateTime.Now), true, true);
        }

        private static PhraseVO Find(PhraseVO node, string path)
        {
            // The tests rely on a node's ToString() being its backslash-separated path from the
            // root, such as "Hasła\\Indeks zagadnień\\Podatki".
            if (node.ToString() == path) return node;
            // Searches depth first through the children and returns null when nothing matches.
            // FirstOrDefault stops at the first subtree that yields a node.
            return node.Children.Select(c => Find(c, path)).FirstOrDefault(p => p != null);
        }

        /// <summary>A list as stored in the database, read past the shared cache.</summary>
        private static List<WordVO> Stored(string list)
        {
            // EnableCache is false, so the indexer reads the list named by the key from the
            // database. An edit that reached only the cache would not show up here.
            return new ComplexDictionary<string, List<WordVO>>(Initializer.ConnectionString, Dictionaries.IntelligentTextDictionaryName) { EnableCache = false }[list];
        }

        [Fact]
        public void Phrases_are_added_renamed_given_documents_and_removed()
        {
            var s = fixture.Service;
            var root = Tree();
            Assert.NotNull(Find(root, "Hasła\\Struktura"));

            var parent = Find(root, "Hasła\\Indeks zagadnień");
            s.AddPhrase(parent, new PhraseVO("Podatki"));
            // The name check ignores case, so "podatki" clashes with the existing "Podatki" under
            // the same parent.
            var duplicate = Assert.Throws<SollalorUserException>(() => s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień"), new PhraseVO("podatki")));
            Assert.Contains(ErrorMessage.ChildByTheSameNameAlreadyExists_104014.ToString(), duplicate.Message);

            s.EditPhrase(Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki"), "Podatki lokalne", null);
            var phrase = Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki lokalne");
            Assert.NotNull(phrase);

            var document = fixture.SaveResolution("Uchwała w sprawie podatku od nieruchomości", "2014", "40", new DateTime(2014, 11, 20));
            s.AssignDocumentToPhrases(phrase, document);
            phrase = Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki lokalne");
            // Value holds the IDs of the documents assigned to the phrase; here it is exactly the
            // one new document.
            Assert.Equal(new List<long> { document.ID }, phrase.Value);
            Assert.Contains(phrase.ToString(), fixture.Service.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } }).Single().GetPhrasesList());

            // Renaming a sibling whose name is the start of this phrase's name leaves this phrase's path in the document.
            s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień"), new PhraseVO("Podatki"));
            // The same document is also assigned to a new sibling "Podatki". Renaming that sibling
            // must rewrite only the exact path, not the "Podatki" prefix inside "Podatki lokalne".
            s.AssignDocumentToPhrases(Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki"), s.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } }).Single());
            s.EditPhrase(Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki"), "Daniny", null);
            var paths = s.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } }).Single().GetPhrasesList();
            Assert.Contains("Hasła\\Indeks zagadnień\\Podatki lokalne", paths);
            Assert.Contains("Hasła\\Indeks zagadnień\\Daniny", paths);

            // Deleting a phrase that still has an assigned document is refused.
            var inUse = Assert.Throws<SollalorUserException>(() => s.DeletePhrase(phrase, false));
            Assert.Contains(ErrorMessage.CanNotRemovePhraseWithDocuments_104018.ToString(), inUse.Message);
            // Once the document is unassigned, the same deletion succeeds.
            s.UnassignDocumentFromPhrases(document);
            s.DeletePhrase(Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki lokalne"), false);
            Assert.Null(Find(Tree(), "Hasła\\Indeks zagadnień\\Podatki lokalne"));
        }

        [Fact]
        public void Intelligent_text_lists_keep_words_per_field()
        {
            var s = fixture.Service;
            var field = s.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO { Name = "Organ wydający", Type = DefinedFieldType.IntelligentText });
            s.AddIntelligentText(field, new WordVO("Rada Gminy", "RG"));
            s.AddIntelligentText(field, new WordVO("Burmistrz", "B"));
            // The words come back as Burmistrz, Rada Gminy, not in the order they were added.
            Assert.Equal(new[] { "Burmistrz", "Rada Gminy" }, s.GetIntelligentTextList("Organ wydający").Select(w => w.FullName).ToArray());
            var duplicate = Assert.Throws<SollalorUserException>(() => s.AddIntelligentText(field, new WordVO("Burmistrz", "B")));
            Assert.Contains(ErrorMessage.DuplicatedElementFoundWithGivenKey.ToString(), duplicate.Message);

            // A document that holds the edited word keeps it under its new name in the database.
            s.AssignDefinedFieldPrototype(new AssignedDefinedFieldPrototypeVO { Prototype = field, Index = 1, State = AssignedFieldState.Visible, DefaultValue = "" }, ServiceFixture.Resolution);
            var document = fixture.SaveResolution("Uchwała w sprawie targów", "2017", "5", new DateTime(2017, 3, 1), null, new System.Collections.Generic.Dictionary<string, object> { { "Organ wydający", new WordVO("Burmistrz", "B") } });

            s.EditIntelligentText(field, new WordVO("Burmistrz", "B"), new WordVO("Wójt", "W"));
            // The document is read from the database, which shows the edited word was written into
            // stored field values, not only into the list.
            Assert.Equal("Wójt", ((WordVO)Documents.GetMetaDocumentFromDatabase(document.ID).DocumentFieldValue("Organ wydający")).FullName);
            // Teardown runs in this order: the document is deleted, then the field is unassigned,
            // and only then is a word removed from the list.
            s.DeleteMetaDocument(document);
            s.UnassignDefinedFieldPrototype(s.GetAssignedDefinedFields(ServiceFixture.Resolution).Single(f => f.Prototype.Name == "Organ wydający"), ServiceFixture.Resolution, false);
            s.DeleteIntelligentText(field, new WordVO("Rada Gminy", "RG"));
            // Only the renamed word is left, which confirms that the edit replaced "Burmistrz"
            // rather than adding a new word.
            Assert.Equal(new[] { "Wójt" }, s.GetIntelligentTextList("Organ wydający").Select(w => w.FullName).ToArray());
        }

        [Fact]
        public void Moved_phrase_takes_its_documents_and_a_name_clash_keeps_it()
        {
            var s = fixture.Service;
            s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień"), new PhraseVO("Opłaty"));
            s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień"), new PhraseVO("Finanse"));
            // The lowercase "opłaty" under Finanse is set up to collide with "Opłaty" when that
            // phrase is moved there.
            s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień\\Finanse"), new PhraseVO("opłaty"));
            s.AddPhrase(Find(Tree(), "Hasła\\Indeks zagadnień"), new PhraseVO("Gospodarka"));
            var document = fixture.SaveResolution("Uchwała w sprawie opłaty targowej", "2015", "12", new DateTime(2015, 6, 3));
            s.AssignDocumentToPhrases(Find(Tree(), "Hasła\\Indeks zagadnień\\Opłaty"), document);

            // The first argument is the new parent and the second is the phrase being moved, as
            // the path checked below confirms. The move fails on the case-insensitive name clash.
            var clash = Assert.Throws<SollalorUserException>(() => s.ChangePhraseParent(Find(Tree(), "Hasła\\Indeks zagadnień\\Finanse"), Find(Tree(), "Hasła\\Indeks zagadnień\\Opłaty")));
            Assert.Contains(ErrorMessage.ChildByTheSameNameAlreadyExists_104014.ToString(), clash.Message);
            // The failed move leaves "Opłaty" at its old path.
            Assert.NotNull(Find(Tree(), "Hasła\\Indeks zagadnień\\Opłaty"));

            s.ChangePhraseParent(Find(Tree(), "Hasła\\Indeks zagadnień\\Gospodarka"), Find(Tree(), "Hasła\\Indeks zagadnień\\Opłaty"));
            var paths = s.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } }).Single().GetPhrasesList();
            // After the move, the assigned document's phrase paths follow the phrase to its new
            // parent, and the old path is gone.
            Assert.Contains("Hasła\\Indeks zagadnień\\Gospodarka\\Opłaty", paths);
            Assert.DoesNotContain("Hasła\\Indeks zagadnień\\Opłaty", paths);
        }

        [Fact]
        public void Publication_place_dictionaries_are_created_filled_and_removed()
        {
            var s = fixture.Service;
            s.CreatePublicationPlaceFieldDictionary("Wydziały");
            Assert.Contains("Wydziały", s.GetPublicationPlacesDictionariesNames());
            // Creating a dictionary under a name that already exists is refused.
            var exists = Assert.Throws<SollalorUserException>(() => s.CreatePublicationPlaceFieldDictionary("Wydziały"));
            Assert.Contains(ErrorMessage.DICTIONARY_ALREADY_EXISTS.ToString(), exists.Message);

            s.AddPublicationPlaceDictionaryWord("Wydziały", new WordVO("Wydział Finansowy", "WF"));
            s.EditPublicationPlaceFieldDictionaryElement("Wydziały", new WordVO("Wydział Finansowy", "WF"), new WordVO("Wydział Budżetu", "WB"));
            var elements = s.GetPublicationPlaceDictionaryElements("Wydziały");
            Assert.Equal("WB", elements.DictionaryElements.Single().ShortName);
            // The edit is checked both through the service and in storage, past the cache.
            Assert.Equal("WB", Stored("Wydziały").Single().ShortName);
            s.DeletePublicationPlaceFieldDictionaryElement("Wydziały", new WordVO("Wydział Budżetu", "WB"));
            Assert.Empty(s.GetPublicationPlaceDictionaryElements("Wydziały").DictionaryElements);
            // The deleted element is gone from storage as well as from the service view.
            Assert.Empty(Stored("Wydziały"));

            // Removing the dictionary drops its name from the list of publication place
            // dictionaries.
            s.DeletePublicationPlaceFieldDictionary("Wydziały");
            Assert.DoesNotContain("Wydziały", s.GetPublicationPlacesDictionariesNames());
        }
    }
}
