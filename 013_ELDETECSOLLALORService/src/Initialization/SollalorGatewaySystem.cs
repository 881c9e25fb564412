/*
 * Seeds two system roles and two tasks, grants roles access to tasks, and assigns a role to one
 * user, after the base gateway initialization has run.
 */
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Authorization;

namespace ELDETEC.SOLLALOR.Service.Initialization
{
    public class SollalorGatewaySystem : GatewaySystem
    {
        public override void Initialize()
        {
            base.Initialize();

            // Runs after base initialization, so the seeding is added on top of whatever the base
            // setup creates.
            CreateSystemTasks();
        }
        
        private void CreateSystemTasks()
        {
            GatewayEditor ge = new GatewayEditor();
            
            // Roles and tasks are created before any assignment refers to them by name.
            ge.AddRole("Redaktor", SystemRoles.GetDescription("Redaktor"), RoleTypes.SYS);
            ge.AddRole("Użytkownik", SystemRoles.GetDescription("Użytkownik"), RoleTypes.SYS);

            ge.AddTask("Editing", null);
            ge.AddTask("Reading", null);

            // "Redaktor" reaches both tasks, while "Użytkownik" reaches only Reading.
            ge.AssignRoleToTask("Reading", "Użytkownik", AccessType.All, AccessType.None);
            ge.AssignRoleToTask("Reading", "Redaktor", AccessType.All, AccessType.None);
            ge.AssignRoleToTask("Editing", "Redaktor", AccessType.All, AccessType.None);

            ge.AssignRoleToUser("Gosc", "Użytkownik");
        }
    }
}
