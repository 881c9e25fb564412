/*
 * Drives the gateway's remoting services through one shared FlexGateway fixture. Each test logs a
 * named session in through the BehindTheLicenceGate service, then calls services by name and
 * checks the deserialised answers, or, through Refusal, the error text. xUnit builds the fixture
 * once for the class, so the database it installs and the sessions it keeps are shared by every
 * test here; each test uses its own session names and logins. Answers arrive as
 * JavaScriptSerializer output: objects as string-keyed dictionaries and arrays as object arrays,
 * which Items and the casts below unwrap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Security;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using Xunit;

namespace Backend.Tests.Flex
{
    /// <summary>
    /// 017's remoting services called by name with JSON arguments through the gateway, each session a Flex
    /// client, logged in behind the licence gate (no licence can be made here; the refusals in front of it
    /// are in FlexApplicationTests).
    /// </summary>
    public class FlexServicesTests : IClassFixture<FlexGateway>
    {
        /// <summary>
        /// Shared by all tests of the class; its Host keeps sessions in a static table keyed by
        /// name, so a session name reused in another test would continue the earlier session.
        /// </summary>
        private readonly FlexGateway _gateway;

        public FlexServicesTests(FlexGateway gateway)
        {
            _gateway = gateway;
        }

        /// <summary>
        /// Builds a date in the dictionary shape the gateway accepts: Date(2024, 1, 1) serialises
        /// to {"Year":2024,"Month":1,"Day":1}.
        /// </summary>
        private static Dictionary<string, object> Date(int year, int month, int day)
        {
            return new Dictionary<string, object> { { "Year", year }, { "Month", month }, { "Day", day } };
        }

        /// <summary>
        /// Array answers come back as object[] whose items are dictionaries; the casts throw if the
        /// result is not an array or an item is not an object.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> Items(object result)
        {
            return ((object[])result).Cast<Dictionary<string, object>>();
        }

        /// <summary>
        /// Call throws GatewayError when the answer carries "error", so this returns that text; the
        /// assertion fails if the call returns a result instead.
        /// </summary>
        private string Refusal(string session, string body)
        {
            return Assert.Throws<GatewayError>(() => _gateway.Call(session, body)).Message;
        }

        [Fact]
        public void A_login_keeps_its_sessions_client_id_and_logout_ends_only_that_session()
        {
            // The second user must exist with a known password before its session can log in.
            SecurityDatabase.AddUser("ewa", "Tajne.12", "Redaktor");
            _gateway.Call("client-1", "BehindTheLicenceGate", "Login", "Admin", "Admin");
            _gateway.Call("client-2", "BehindTheLicenceGate", "Login", "ewa", "Tajne.12");

            // Single asserts that each user has exactly one live token after its login.
            TokenEntity admin = SecurityDatabase.LiveTokens("Admin").Single(), ewa = SecurityDatabase.LiveTokens("ewa").Single();
            Guid clientId;
            // The client id stored with a token is a GUID and differs between the two sessions,
            // which lets logout pick the right token.
            Assert.True(Guid.TryParse(admin.ClientInstanceId, out clientId));
            Assert.NotEqual(admin.ClientInstanceId, ewa.ClientInstanceId);
            Assert.Equal("Admin", ((Dictionary<string, object>)_gateway.Call("client-1", "AuthenticationHandler", "GetUser"))["Login"]);
            Assert.Equal("ewa", ((Dictionary<string, object>)_gateway.Call("client-2", "AuthenticationHandler", "GetUser"))["Login"]);

            // Logout answers true; the next lines check that it removed only the first session's
            // token and left the other session authenticated.
            Assert.True((bool)_gateway.Call("client-1", "{\"command\": \"logout\"}")); // the token is found by the session's client id
            Assert.Empty(SecurityDatabase.LiveTokens("Admin"));
            Assert.False((bool)_gateway.Call("client-1", "AuthenticationHandler", "IsAuthenticated"));
            Assert.Single(SecurityDatabase.LiveTokens("ewa"));
            Assert.True((bool)_gateway.Call("client-2", "AuthenticationHandler", "IsAuthenticated"));
        }

        [Fact]
        public void GatewayManager_adds_a_role_and_a_user_and_GatewayInfo_lists_them()
        {
            // Administration calls below need a logged-in user holding the right, here Admin.
            _gateway.Call("admin", "BehindTheLicenceGate", "Login", "Admin", "Admin");

            Assert.True((bool)_gateway.Call("admin", "GatewayManager", "AddRole", "Korektor", "Poprawia teksty"));
            var marta = new Dictionary<string, object>
            {
                { "Login", "marta" }, { "Password", "Tajne.12" }, { "IsActive", true }, { "UserType", "GARRIZA" },
                { "Profile", new Dictionary<string, object> { { "FirstName", "Marta" }, { "LastName", "Nowak" }, { "Email", "marta@localhost" } } }
            };
            Assert.True((bool)_gateway.Call("admin", "GatewayManager", "AddUser", marta));
            // Assigns the role from 1 January 2024 with a null end date; the StartDate is read
            // back below.
            Assert.True((bool)_gateway.Call("admin", "GatewayManager", "AssignRoleToUser", "marta", "Korektor", Date(2024, 1, 1), null));

            Assert.Contains("marta", Items(_gateway.Call("admin", "GatewayInfo", "GetUsers")).Select(u => u["Login"]));
            Assert.Contains("Korektor", Items(_gateway.Call("admin", "GatewayInfo", "GetRoles")).Select(r => r["Name"]));
            var user = (Dictionary<string, object>)_gateway.Call("admin", "GatewayInfo", "GetUserConnections", "marta");
            // Each assignment nests its role under RoleInfo; Single also asserts that the role was
            // assigned only once.
            var role = Items(user["AssignedRoles"]).Single(r => (string)((Dictionary<string, object>)r["RoleInfo"])["Name"] == "Korektor");
            var start = (Dictionary<string, object>)role["StartDate"];
            // The date comes back in the same Year/Month/Day shape it was sent in.
            Assert.Equal(2024, start["Year"]);
            Assert.False(start.ContainsKey("IsEmpty")); // [Transient]
        }

        [Fact]
        public void The_security_layer_refuses_administration_to_a_user_without_the_right()
        {
            // A user holding only the Redaktor role.
            SecurityDatabase.AddUser("adam", "Tajne.12", "Redaktor");
            _gateway.Call("editor", "BehindTheLicenceGate", "Login", "adam", "Tajne.12");

            // This refusal answers false rather than an error, and no role is left behind, as the
            // next line checks.
            Assert.False((bool)_gateway.Call("editor", "GatewayManager", "AddRole", "Recenzent", ""));
            Assert.DoesNotContain("Recenzent", Items(_gateway.Call("editor", "GatewayInfo", "GetRoles")).Select(r => r["Name"]));
            // Removing a system role is answered with an error instead, whose text Refusal
            // returns.
            Assert.Equal("USER_ERROR|CANNOT_REMOVE_SYSTEM_ROLE",
                Refusal("editor", "{\"service\": \"GatewayManager\", \"method\": \"RemoveRole\", \"args\": [\"Administrator\"]}"));
        }

        [Fact]
        public void ServiceFacade_answers_for_each_group_of_the_service_layer()
        {
            _gateway.Call("office", "BehindTheLicenceGate", "Login", "Admin", "Admin");
            // Every call below runs in the same logged-in session; the arguments go in as the
            // params array, so an empty array calls a method without parameters.
            Func<string, object[], object> call = (method, args) => _gateway.Call("office", "ServiceFacade", method, args);

            Assert.Contains("Niepublikowane", Items(call("GetPublicationPlacePrototypes", new object[0])).Select(p => p["Name"]));
            Assert.Equal("Uchwała", ((Dictionary<string, object>)call("GetKind", new object[] { "Uchwała" }))["Name"]);
            Assert.NotEmpty((object[])call("GetMetaDocumentTypes", new object[0]));
            // The __type key names the value-object class the deserialiser builds; this otherwise
            // empty filter serves both the paged and the unpaged query.
            var filter = new Dictionary<string, object> { { "__type", "ELDETEC.SOLLALOR.Service.VO.FilterCarrierVO" } };
            Assert.True(((Dictionary<string, object>)call("GetMetaDocumentsPage", new object[] { filter })).ContainsKey("Filter"));
            // The freshly installed database holds no documents, so the unpaged query answers an
            // empty array.
            Assert.Empty((object[])call("GetMetaDocuments", new object[] { filter }));
            // The phrase is looked up by Name, and the installed tree is expected to hold a child
            // named "Indeks zadań".
            var phrases = (Dictionary<string, object>)call("GetPhrase", new object[] { new Dictionary<string, object> { { "Name", "Hasła" } }, "All", Date(2024, 1, 1), true, true });
            Assert.Contains("Indeks zadań", Items(phrases["Children"]).Select(p => p["Name"]));
            // Adding a relation prototype returns it with its active name, and the list call then
            // contains it.
            Assert.Equal("cytuje", ((Dictionary<string, object>)call("AddRelationPrototype", new object[] { "cytuje", "cytowany przez" }))["ActiveName"]);
            Assert.Contains("cytuje", Items(call("GetRelationPrototypes", new object[0])).Select(r => r["ActiveName"]));
            call("CreatePublicationPlaceFieldDictionary", new object[] { "Sygnatury" });
            Assert.Contains("Sygnatury", (object[])call("GetPublicationPlacesDictionariesNames", new object[0]));
            // The answer's FileGuid must parse as a GUID.
            Assert.True(Guid.TryParse((string)((Dictionary<string, object>)call("GetFileUploadId", new object[] { 1024 }))["FileGuid"], out _));
            Assert.Equal("Disabled", call("TestBipConnection", new object[0]));
            Assert.Equal("Wszyscy", ((Dictionary<string, object>)call("GetDefaultRole", new object[0]))["Name"]);
        }
    }
}
