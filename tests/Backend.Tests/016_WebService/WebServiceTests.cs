/*
 * Calls the ASMX services of the running web application over SOAP and reads the answers' XML.
 * xUnit builds a new instance for every test, so the constructor makes the importer calls only
 * while the static _phrases is still null. It stores the raw answers in static fields: phrases,
 * the Monitor place prototype, the Zarządzenie kind, and documents at positions 7, 7 again and 8.
 * The tests then inspect those stored answers or ask the Bip, signature and Flex gateway services
 * what the imports produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.WebService
{
    /// <summary>
    /// The ASMX services of the running web application (016), called over SOAP as their clients do. The
    /// importer's calls are made once (phrases, a publication place, a kind and two documents, the second
    /// one repeating the first's place) and the tests read what they answered and what the other services
    /// then find.
    /// </summary>
    [Collection("Web")]
    public class WebServiceTests
    {
        /// <summary>
        /// The SOAP namespaces the importer and bulletin service methods are called in.
        /// </summary>
        private const string Importer = "http://GARRIZA/Importer";
        private const string Bip = "http://sollalor/sollalor/";
        /// <summary>
        /// Appended after the parameters of every importer call. WrongPassword differs only by the
        /// lowercase password.
        /// </summary>
        private const string Admin = "<credentials><Login>Admin</Login><Password>Admin</Password></credentials>";
        private const string WrongPassword = "<credentials><Login>Admin</Login><Password>admin</Password></credentials>";

        /// <summary>
        /// Static, so the imports run once and every test sees the same answers; a null _phrases
        /// means nothing has been imported yet.
        /// </summary>
        private static string _phrases, _places, _kinds, _published, _samePlace, _unpublished;
        private readonly WebApplication _web;

        public WebServiceTests(WebApplication web)
        {
            _web = web;
            if (_phrases != null)
                return;
            _phrases = Import("AddPhrases", "<phrases>" + Phrase("Prawo", "Hasła") + Phrase("Podatki", "Hasła/Prawo") + "</phrases>");
            // The prototype has Rok, an autonumbered Pozycja and the dictionary field Organ, with
            // unique signatures. The documents fill these with 2024, a position and Rada, giving
            // signatures such as MP 2024/7/Rada.
            _places = Import("AddPublicationPlacesPrototypes", "<publicationPlacePrototypes><PublicationPlacePrototypeDTO>" +
                "<Name>Monitor</Name><Shortcut>MP</Shortcut><Separator1> </Separator1><Separator2>/</Separator2><Separator3>/</Separator3>" +
                "<Field1Name>Rok</Field1Name><Field1Type>Rok</Field1Type><Field2Name>Pozycja</Field2Name><Field2Type>Autonumerowane</Field2Type>" +
                "<Field3Name>Organ</Field3Name><Field3Type>Słownik</Field3Type><IsSignatureUnique>true</IsSignatureUnique>" +
                "</PublicationPlacePrototypeDTO></publicationPlacePrototypes>");
            // Tytuł is already installed, so the reply must say it exists; Sygnatura sprawy is new
            // and gets created and assigned.
            _kinds = Import("AddKinds", "<kinds><KindDTO><Name>Zarządzenie</Name><AssignedFields>" +
                "<FieldPrototypeDTO><Name>Sygnatura sprawy</Name><FieldType>Text</FieldType></FieldPrototypeDTO>" +
                "<FieldPrototypeDTO><Name>Tytuł</Name><FieldType>Text</FieldType></FieldPrototypeDTO></AssignedFields></KindDTO></kinds>");
            // Order matters. The second document repeats position 7 and must be refused because
            // the first already holds that place. The third uses position 8 and is not published
            // in the bulletin.
            _published = Import("AddMetaDocument", Document("7", "Zarządzenie w sprawie ceny", true, Phrase("Prawo", "Hasła")));
            _samePlace = Import("AddMetaDocument", Document("7", "Drugie zarządzenie", true, ""));
            _unpublished = Import("AddMetaDocument", Document("8", "Zarządzenie robocze", false, ""));
        }

        [Fact]
        public void GarrizaServiceFindsADocumentBySignature()
        {
            // The ID found by signature must equal the ID of the only document the bulletin lists.
            long id = Id("MP 2024/7/Rada");
            var published = Bips(_web.PostSoap("BipService.asmx", Bip, "GetAllDocuments")).Single();
            Assert.Equal(published.Element(published.Name.Namespace + "ID").Value, id.ToString());
            // A lowercase shortcut still finds the position 8 document, which was imported later
            // and so has a larger ID. A blank signature answers -1, and a signature with no
            // document answers -2.
            Assert.True(Id("mp 2024/8/Rada") > id);
            Assert.Equal(-1, Id("   "));
            Assert.Equal(-2, Id("MP 2024/9/Rada"));
        }

        [Fact]
        public void BipServiceListsThePublishedDocumentsAndGivesFileAddresses()
        {
            // Only one document is listed: position 8 is unpublished, and the duplicate at
            // position 7 was refused.
            var all = Bips(_web.PostSoap("BipService.asmx", Bip, "GetAllDocuments"));
            Assert.Equal(new[] { "Zarządzenie w sprawie ceny" }, all.Select(d => Value(d, "Title")));
            Assert.Equal("MP 2024/7/Rada", Value(all[0], "PublicationPlace"));
            Assert.Equal("Zarządzenie", Value(all[0], "DocumentType"));
            Assert.Equal("2024-03-01T00:00:00", Value(all[0], "DocumentDate"));
            Assert.Equal("Admin", Value(all[0], "BipPublishedUser"));

            // Since yesterday, the document imported today comes back once. A far-future date
            // gives a proper response that holds no documents.
            var since = "<since>" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-ddTHH:mm:ss") + "</since>";
            Assert.Single(Bips(_web.PostSoap("BipService.asmx", Bip, "GetDocuments", since)));
            var none = _web.PostSoap("BipService.asmx", Bip, "GetDocuments", "<since>2999-01-01T00:00:00</since>");
            Assert.Contains("<GetDocumentsResponse", none);
            Assert.Empty(Bips(none));

            // An upload ID from the importer becomes a download.aspx address whose REQUEST_ID is a
            // GUID. An unknown GUID and a non-GUID ID each produce a SOAP fault.
            var upload = Import("GetFileUploadId", "<fileSize>1000</fileSize>");
            var url = All(_web.PostSoap("BipService.asmx", Bip, "GetFileURL", "<fileId>" + All(upload, "FileGuid").Single() + "</fileId>"), "GetFileURLResult").Single();
            Assert.StartsWith(WebApplication.BaseUrl + "download.aspx?REQUEST_ID=", url);
            // Throws, and so fails the test, if the text after the first '=' is not a GUID.
            Guid.Parse(url.Substring(url.IndexOf('=') + 1));
            Assert.Contains("soap:Fault", _web.PostSoap("BipService.asmx", Bip, "GetFileURL", "<fileId>" + Guid.NewGuid() + "</fileId>"));
            Assert.Contains("soap:Fault", _web.PostSoap("BipService.asmx", Bip, "GetFileURL", "<fileId>plik</fileId>"));
        }

        [Fact]
        public void ImporterTestsTheConnectionAndTheCredentials()
        {
            Assert.Equal(new[] { "OK" }, All(_web.PostSoap("ImporterService.asmx", Importer, "TestConnection"), "Message"));

            // A correct login answers with both a login and a logout message. A wrong password
            // returns the SecurityException text and the failed-login message. Missing credentials
            // return only the empty-parameter message.
            var good = _web.PostSoap("ImporterService.asmx", Importer, "TestAuthorization", Admin);
            Assert.Equal(new[] { "false" }, All(good, "IsErrorResponse"));
            Assert.Equal(new[] { "Logowanie się powiodło.", "Wylogowanie się powiodło." }, All(good, "Message"));

            var bad = _web.PostSoap("ImporterService.asmx", Importer, "TestAuthorization", WrongPassword);
            Assert.Equal(new[] { "true" }, All(bad, "IsErrorResponse"));
            Assert.Equal(new[] { "SecurityException|Invalid username or password", "Logowanie się NIE POWIODŁO." }, All(bad, "Message"));

            var none = _web.PostSoap("ImporterService.asmx", Importer, "TestAuthorization");
            Assert.Equal(new[] { "Parametr 'credentials' jest pusty!" }, All(none, "Message"));
        }

        [Fact]
        public void ImporterAddsPhrasesPublicationPlacesAndKinds()
        {
            // One "Hasło dodane" per phrase. The place call reports the prototype and then the
            // place, and the kind call reports each field in the order it was listed.
            Assert.Equal(new[] { "Hasło dodane", "Hasło dodane" }, All(_phrases, "Message"));
            Assert.Equal(new[] { "Słownik Miejsca Publikacji dodany", "Miejsce Publikacji dodane" }, All(_places, "Message"));
            Assert.Equal(new[] {
                "Rodzaj dokumentu dodany",
                "Pole 'Sygnatura sprawy' dodane do bazy danych.",
                "Pole 'Sygnatura sprawy' zostało przypisane do rodzaju 'Zarządzenie'.",
                "Pole 'Tytuł' jest już w bazie danych. Nie trzeba go tworzyć.",
                "Pole 'Tytuł' jest już w bazie danych i jest przypisane do rodzaju 'Zarządzenie'. Nie trzeba go więc już przypisywać do tego rodzaju."
            }, All(_kinds, "Message"));

            // Empty lists, and a wrong password, which ends the call before anything is added.
            Assert.Equal(new[] { "Nie dodano żadnych haseł." }, All(Import("AddPhrases", "<phrases />"), "Message"));
            Assert.Equal(new[] { "Nie dodano żadnych Miejsc Publikacji." }, All(Import("AddPublicationPlacesPrototypes", "<publicationPlacePrototypes />"), "Message"));
            // Refused with the error flag and only the security message, so Cła is not reported as
            // added.
            var refused = Import("AddPhrases", "<phrases>" + Phrase("Cła", "Hasła") + "</phrases>", WrongPassword);
            Assert.Equal(new[] { "true" }, All(refused, "IsErrorResponse"));
            Assert.Equal(new[] { "SecurityException|Invalid username or password" }, All(refused, "Message"));
        }

        [Fact]
        public void ImporterAddsADocumentOncePerPublicationPlace()
        {
            // Every message of the first document is a success, in this order: reserving position
            // 7, adding Rada to the dictionary, adding the document, and assigning the phrase.
            Assert.All(All(_published, "Type"), t => Assert.Equal("Success", t));
            Assert.Equal(new[] {
                "Zarezerwowano wartości [7] dla pola autonumerowanego",
                "Do słownika dodano element [Rada].",
                "Dokument dodany do GARRIZA",
                "Dokument przypisany do hasła [Hasła/Prawo]"
            }, All(_published, "Message"));

            // The single failure message names the publication place as the reason.
            Assert.Equal(new[] { "Failed" }, All(_samePlace, "Type"));
            Assert.Contains("ponieważ miejsce publikacji", All(_samePlace, "Message").Single());

            Assert.Contains("Dokument dodany do GARRIZA", All(_unpublished, "Message"));
            // The message for a document with no phrase is matched by its beginning only.
            Assert.Contains(All(_unpublished, "Message"), m => m.StartsWith("Dokumnet nie jest przypisany do żadnego hasła."));
        }

        [Fact]
        public void InstalledApplicationFindsADocumentByAWordOfItsTitle()
        {
            // .ci/install-web's empty synonym index is what the search opens; logged in behind the licence gate.
            var gateway = new Flex.FlexGateway(Path.Combine(WebApplication.FindRoot(), "016_ELDETECSOLLALORWebService", "Web.config"));
            // The login goes through the same gateway first, so the search that follows runs as
            // Admin.
            gateway.Call("office", "BehindTheLicenceGate", "Login", "Admin", "Admin");
            // __type names the server-side class this dictionary is read as. FilesQuery holds
            // ceny, a word from the published document's title.
            var filter = new Dictionary<string, object> { { "__type", "ELDETEC.SOLLALOR.Service.VO.FilterCarrierVO" }, { "FilesQuery", "ceny" } };
            var found = (object[])gateway.Call("office", "ServiceFacade", "GetMetaDocuments", filter);
            // Exactly one hit is expected, the position 7 document, compared through the ID the
            // signature service returns.
            Assert.Equal(Id("MP 2024/7/Rada"), Convert.ToInt64(((Dictionary<string, object>)found.Single())["ID"]));
        }

        [Fact]
        public void ImporterGivesAFileUploadId()
        {
            // The free space comes from SQL Server's sp_helpdb through System.Data.SqlClient, which cannot
            // reach PostgreSQL: the sizes stay unknown, so no space is left and the alert is on.
            var upload = Import("GetFileUploadId", "<fileSize>1000</fileSize>");
            Assert.NotEqual(Guid.Empty, Guid.Parse(All(upload, "FileGuid").Single()));
            Assert.Equal(new[] { "true" }, All(upload, "AlertLittleSpace"));
            Assert.Equal(new[] { "false" }, All(upload, "IsEnoughSpaceForFile"));
            Assert.Equal(new[] { "UWAGA! Malo miejsca w bazie danych. Zostało [0MB]." }, All(upload, "Message"));
        }

        /// <summary>
        /// Sends credentials after the method's parameters: Admin unless a test passes
        /// WrongPassword.
        /// </summary>
        private string Import(string method, string parameters, string credentials = Admin)
        {
            return _web.PostSoap("ImporterService.asmx", Importer, method, parameters + credentials);
        }

        private long Id(string signature)
        {
            // Parses the answer as a long, so the -1 and -2 cases come back as numbers that can be
            // compared.
            return long.Parse(All(_web.PostSoap("GarrizaService.asmx", "http://tempuri.org/", "GetDocumentIdBySygnature",
                "<sygnatura>" + signature + "</sygnatura>"), "GetDocumentIdBySygnatureResult").Single());
        }

        private static string Phrase(string name, string parentPath)
        {
            // ParentPath is the slash path of the parent phrase, so Podatki goes under
            // Hasła/Prawo, whose Prawo entry is added just before it in the same list.
            return "<PhraseDTO><Name>" + name + "</Name><ParentPath>" + parentPath + "</ParentPath></PhraseDTO>";
        }

        /// <summary>A document of the kind Zarządzenie in MP 2024/position/Rada, published in the bulletin or not.</summary>
        private static string Document(string position, string title, bool published, string phrases)
        {
            // The place is named by prototype name and shortcut. The position is both the
            // autonumbered Field2Value and the suffix of Sygnatura sprawy, for example SPR-7. With
            // phrases empty, the AssigneToPhrases element is left out.
            return "<metaDocument><Kind><Name>Zarządzenie</Name></Kind>" +
                "<PublicationPlace><Prototype><Name>Monitor</Name><Shortcut>MP</Shortcut></Prototype>" +
                "<Field1Value>2024</Field1Value><Field2Value>" + position + "</Field2Value><Field3Value>Rada</Field3Value></PublicationPlace>" +
                "<DocumentsDate>2024-03-01T00:00:00</DocumentsDate><Title>" + title + "</Title>" +
                "<CustomFields><FieldDTO xsi:type=\"BooleanFieldDTO\"><Prototype><Name>Opublikowany w PSI</Name><FieldType>Boolean</FieldType></Prototype>" +
                "<Value>" + (published ? "true" : "false") + "</Value></FieldDTO>" +
                "<FieldDTO xsi:type=\"StringFieldDTO\"><Prototype><Name>Sygnatura sprawy</Name><FieldType>Text</FieldType></Prototype>" +
                "<Value>SPR-" + position + "</Value></FieldDTO></CustomFields>" +
                (phrases == "" ? "" : "<AssigneToPhrases>" + phrases + "</AssigneToPhrases>") + "</metaDocument>";
        }

        private static List<string> All(string xml, string name)
        {
            // Matches by local name, so the namespaces need not be known. Values come in document
            // order, which the ordered comparisons in the tests rely on.
            return XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToList();
        }

        private static List<XElement> Bips(string xml)
        {
            // Collects every BipDocumentVO element at any depth of the response.
            return XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == "BipDocumentVO").ToList();
        }

        private static string Value(XElement document, string name)
        {
            // Looks up the child in the document element's own namespace.
            return document.Element(document.Name.Namespace + name).Value;
        }
    }
}
