/*
 * Exercises the document operations of the service facade through the shared ServiceFixture. The
 * tests cover saving resolutions and reading them back by id, signature, kind and place filters,
 * and full-text queries. They also cover paging sorted by modification time, changing a document's
 * type, deleting it, and publication-place prototypes with document counts, yearbooks, uniqueness
 * and write permissions. Results are narrowed to the ids or places each test creates, so that
 * documents saved by other tests through the same fixture do not change the outcome. The Service
 * collection keeps these classes from running in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;
using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using Documents = ELDETEC.SOLLALOR.Service.Modules.Documents;

namespace Backend.Tests.Service
{
    /// <summary>Documents with fields and a publication place (ServiceFacade; with the place counts and yearbook).</summary>
    [Collection("Service")]
    public class DocumentsTests
    {
        /// <summary>
        /// Shared fixture that provides the service, the login helper and SaveResolution.
        /// </summary>
        private readonly ServiceFixture fixture;
        public DocumentsTests(ServiceFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// The resolution document type, used for the kind filter below.
        /// </summary>
        private static readonly MetaDocumentTypeVO Resolution = ServiceFixture.Resolution;

        /// <summary>
        /// Year and number fill the place's fields. With no place given, the fixture's default
        /// place is used, so year 2015 and number 7 yield the signature "Niepublik.2015.7.1".
        /// </summary>
        private MetaDocumentVO Save(string title, string year, string number, DateTime date, PublicationPlacePrototypeVO place = null)
        {
            return fixture.SaveResolution(title, year, number, date, place);
        }

        /// <summary>
        /// Returns a list rather than a single document, so that a deleted id shows up as an empty
        /// result instead of an exception.
        /// </summary>
        private List<MetaDocumentVO> ById(long id)
        {
            return fixture.Service.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { id } });
        }

        [Fact]
        public void Document_is_saved_and_found_by_id_signature_filter_and_text()
        {
            var saved = Save("Uchwała w sprawie budżetu gminy", "2015", "7", new DateTime(2015, 7, 14));
            Assert.True(saved.ID > 0);

            var read = ById(saved.ID).Single();
            Assert.Equal("Uchwała w sprawie budżetu gminy", read.GetDocumentTitle());
            Assert.Equal(new DateTime(2015, 7, 14), read.GetDocumentDate());
            // The short place is the place shortcut, then year, number and position 1.
            Assert.Equal("Niepublik.2015.7.1", read.GetShortPublicationPlace());
            Assert.NotNull(read.GetDocumentNextNumber());

            Assert.Equal(saved.ID, Documents.GetMetaDocumentBySignature("Niepublik.2015.7.1").ID);
            // An unknown signature, differing only in the number, yields null rather than an
            // exception.
            Assert.Null(Documents.GetMetaDocumentBySignature("Niepublik.2015.8.1"));

            // Kind and place filters combine, and Single checks that only the saved document has
            // this kind and exact place.
            var byKindAndPlace = fixture.Service.GetMetaDocuments(new FilterCarrierVO
            {
                Kinds = new List<MetaDocumentTypeVO> { Resolution },
                PublicationPlaces = new List<PublicationPlaceVO> { read.GetPublicationPlaceVO() }
            });
            Assert.Equal(saved.ID, byKindAndPlace.Single().ID);

            // The query language supports AND and NOT. The title contains both words, so AND finds
            // the document and "budżetu NOT gminy" leaves it out.
            var byText = fixture.Service.GetMetaDocuments(new FilterCarrierVO { FilesQuery = "budżetu AND gminy" });
            Assert.Contains(byText, d => d.ID == saved.ID);
            Assert.DoesNotContain(fixture.Service.GetMetaDocuments(new FilterCarrierVO { FilesQuery = "budżetu NOT gminy" }), d => d.ID == saved.ID);
        }

        [Fact]
        public void Pages_list_the_last_modified_documents_first()
        {
            var older = Save("Pierwsza", "2016", "1", new DateTime(2016, 1, 4));
            System.Threading.Thread.Sleep(1100); // modification times are stored to the second
            var newer = Save("Druga", "2016", "2", new DateTime(2016, 1, 5));

            // Outside a web request there is no session to keep pages in: the proxy's own store.
            DocumentsPageProxy.UseAlternativeStorage = true;
            // The first call takes a bare filter and returns a page object holding the total
            // count. That object is then edited and passed back to fetch specific pages.
            var page = fixture.Service.GetMetaDocumentsPage(new FilterCarrierVO { Identifiers = new List<long> { older.ID, newer.ID } });
            Assert.Equal(2, page.DocumentsCount);
            // One document per page, sorted by last modification time with the newest first, so
            // page 0 holds the newer document and page 1 the older.
            page.DocumentsPerPage = 1;
            page.CurrentPageNumber = 0;
            page.OrderByFieldName = "Data ostatniej modyfikacji";
            page.SortOrder = SortOrder.Descending;
            var first = fixture.Service.GetMetaDocumentsPage(page);
            Assert.Equal(newer.ID, first.CurrentPageDocuments.Single().ID);
            first.CurrentPageNumber = 1;
            Assert.Equal(older.ID, fixture.Service.GetMetaDocumentsPage(first).CurrentPageDocuments.Single().ID);

            // A page of the phrase tree's documents, sorted the same way.
            var phrasePage = fixture.Service.GetMetaDocumentsPage(new FilterCarrierVO { Phrases = new List<PhraseVO> { new PhraseVO { Name = "Hasła" } } });
            phrasePage.OrderByFieldName = "Data ostatniej modyfikacji";
            phrasePage.SortOrder = SortOrder.Descending;
            // For a phrase filter, the returned page carries the current phrase alongside its
            // documents.
            Assert.NotNull(fixture.Service.GetMetaDocumentsPage(phrasePage).CurrentPagePhrase);
        }

        [Fact]
        public void Document_changes_type_and_is_deleted()
        {
            var saved = Save("Projekt uchwały", "2017", "3", new DateTime(2017, 3, 1));
            // Same secondary type "Uchwała", but the primary type becomes project.
            var project = new MetaDocumentTypeVO(MetaDocumentType.SollalorProject, "Uchwała");

            var changed = fixture.Service.ChangeMetaDocumentType(saved, project, false);
            Assert.Equal(MetaDocumentType.SollalorProject, ById(changed.ID).Single().Type.PrimaryType);

            // The document is reread before deletion so that the call gets its current stored
            // state.
            fixture.Service.DeleteMetaDocument(ById(changed.ID).Single());
            // An empty list after deletion confirms the id no longer resolves.
            Assert.Empty(ById(saved.ID));
        }

        [Fact]
        public void Places_count_their_documents_give_yearbooks_and_a_unique_place_is_not_used_twice()
        {
            var s = fixture.Service;
            // A unique place with three fields (year, number, position), the other three left
            // empty, and full access for the "Wszyscy" group.
            var prototype = s.AddPublicationPlacePrototype(new PublicationPlacePrototypeVO
            {
                Name = "Dziennik Gminy",
                Shortcut = "Dz.G.",
                IsPublicationPlaceUnique = true,
                Field1 = new PublicationPlaceFieldPrototypeVO("Rok", PublicationPlaceFieldType.Year),
                Field2 = new PublicationPlaceFieldPrototypeVO("Numer", PublicationPlaceFieldType.Text),
                Field3 = new PublicationPlaceFieldPrototypeVO("Pozycja", PublicationPlaceFieldType.Text),
                Field4 = new PublicationPlaceFieldPrototypeVO(),
                Field5 = new PublicationPlaceFieldPrototypeVO(),
                Field6 = new PublicationPlaceFieldPrototypeVO(),
                AccessList = new List<AccessVO> { new AccessVO { Group = "Wszyscy", Allow = AccessType.Read | AccessType.Write | AccessType.Execute } }
            });
            Save("Uchwała A", "2018", "1", new DateTime(2018, 2, 1), prototype);
            // The year field says 2018 but the document date is in 2019. The yearbook lists 2018
            // and 2019, so it is built from document dates rather than from the place's year
            // field.
            Save("Uchwała B", "2018", "2", new DateTime(2019, 3, 1), prototype);

            Assert.Equal(2, s.GetDocumentsInPublicationPlace(prototype));
            Assert.Contains(s.GetUsedPublicationPlacePrototypes(), p => p.ID == prototype.ID);
            var yearbook = s.GetYearbook(prototype);
            Assert.Equal(new[] { 2018, 2019 }, yearbook.Dates.Select(d => d.Year).ToArray());

            // "2018", "1" repeats the fields of Uchwała A in a unique place, so the save is
            // refused. The count stays at 2, which shows the refused document is not stored.
            var ex = Assert.Throws<SollalorUserException>(() => Save("Uchwała C", "2018", "1", new DateTime(2018, 2, 2), prototype));
            Assert.Equal(SollalorUserException.DOCUMENT_WITH_THE_SAME_PUBLICATION_PLACE, ex.GetExceptionInfo());
            Assert.Equal(2, s.GetDocumentsInPublicationPlace(prototype));
        }

        [Fact]
        public void A_reader_may_not_save_a_document_in_a_place_only_editors_may_write()
        {
            var s = fixture.Service;
            // Administrators and editors get full access, while ordinary users get read only.
            var editorsOnly = s.AddPublicationPlacePrototype(new PublicationPlacePrototypeVO
            {
                Name = "Rejestr Redakcji",
                Shortcut = "Red.",
                Field1 = new PublicationPlaceFieldPrototypeVO("Rok", PublicationPlaceFieldType.Year),
                Field2 = new PublicationPlaceFieldPrototypeVO("Numer", PublicationPlaceFieldType.Text),
                Field3 = new PublicationPlaceFieldPrototypeVO("Pozycja", PublicationPlaceFieldType.Text),
                Field4 = new PublicationPlaceFieldPrototypeVO(),
                Field5 = new PublicationPlaceFieldPrototypeVO(),
                Field6 = new PublicationPlaceFieldPrototypeVO(),
                AccessList = new List<AccessVO>
                {
                    new AccessVO { Group = "Administrator systemowy", Allow = AccessType.All },
                    new AccessVO { Group = "Redaktor", Allow = AccessType.All },
                    new AccessVO { Group = "Użytkownik", Allow = AccessType.Read }
                }
            });
            try
            {
                // Gosc is logged in so that the save runs with reader rights only.
                fixture.Login("Gosc", "Gosc");
                var ex = Assert.Throws<SollalorUserException>(() => Save("Notatka czytelnika", "2020", "1", new DateTime(2020, 1, 1), editorsOnly));
                Assert.Contains(ErrorMessage.DocumentWritePermissionDeniedTitle.ToString(), ex.Message);
            }
            finally
            {
                // Admin is restored in finally, so that later tests on the shared fixture run with
                // full rights even if an assertion fails.
                fixture.Login("Admin", "Admin");
            }
            // The refused save left nothing in the place.
            Assert.Equal(0, s.GetDocumentsInPublicationPlace(editorsOnly));
        }
    }
}
