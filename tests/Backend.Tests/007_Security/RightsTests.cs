using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using Xunit;

namespace Backend.Tests.Security
{
    /// <summary>
    /// 007 Gateway: a logged user's rights on tasks (view UserToTaskAccess) and on resources given
    /// to a role (UserToResourceViaRoleAccess) or to a task (UserToResourceViaTaskAccess), as
    /// allow &amp; ~deny over the user's roles.
    /// </summary>
    public class RightsTests
    {
        [Fact]
        public void CanPerform_and_HasAccess_give_the_rights_of_the_users_roles_through_the_access_views()
        {
            SecurityDatabase.Initialize();
            var editor = new GatewayEditor();
            SecurityDatabase.AddUser("kierownik", "Tajne.12", null);
            editor.AddRole("Kierownicy", "Rola testowa", RoleTypes.GARRIZA);
            editor.AssignRoleToUser("kierownik", "Kierownicy");
            editor.AddTask("Raporty", null);
            editor.AssignRoleToTask("Raporty", "Kierownicy", AccessType.Read | AccessType.Write, AccessType.None);
            editor.RegisterResource(typeof(MetaDocumentEntity));
            editor.AssignResourceToTask(typeof(MetaDocumentEntity), "Raporty");
            editor.RegisterResource("Rejestr umów");
            editor.AssignRoleToResource("Rejestr umów", "Kierownicy", AccessType.Read, AccessType.None);
            new GatewayStarter().Login("kierownik", "Tajne.12");

            var gateway = new Gateway();
            Assert.Equal(AccessType.Read | AccessType.Write, gateway.CanPerform("Raporty"));
            Assert.Equal(AccessType.None, gateway.CanPerform("Administration"));
            Assert.Equal(AccessType.Read | AccessType.Write, gateway.HasAccess(typeof(MetaDocumentEntity))); // via the task
            Assert.Equal(AccessType.None, gateway.HasAccess(typeof(UserEntity)));                           // Administration's resource
            Assert.True(gateway.HasAccess("Rejestr umów", AccessType.Read));                                // via the role
            Assert.False(gateway.HasAccess("Rejestr umów", AccessType.Write));

            // A deny given to another role of the user wins over the allow.
            editor.AssignRoleToTask("Raporty", "Wszyscy", AccessType.None, AccessType.Write);
            editor.AssignRoleToResource("Rejestr umów", "Wszyscy", AccessType.None, AccessType.Read);
            Assert.Equal(AccessType.Read, gateway.CanPerform("Raporty"));
            Assert.False(gateway.HasAccess("Rejestr umów", AccessType.Read));
        }

        [Fact]
        public void An_administrator_is_granted_the_Administration_task_as_Startup_tests_it()
        {
            SecurityDatabase.Initialize();
            SecurityDatabase.AddUser("szefowa", "Tajne.12", "Administrator");
            new GatewayStarter().Login("szefowa", "Tajne.12");

            var gateway = new Gateway();
            // GatewaySystem grants (All, None); 003 Startup enables the Administration module when it reads All.
            Assert.Equal(AccessType.All, gateway.CanPerform("Administration"));
            Assert.Equal(AccessType.All, gateway.HasAccess(typeof(UserEntity)));
        }
    }
}
