/*
 * Checks that login and start-up calls are refused while no licence file exists, that a user
 * logged in through GatewayStarter is then known to AuthenticationHandler, and that the
 * configuration parameters can be read without any login. xUnit creates a new instance of the
 * class for each test, so the constructor seeds the security database with the same user before
 * every test.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Backend.Tests.Security;
using ELDETEC.Savant.Foundations.Service;
using ELDETEC.Savant.Foundations.Service.VO;
using ELDETEC.Savant.Security;
using Xunit;

namespace Backend.Tests.Foundations
{
    /// <summary>
    /// 003: the Flex client's login and start-up information. No licence can be made here: the
    /// licence gate refuses every login and module list, and the tests of the login begin behind
    /// it (007 GatewayStarter, as DoAuthentication calls it once the licence is accepted).
    /// </summary>
    public class FoundationsTests
    {
        /// <summary>
        /// Runs before every test, so each test starts from a freshly initialized security database
        /// holding this one user with the Administrator role.
        /// </summary>
        public FoundationsTests()
        {
            SecurityDatabase.Initialize();
            SecurityDatabase.AddUser("jan", "Tajne.12", "Administrator");
        }

        [Fact]
        public void Without_a_licence_file_DoAuthentication_and_the_module_list_are_refused()
        {
            var handler = new AuthenticationHandler();
            // RootPath is not set: the licence is looked for as ./license.xml.
            Assert.Throws<FileNotFoundException>(() => handler.DoAuthentication("jan", new Hashtable { { "password", "Tajne.12" } }));
            // No live token is left for the user after the refused login, so the refusal comes
            // before any token is issued.
            Assert.Empty(SecurityDatabase.LiveTokens("jan"));
            Assert.Throws<FileNotFoundException>(() => handler.GetLicenseStatus());
            Assert.Throws<FileNotFoundException>(() => new Startup().GetModulesList());
        }

        [Fact]
        public void Behind_the_gate_the_handler_knows_the_logged_user()
        {
            new GatewayStarter().Login("jan", "Tajne.12");
            var handler = new AuthenticationHandler();

            Assert.True(handler.IsAuthenticated());
            Assert.Equal("jan", handler.GetUser().Login);
            // A username with a domain prefix before the backslash still matches the logged login,
            // while a name that was never added does not.
            Assert.True(handler.IsAlreadyLogin(new CredentialsVO { Username = @"FIRMA\jan" }));
            Assert.False(handler.IsAlreadyLogin(new CredentialsVO { Username = "nikt" }));
            Assert.True(handler.DoAuthorization(System.Threading.Thread.CurrentPrincipal, new[] { "Redaktor", "Logged" }));

            // Encrypt changes the password, and Decrypt on its result gives back all three fields
            // as they were given.
            var credentials = handler.Encrypt(new CredentialsVO("jan", "Tajne.12", "klient-1"));
            Assert.NotEqual("Tajne.12", credentials.Password);
            credentials = handler.Decrypt(credentials);
            Assert.Equal(new[] { "jan", "Tajne.12", "klient-1" }, new[] { credentials.Username, credentials.Password, credentials.ClientInstanceID });
        }

        [Fact]
        public void GetConfigParams_gives_every_application_setting_and_the_LDAP_modes_without_a_login()
        {
            var parameters = new Startup().GetConfigParams();

            // Every value is compared as a string, including the numeric login time and both LDAP
            // flags.
            Assert.Equal("3600", parameters.Single(p => p.Key == "DefaultLoginTime").Value);
            Assert.Equal("SOLLALOR", parameters.Single(p => p.Key == "ApplicationType").Value);
            Assert.Equal("False", parameters.Single(p => p.Key == "LdapMode").Value);
            Assert.Equal("False", parameters.Single(p => p.Key == "LdapSSO").Value);
        }
    }
}
