using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace Backend.Tests.Support
{
    /// <summary>
    /// The web application (016 folder) served by .ci/start-web on http://127.0.0.1:8080/, started once for the
    /// tests of the "Web" collection and stopped after them, on a database installed by the README's commands
    /// (the schema as .ci/start-db loads it, then .ci/install-web). Requests share one cookie container,
    /// so they share one ASP.NET session.
    /// </summary>
    public sealed class WebApplication : IDisposable
    {
        public const string BaseUrl = "http://127.0.0.1:8080/";

        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient _client;

        public WebApplication()
        {
            TestDatabase.Reset();
            var appData = Path.Combine(FindRoot(), "016_ELDETECSOLLALORWebService", "App_Data");
            if (Directory.Exists(appData)) Directory.Delete(appData, true);
            RunScript("install-web");
            RunScript("start-web");
            _client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { Timeout = TimeSpan.FromMinutes(30) };
        }

        /// <summary>GET of a path below the application's root, e.g. "Starter.aspx?type=TEST"; returns the body.</summary>
        public string Get(string pathAndQuery)
        {
            using (var response = _client.GetAsync(BaseUrl + pathAndQuery).Result)
                return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>POST of a body (e.g. JSON to Gateway.aspx) to a path below the application's root; returns the answer's body.</summary>
        public string Post(string path, string body, string contentType = "application/json")
        {
            using (var content = new StringContent(body, Encoding.UTF8, contentType))
            using (var response = _client.PostAsync(BaseUrl + path, content).Result)
                return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts a SOAP 1.1 envelope to an .asmx service: calls method (in the service's XML namespace) with the
        /// given parameter elements, and returns the answering envelope (a fault too).
        /// </summary>
        public string PostSoap(string asmx, string xmlNamespace, string method, string parametersXml = "")
        {
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                "<soap:Body><" + method + " xmlns=\"" + xmlNamespace + "\">" + parametersXml + "</" + method + "></soap:Body></soap:Envelope>";
            var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + asmx)
            {
                Content = new StringContent(envelope, Encoding.UTF8, "text/xml")
            };
            // ASMX's action: the namespace, a slash unless it ends with one, and the method.
            request.Headers.Add("SOAPAction", "\"" + xmlNamespace + (xmlNamespace.EndsWith("/") ? "" : "/") + method + "\"");
            using (request)
            using (var response = _client.SendAsync(request).Result)
                return response.Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            _client.Dispose();
            RunScript("stop-web");
        }

        /// <summary>The checkout's root folder (the one holding .ci/).</summary>
        public static string FindRoot()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, ".ci", "start-web")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new FileNotFoundException(".ci/start-web");
            return root;
        }

        private static void RunScript(string name)
        {
            var root = FindRoot();
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, ".ci", name) + "\"")
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(300000) || process.ExitCode != 0)
                    throw new InvalidOperationException(".ci/" + name + " failed: " + output + error.Result);
            }
        }
    }

    /// <summary>The tests that call the web application: [Collection("Web")] on a class, WebApplication in its constructor.</summary>
    [CollectionDefinition("Web")]
    public class WebCollection : ICollectionFixture<WebApplication>
    {
    }
}
