using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;

namespace Backend.Tests.Security
{
    /// <summary>
    /// The security tables as an installation leaves them: an empty database on which 007's
    /// GatewaySystem has created Admin, Gosc, the three system roles, the Administration task and
    /// the security resources. Each test logs in as its own user: Gateway caches a user's entity
    /// by login for the life of the process.
    /// </summary>
    internal static class SecurityDatabase
    {
        public static void Initialize()
        {
            TestDatabase.Reset();
            new GatewaySystem().Initialize();
        }

        /// <summary>A user of the application (password as given) holding the role, besides "Wszyscy".</summary>
        public static void AddUser(string login, string password, string role)
        {
            var editor = new GatewayEditor();
            editor.AddUser(login, password, UserTypes.GARRIZA);
            if (role != null)
                editor.AssignRoleToUser(login, role);
        }

        /// <summary>The user's tokens that are live now (StartDate &lt;= now &lt;= EndDate).</summary>
        public static TokenCollection LiveTokens(string login)
        {
            var tokens = new TokenCollection();
            tokens.GetMulti((TokenFields.UserId == GatewayHelpers.GetUserByName(login).Id)
                & (TokenFields.StartDate <= DateTime.Now) & (TokenFields.EndDate >= DateTime.Now));
            return tokens;
        }

        /// <summary>
        /// Runs the action inside a web request for the page and query, with an InProc session
        /// (test only: the tests run outside ASP.NET), and returns what it wrote to the response.
        /// It runs in an ASP.NET application domain on a folder whose web.config is the tests'
        /// configuration (the web application reads its settings there) and whose bin is the
        /// test output.
        /// </summary>
        public static string InWebRequest(string page, string query, CrossAppDomainDelegate action)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string folder = Path.Combine(Path.GetTempPath(), "backend-tests-web" + bin.Replace('/', '_'));
            Directory.CreateDirectory(folder);
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(folder, "web.config"), true);
            if (!Directory.Exists(Path.Combine(folder, "bin")))
                Process.Start("ln", "-s " + bin + " " + Path.Combine(folder, "bin")).WaitForExit();
            var host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", folder);
            return host.Run(page, query, action);
        }

        public sealed class WebHost : MarshalByRefObject
        {
            public string Run(string page, string query, CrossAppDomainDelegate action)
            {
                var output = new StringWriter();
                var context = new HttpContext(new SimpleWorkerRequest(page, query, output));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test-session",
                    new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                HttpContext.Current = context;
                try { action(); }
                catch (Exception e) { throw new Exception(e.ToString()); } // xunit's exceptions don't cross domains
                context.Response.Flush();
                return output.ToString();
            }
        }
    }
}
