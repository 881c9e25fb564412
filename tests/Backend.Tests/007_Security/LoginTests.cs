/*
 * Logs users in and out through GatewayStarter on a freshly initialized security database. It
 * checks the tokens left live, the logged user in the application context, and the exception
 * message for each refusal. A login issues a token and sets the context, and a later login of the
 * same user replaces the live token. The logout test runs inside an ASP.NET application domain,
 * where the credentials and the client id are kept in the session.
 */
using System;
using System.Linq;
using System.Security;
using System.Web;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using Xunit;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;

namespace Backend.Tests.Security
{
    /// <summary>007 GatewayStarter: the local login (password checked here), its refusals and the logout.</summary>
    public class LoginTests
    {
        public LoginTests()
        {
            SecurityDatabase.Initialize();
        }

        [Fact]
        public void Login_issues_a_token_and_puts_the_user_in_the_context_and_a_second_login_ends_the_first()
        {
            SecurityDatabase.AddUser("jan", "Tajne.12", "Administrator");

            new GatewayStarter().Login("jan", "Tajne.12");

            TokenEntity token = SecurityDatabase.LiveTokens("jan").Single();
            Assert.Equal(3600, (token.EndDate.Value - token.StartDate).TotalSeconds, 3); // DefaultLoginTime
            Assert.Equal("NULL FLUORINE CURRENT CONTEXT", token.ClientInstanceId);      // no Flex client
            Assert.Equal("jan", AppContext.CurrentLoggedUserWithoutDomain);
            // The context's credentials carry the id of the token that was just issued.
            Assert.Equal(token.Id, AppContext.GetAppCredentials().UserTokenId);

            new GatewayStarter().Login("JAN", "Tajne.12"); // the login is found whatever its case
            // The earlier token is no longer live, and exactly one live token remains.
            Assert.NotEqual(token.Id, SecurityDatabase.LiveTokens("jan").Single().Id);
        }

        [Fact]
        public void Login_is_refused_for_a_wrong_password_an_inactive_user_a_user_only_in_Wszyscy_and_an_LDAP_user_while_LDAP_is_off()
        {
            var editor = new GatewayEditor();
            SecurityDatabase.AddUser("anna", "Tajne.12", "Administrator");
            SecurityDatabase.AddUser("piotr", "Tajne.12", "Administrator");
            UserVO piotr = new GatewayInfo().GetUser("piotr");
            piotr.IsActive = false;
            editor.SaveUser(piotr);
            // This user holds only "Wszyscy", and the next one is an LDAP user who is given a
            // role.
            SecurityDatabase.AddUser("ewa", "Tajne.12", null);
            editor.AddUser("marek", "Tajne.12", UserTypes.LDAP);
            editor.AssignRoleToUser("marek", "Administrator");

            Func<string, string, string> refusal = (login, password) =>
                Assert.Throws<SecurityException>(() => new GatewayStarter().Login(login, password)).Message;
            // This password differs from the right one only in the case of its first letter, so
            // passwords are compared with case.
            Assert.Equal("SecurityException|Invalid username or password", refusal("anna", "tajne.12"));
            Assert.Equal("SecurityException|User is deactivated", refusal("piotr", "Tajne.12"));
            Assert.Equal("SecurityException|Too low role privileges", refusal("ewa", "Tajne.12"));
            Assert.Equal("SecurityException|LDAP mode is off", refusal("marek", "Tajne.12"));
            // An unknown login throws ItemNotFoundException rather than a SecurityException.
            Assert.Throws<ItemNotFoundException>(() => new GatewayStarter().Login("nikt", "Tajne.12"));
            // None of the refused logins leaves a live token.
            Assert.Empty(SecurityDatabase.LiveTokens("anna").Concat(SecurityDatabase.LiveTokens("piotr"))
                .Concat(SecurityDatabase.LiveTokens("ewa")).Concat(SecurityDatabase.LiveTokens("marek")));
        }

        [Fact]
        public void Logout_in_a_web_session_ends_the_token_of_the_sessions_client()
        {
            SecurityDatabase.AddUser("jan", "Tajne.12", "Administrator");
            // The action runs in another application domain, so the check afterwards reads the
            // live tokens from the shared database.
            SecurityDatabase.InWebRequest("Gateway.aspx", "", LoginAndLogoutInTheSession);
            Assert.Empty(SecurityDatabase.LiveTokens("jan"));
        }

        private static void LoginAndLogoutInTheSession()
        {
            AppContext.NewSession(); // Global.asax, when the session starts
            var starter = new GatewayStarter();
            starter.Login("jan", "Tajne.12");
            TokenEntity token = SecurityDatabase.LiveTokens("jan").Single();
            Assert.Equal("jan", AppContext.CurrentLoggedUserWithoutDomain); // the credentials live in the session

            // The client id that GetCurrentClientUserLogin caches in the session during a Flex call.
            HttpContext.Current.Session["GarrizaFlexCurrentClientId"] = token.ClientInstanceId;
            // Logout ends the token whose client id is stored in the session.
            starter.Logout();

            Assert.Empty(SecurityDatabase.LiveTokens("jan"));
            Assert.False(AppContext.GetAppCredentials().IsUserLogged());
            // A second logout in the same session is refused with its own message.
            Assert.Equal("SECURITY_EXCEPTION_2|Session already expired", Assert.Throws<SecurityException>(() => starter.Logout()).Message);
        }
    }
}
