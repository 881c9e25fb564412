using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>
    /// Stand-in for the Lex legal-acts server's JSON interface (res/garriza/...) that 018's
    /// LexOnlineApi calls: it answers from the acts and journals it holds.
    /// </summary>
    public sealed class LexServerStandIn : IDisposable
    {
        /// <summary>
        /// Fields are lowercase because the serializer uses them as JSON property names.
        /// ujednolicajace lists related acts returned with this one, and starts empty so it
        /// serializes as an empty array rather than null.
        /// </summary>
        public sealed class Act
        {
            public long nro;
            public string title;
            public string signature;
            public Act[] ujednolicajace = new Act[0];
        }

        private readonly LocalHttpServer server;
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        public readonly List<Act> Acts = new List<Act>();
        public readonly List<Dictionary<string, object>> Journals = new List<Dictionary<string, object>>();

        public LexServerStandIn(string root)
        {
            // Every incoming request is answered by Answer, and the server keeps a list of
            // requested URLs.
            server = new LocalHttpServer(root, Answer);
        }

        public List<string> Requests { get { return server.Requests; } }

        private string Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath;
            // Returns every journal, wrapped as result.wydawnictwa with isError false.
            if (path.EndsWith("/res/garriza/GetDziennikiResortowe"))
                return json.Serialize(new { isError = false, result = new { wydawnictwa = Journals } });
            if (path.EndsWith("/res/garriza/GetLexDocument"))
            {
                // When a signature is given it decides the lookup; otherwise nro is compared as
                // text with each act's number.
                var signature = request.QueryString["signature"];
                var nro = request.QueryString["nro"];
                var act = Acts.FirstOrDefault(a => signature != null ? a.signature == signature : a.nro.ToString() == nro);
                if (act != null)
                    return json.Serialize(new { isError = false, result = act });
                // A missing act gets isError with code 404 and the message "Nie znaleziono aktu",
                // which the service passes on in its exception.
                return json.Serialize(new { isError = true, result = new { errorCode = 404, errorMessage = "Nie znaleziono aktu", errorDescription = signature ?? nro } });
            }
            // Unknown methods get a 400 error that carries the requested path.
            return json.Serialize(new { isError = true, result = new { errorCode = 400, errorMessage = "Nieznana metoda", errorDescription = path } });
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    /// <summary>Lex integration online (018 through ServiceFacade) against the stand-in at the configured LexUrl.</summary>
    [Collection("Service")]
    public class LexTests
    {
        /// <summary>
        /// Shared fixture supplying the service.
        /// </summary>
        private readonly ServiceFixture fixture;
        public LexTests(ServiceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void Lex_acts_are_fetched_into_documents_by_signature_with_their_unified_texts()
        {
            // 015 reads the LexIntegration section when its validators run; ValidateWebConfigKeys
            // would run them all, but its connection checks use SqlClient, so the Lex ones run alone.
            AppConfigManager.Validate_LEX_MODE_KEY();
            AppConfigManager.Validate_LEX_VERSION_KEY();
            AppConfigManager.Validate_LEX_URL_KEY();
            var lexUrl = ((System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection("LexIntegration"))["LexUrl"];

            using (var lex = new LexServerStandIn(lexUrl))
            {
                // A single journal, so GetLexPublishers must return exactly one publisher.
                lex.Journals.Add(new Dictionary<string, object> { { "name", "Dziennik Urzędowy Ministra Finansów" }, { "abbrev", "Dz.Urz.MF" }, { "WydID", 7 } });
                var unified = new LexServerStandIn.Act { nro = 1002, title = "Obwieszczenie w sprawie tekstu jednolitego", signature = "Dz.U.2019.869" };
                lex.Acts.Add(new LexServerStandIn.Act { nro = 1001, title = "Ustawa o samorządzie gminnym", signature = "Dz.U.1990.16.95", ujednolicajace = new[] { unified } });
                // The unified act is also added as a top-level act so that it can be fetched on
                // its own.
                lex.Acts.Add(unified);

                var s = fixture.Service;
                Assert.True(s.IsLexIntegrationOnAndValid());
                Assert.Equal("Dz.Urz.MF", s.GetLexPublishers().Single().abbrev);

                // Yields the requested act followed by its unified text, both as Lex documents.
                var documents = s.GetLexDocuments("Dz.U.1990.16.95");
                Assert.Equal(new[] { "Ustawa o samorządzie gminnym", "Obwieszczenie w sprawie tekstu jednolitego" }, documents.Select(d => d.GetDocumentTitle()).ToArray());
                Assert.All(documents, d => Assert.Equal(MetaDocumentType.LexDocument, d.Type.PrimaryType));
                // The field under this name holds the act's Lex number, 1001.
                Assert.Equal("1001", documents[0].DocumentFieldValue("Error 1.1: NOT TO BE SHOWN"));

                // A second lookup finds the stored document instead of making another.
                Assert.Equal(documents[0].ID, s.GetLexDocument("Dz.U.1990.16.95").ID);
                // A stored Lex document can also be found by its Lex number through a filter.
                Assert.Equal(documents[0].ID, s.GetMetaDocuments(new FilterCarrierVO { LexIdentifiers = new List<long> { 1001 } }).Single().ID);
                // The link is LexUrl followed by auth.rpc with IP login and the act number as
                // docId.
                Assert.Equal(lexUrl + "auth.rpc?loginType=TYPE_IP&docId=1001", s.GetLexDocumentUrl(1001));

                var missing = Assert.Throws<SollalorUserException>(() => s.GetLexDocument("Dz.U.2000.1.1"));
                Assert.Contains("Nie znaleziono aktu", missing.Message);
            }
        }
    }
}
