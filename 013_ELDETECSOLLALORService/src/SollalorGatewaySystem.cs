/*
 * Extends the base gateway's initialization with this service's access setup. It defines the
 * EDITOR and READER roles and the Editing and Reading tasks. READER gets only Reading, EDITOR gets
 * both tasks, and the guest user is given the READER role.
 */
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Enums;
namespace ELDETEC.SOLLALOR.Service
{
    public class SollalorGatewaySystem : GatewaySystem
    {
        public SollalorGatewaySystem() : base() { }

        public override void Initialize()
        {
            base.Initialize();
            CreateSystemTasks();
        }

        private void CreateSystemTasks()
        {
            GatewayEditor editor = new GatewayEditor();

            // ROLE

            editor.AddRole(Enum.UserRole.EDITOR.ToString(), Language.GetRoleDescription(Enum.UserRole.EDITOR.ToString()));
            editor.AddRole(Enum.UserRole.READER.ToString(), Language.GetRoleDescription(Enum.UserRole.READER.ToString()));

            // ZADANIA

            editor.AddTask(Enum.ManageUserTask.Editing.ToString(), null);
            editor.AddTask(Enum.ManageUserTask.Reading.ToString(), null);

            // UPRAWNIENIA

            editor.AssignRoleToTask(Enum.ManageUserTask.Reading.ToString(), Enum.UserRole.READER.ToString(), AccessType.ALL, AccessType.NO_ACCESS);
            // EDITOR is granted Reading as well as Editing, so editors can read without also
            // holding READER.
            editor.AssignRoleToTask(Enum.ManageUserTask.Reading.ToString(), Enum.UserRole.EDITOR.ToString(), AccessType.ALL, AccessType.NO_ACCESS);
            editor.AssignRoleToTask(Enum.ManageUserTask.Editing.ToString(), Enum.UserRole.EDITOR.ToString(), AccessType.ALL, AccessType.NO_ACCESS);

            // DOSTĘP DLA GOŚCIA

            editor.AssignRoleToUser(Language.Guest, Enum.UserRole.READER.ToString());
        }
    }
}
