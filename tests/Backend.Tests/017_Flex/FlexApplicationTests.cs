using Backend.Tests.Support;
using Xunit;

namespace Backend.Tests.Flex
{
    /// <summary>
    /// Gateway.aspx in the running web application: 016's Web.config registers the FluorineFx stand-in's
    /// handler and names 017's AuthenticationHandler as the login command, and 016's bin holds 017. No
    /// licence can be made here, so nobody logs in: what needs a licence or a logged user is refused.
    /// </summary>
    [Collection("Web")]
    public class FlexApplicationTests
    {
        private readonly WebApplication _web;

        public FlexApplicationTests(WebApplication web)
        {
            _web = web;
        }

        private string Call(string service, string method, string args = "")
        {
            return _web.Post("Gateway.aspx", "{\"service\": \"" + service + "\", \"method\": \"" + method + "\", \"args\": [" + args + "]}");
        }

        [Fact]
        public void Without_a_licence_login_licence_and_modules_are_refused_and_the_client_has_no_session()
        {
            string login = _web.Post("Gateway.aspx", "{\"command\": \"login\", \"username\": \"Admin\", \"password\": \"Admin\"}");
            Assert.StartsWith("{\"error\":\"Could not find file", login);
            Assert.Contains("license.xml", login);
            Assert.Equal("{\"result\":false}", Call("AuthenticationHandler", "IsAuthenticated"));
            Assert.Contains("license.xml", Call("AuthenticationHandler", "GetLicenseStatus"));
            Assert.Contains("license.xml", Call("Startup", "GetLicenseInfo"));
            Assert.Contains("license.xml", Call("Startup", "GetModulesList"));
            Assert.Contains("{\"Key\":\"ApplicationType\",\"Value\":\"SOLLALOR\"}", Call("Startup", "GetConfigParams"));

            // No token carries this session's client id: the service layer and the logout refuse it.
            Assert.Equal("{\"error\":\"SECURITY_EXCEPTION_2|Session already expired\"}", Call("ServiceFacade", "GetKind", "\"Uchwała\""));
            Assert.Equal("{\"error\":\"SECURITY_EXCEPTION_2|Session already expired\"}", _web.Post("Gateway.aspx", "{\"command\": \"logout\"}"));
        }

        [Fact]
        public void Unknown_services_methods_and_arguments_are_answered_with_an_error()
        {
            Assert.Equal("{\"error\":\"No remoting service named Nowhere.\"}", Call("Nowhere", "GetUsers"));
            Assert.Equal("{\"error\":\"GatewayInfo has no method GetUsers taking 1 arguments.\"}", Call("GatewayInfo", "GetUsers", "1"));
            Assert.StartsWith("{\"error\":\"The arguments do not fit ServiceFacade.GetFileRequest", Call("ServiceFacade", "GetFileRequest", "\"no guid\""));
        }
    }
}
