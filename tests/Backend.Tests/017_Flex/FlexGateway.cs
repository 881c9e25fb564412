using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using Backend.Tests.Support;
using ELDETEC.Savant.Security;
using ELDETEC.SOLLALOR.Service.Initialization;
using FluorineFx;
using FluorineFx.Host;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;

namespace Backend.Tests.Flex
{
    /// <summary>
    /// 017's services behind the FluorineFx stand-in's Gateway.aspx handler, as the web application serves
    /// them (behind the licence gate, which refuses every login in the running application): an ASP.NET application
    /// domain on the tests' configuration, whose bin is the test output (017, the stand-in), takes JSON
    /// bodies in named sessions; a new session runs AppContext.NewSession() as Global.asax does. The
    /// database is installed there as 008 Setup does (Initializer.Initialize: Admin/Admin, roles, types).
    /// </summary>
    public sealed class FlexGateway : IDisposable
    {
        private readonly Host _host;

        public FlexGateway() : this(null)
        {
        }

        /// <summary>On the web application's Web.config and its installed database and indexes, when given; else on the tests' configuration, installed here.</summary>
        internal FlexGateway(string webConfig)
        {
            if (webConfig == null)
            {
                var root = ConfigurationManager.AppSettings["RootPath"];
                if (Directory.Exists(root)) Directory.Delete(root, true); // no license.xml
                Directory.CreateDirectory(ConfigurationManager.AppSettings["TempPath"]);
                TestDatabase.Reset();
            }

            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string folder = Path.Combine(Path.GetTempPath(), "backend-tests-flex" + (webConfig == null ? "" : "-web") + bin.Replace('/', '_'));
            Directory.CreateDirectory(folder);
            File.Copy(webConfig ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(folder, "web.config"), true);
            if (!Directory.Exists(Path.Combine(folder, "bin")))
                Process.Start("ln", "-s " + bin + " " + Path.Combine(folder, "bin")).WaitForExit();
            _host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", folder);
            if (webConfig == null)
                _host.Install();
        }

        /// <summary>Posts the body to Gateway.aspx in the named session; returns the answer's "result", or throws the "error" as a GatewayError.</summary>
        public object Call(string session, string body)
        {
            var answer = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(_host.Post(session, body));
            if (answer.ContainsKey("error"))
                throw new GatewayError((string)answer["error"]);
            return answer["result"];
        }

        public object Call(string session, string service, string method, params object[] args)
        {
            var serializer = new JavaScriptSerializer();
            return Call(session, serializer.Serialize(new Dictionary<string, object> { { "service", service }, { "method", method }, { "args", args } }));
        }

        public void Dispose()
        {
        }

        public sealed class Host : MarshalByRefObject
        {
            private static readonly Dictionary<string, HttpSessionStateContainer> Sessions = new Dictionary<string, HttpSessionStateContainer>();

            /// <summary>In the application's domain, whose caches must not outlive the installed database (the tests' domain installs it for 013).</summary>
            public void Install()
            {
                Initializer.Initialize();
            }

            public string Post(string session, string body)
            {
                var output = new StringWriter();
                var context = new HttpContext(new PostRequest(body, output));
                HttpSessionStateContainer state;
                bool isNew = !Sessions.TryGetValue(session, out state);
                if (isNew)
                    Sessions[session] = state = new HttpSessionStateContainer(session, new SessionStateItemCollection(),
                        new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
                SessionStateUtility.AddHttpSessionStateToContext(context, state);
                HttpContext.Current = context;
                // As the ASP.NET pipeline does for each request: the thread's principal is the request's (anonymous) user.
                Thread.CurrentPrincipal = context.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
                if (isNew)
                    AppContext.NewSession();
                new GatewayHandler().ProcessRequest(context);
                context.Response.Flush();
                HttpContext.Current = null;
                return output.ToString();
            }

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }

        private sealed class PostRequest : SimpleWorkerRequest
        {
            private readonly byte[] _body;

            public PostRequest(string body, TextWriter output) : base("Gateway.aspx", "", output)
            {
                _body = Encoding.UTF8.GetBytes(body);
            }

            public override string GetHttpVerbName() { return "POST"; }
            public override byte[] GetPreloadedEntityBody() { return _body; }
            public override int GetPreloadedEntityBodyLength() { return _body.Length; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentLength) return _body.Length.ToString();
                if (index == HeaderContentType) return "application/json";
                return base.GetKnownRequestHeader(index);
            }
        }
    }

    public class GatewayError : Exception
    {
        public GatewayError(string message) : base(message) { }
    }

    /// <summary>
    /// The login behind the licence gate, as 003's DoAuthentication calls it once a licence is accepted:
    /// 007 GatewayStarter inside a gateway call (the session's client id, its credentials). No licence can
    /// be made here, so the tests log in through this service instead of {"command": "login"}.
    /// </summary>
    [RemotingService("BehindTheLicenceGate")]
    public class BehindTheLicenceGate
    {
        public void Login(string login, string password)
        {
            new GatewayStarter().Login(login, password);
        }
    }
}
