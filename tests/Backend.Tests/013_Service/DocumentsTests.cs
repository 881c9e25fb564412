using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Service.VO;
using Xunit;

namespace Backend.Tests.Service
{
    [Collection("Service")]
    public class DocumentsTests
    {
        private readonly ServiceFixture fixture;
        public DocumentsTests(ServiceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void Document_is_saved_and_read_back()
        {
            var s = fixture.Service;
            var place = s.GetPublicationPlacePrototypes().Single(p => p.Name == "Niepublikowane");
            var type = new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, "Uchwała");
            var doc = fixture.NewDocument(type, new Dictionary<string, object>
            {
                { "Tytuł", "Uchwała w sprawie budżetu" },
                { "Miejsce publikacji", new PublicationPlaceVO { Prototype = place, FieldValue1 = "2015", FieldValue2 = "7", FieldValue3 = "12" } },
                { "Data dokumentu", ServiceFixture.Date(2015, 7, 14) },
            });
            var saved = s.SaveMetaDocument(doc, false);
            Assert.True(saved.ID > 0);
            var read = s.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { saved.ID } }).Single();
            Assert.Equal("Uchwała w sprawie budżetu", read.GetDocumentTitle());
        }
    }
}
