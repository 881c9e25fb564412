/*
 * Seeds and wipes the security store that backs the gateway. Initialize first adds the three role
 * names "Administrator systemowy", "Administrator" and "Wszyscy". It then builds the "Admin" user
 * with its "Administration" task and nine entity resources, and finally the anonymous "Gosc" user,
 * all through one shared GatewayEditor. Users are read back through GatewayInfo before their flags
 * are saved. Clear deletes every row of the link, token, TestTable, role, user, task and resource
 * collections, removing the link rows before the roles, users, tasks and resources they join.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Utils.Authorization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.VO;
using log4net;

namespace ELDETEC.Savant.Security.Management
{
    public class GatewaySystem
    {
        /// <summary>
        /// Names the same nine entity types that CreateSystemAdmin registers. That method makes its
        /// own typeof calls and does not read this list, so a type added here is not registered or
        /// granted there.
        /// </summary>
        public static readonly List<Type> SYSTEM_RESOURCES = new List<Type>{
            typeof(UserEntity), 
            typeof(RoleEntity), 
            typeof(TaskEntity), 
            typeof(ResourceEntity), 
            typeof(TokenEntity), 
            typeof(UsersInRolesEntity), 
            typeof(TasksInRolesEntity), 
            typeof(ResourcesInRolesEntity), 
            typeof(ResourcesInTasksEntity)
        };

        /// <summary>
        /// Created once in the constructor and used by every seeding step, so all writes in one
        /// Initialize run go through the same editor instance.
        /// </summary>
        private readonly GatewayEditor _editor;


        private ILog _logger;
        private ILog Logger
        {
            get
            {
                // The logger is fetched on first use and cached in _logger; later reads return the
                // cached instance.
                return _logger ?? (_logger = LogManager.GetLogger(typeof(GatewaySystem)));
            }
        }

        public GatewaySystem()
        {
            _editor = new GatewayEditor();
        }

        /// <summary>
        /// Expects the three roles added at the start of Initialize to exist already, because every
        /// role assignment below names them as strings. Being virtual, a subclass can replace this
        /// step while Initialize still calls it between the role creation and CreateSystemGuest.
        /// </summary>
        protected virtual void CreateSystemAdmin()
        {
            Logger.Debug("START > CreateSystemAdmin()");

            //******************************
            // Create user Admin
            //******************************
            _editor.AddUser("Admin", "Admin", UserTypes.SYS);

            // AddUser sets only name, password and type. The stored record is read back by name as
            // a UserVO so the remaining flags can be set and written with SaveUser.
            GatewayInfo reader = new GatewayInfo();
            UserVO user = reader.GetUser("Admin");

            user.Anonymous = false;
            user.Password = "Admin";
            // Admin gets ResetPassword 1 and ShouldChangePassword 0, while Gosc below gets 0 for
            // both; these integer flags are the only difference in password handling between the
            // two users.
            user.ResetPassword = 1;
            user.ShouldChangePassword = 0;

            _editor.SaveUser(user);


            //******************************
            // Create Administraion task
            //******************************
            _editor.AddTask("Administration", null);

            // Both administrator roles get full access to the Administration task; None is passed
            // as the second (deny) access value for each.
            _editor.AssignRoleToTask("Administration", "Administrator", AccessType.All, AccessType.None);
            _editor.AssignRoleToTask("Administration", "Administrator systemowy", AccessType.All, AccessType.None);


            //******************************
            // Go to initialization every
            // resource. All this resource
            // will be assign to task
            // 'Administration'
            //******************************
            _editor.RegisterResource((typeof(UserEntity)));
            // Each type must be registered as a resource before the calls below can link it to the
            // task or to a role by its Type.
            _editor.RegisterResource((typeof(RoleEntity)));
            _editor.RegisterResource((typeof(TaskEntity)));
            _editor.RegisterResource((typeof(ResourceEntity)));
            _editor.RegisterResource((typeof(TokenEntity)));
            _editor.RegisterResource((typeof(UsersInRolesEntity)));
            _editor.RegisterResource((typeof(TasksInRolesEntity)));
            _editor.RegisterResource((typeof(ResourcesInRolesEntity)));
            _editor.RegisterResource((typeof(ResourcesInTasksEntity)));

            // All nine resources are put under the "Administration" task, so access granted on
            // that task covers them.
            _editor.AssignResourceToTask(typeof(UserEntity), "Administration");
            _editor.AssignResourceToTask(typeof(RoleEntity), "Administration");
            _editor.AssignResourceToTask(typeof(TaskEntity), "Administration");
            _editor.AssignResourceToTask(typeof(ResourceEntity), "Administration");
            _editor.AssignResourceToTask(typeof(TokenEntity), "Administration");
            _editor.AssignResourceToTask(typeof(UsersInRolesEntity), "Administration");
            _editor.AssignResourceToTask(typeof(TasksInRolesEntity), "Administration");
            _editor.AssignResourceToTask(typeof(ResourcesInRolesEntity), "Administration");
            _editor.AssignResourceToTask(typeof(ResourcesInTasksEntity), "Administration");

            // Only "Administrator systemowy" receives direct All access on each resource.
            // "Administrator" reaches them only through its grant on the "Administration" task
            // above.
            _editor.AssignRoleToResource(typeof(UserEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(RoleEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(TaskEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(ResourceEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(TokenEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(UsersInRolesEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(TasksInRolesEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(ResourcesInRolesEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            _editor.AssignRoleToResource(typeof(ResourcesInTasksEntity), "Administrator systemowy", AccessType.All, AccessType.None);
            

            //******************************
            // Assign roles:
            // - SYSADMIN (TO USER Admin)
            // - EVERYONE (TO USER Admin)
            //******************************
            _editor.AssignRoleToUser("Admin", "Administrator systemowy");
            // Admin holds two roles: the system administrator role for full access, and "Wszyscy",
            // the role that Gosc also receives.
            _editor.AssignRoleToUser("Admin", "Wszyscy");

            Logger.Debug("END > CreateSystemAdmin()");
        }

        /// <summary>
        /// Follows the same add, read-back, set-flags and save sequence as CreateSystemAdmin. It
        /// differs in marking the user Anonymous and granting only "Wszyscy", with no task or
        /// resource grants.
        /// </summary>
        private void CreateSystemGuest()
        {
            Logger.Debug("SATRT > CreateSystemGuest()");

            //******************************
            // Create user Gosc
            //******************************
            _editor.AddUser("Gosc", "Gosc", UserTypes.SYS);

            GatewayInfo reader = new GatewayInfo();
            UserVO user = reader.GetUser("Gosc");

            // Anonymous true is the only account-level setting that sets Gosc apart from Admin.
            user.Anonymous = true;
            user.Password = "Gosc";
            user.ResetPassword = 0;
            user.ShouldChangePassword = 0;

            _editor.SaveUser(user);


            //******************************
            // Assign roles:
            // - EVERYONE (TO USER Gosc)
            //******************************
            _editor.AssignRoleToUser("Gosc", "Wszyscy");

            Logger.Debug("END > CreateSystemGuest()");
        }

        /// <summary>
        /// The order matters: roles come first, then Admin, then Gosc, since later steps look
        /// roles, tasks and resources up by name or Type. A second run on a filled store calls
        /// AddRole and AddUser again for the same names; how duplicates are handled is left to
        /// GatewayEditor.
        /// </summary>
        public virtual void Initialize()
        {
            Logger.Debug("START > Initialize()");

            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.SystemAdmin, Language.GetRoleDescription(SystemRole.SystemAdmin))");
            // The description for each role comes from SystemRoles.GetDescription, keyed by the
            // same string used as the role name.
            _editor.AddRole("Administrator systemowy", SystemRoles.GetDescription("Administrator systemowy"), RoleTypes.SYS);

            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.Admin, Language.GetRoleDescription(SystemRole.Admin))");
            _editor.AddRole("Administrator", SystemRoles.GetDescription("Administrator"), RoleTypes.SYS);

            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.Everyone, Language.GetRoleDescription(SystemRole.Everyone))");
            _editor.AddRole("Wszyscy", SystemRoles.GetDescription("Wszyscy"), RoleTypes.SYS);

            Logger.Debug("CALL > CreateSystemAdmin()");
            CreateSystemAdmin();


            Logger.Debug("CALL > CreateSystemGuest()");
            CreateSystemGuest();

            Logger.Debug("END > Initialize()");
        }

        /// <summary>
        /// Each collection's DeleteMulti is called with a null filter, so no predicate limits the
        /// delete. The four link collections go first, then tokens and TestTable, then roles,
        /// users, tasks and resources.
        /// </summary>
        public virtual void Clear()
        {
            Logger.Debug("START > Clear()");

            var userInRoles = new UsersInRolesCollection();
            var taskInRoles = new TasksInRolesCollection();
            var resourceInRoles = new ResourcesInRolesCollection();
            var resourceInTasks = new ResourcesInTasksCollection();
            var tokenCollection = new TokenCollection();
            // This variable holds a TestTableCollection despite its name; resources themselves are
            // deleted through resCollection at the end.
            var resourceCollection = new TestTableCollection();
            var roleCollection = new RoleCollection();
            var userCollection = new UserCollection();
            var taskCollection = new TaskCollection();
            var resCollection = new ResourceCollection();

            Logger.Debug("CALL > UsersInRolesCollection.DeleteMulti(null)");
            // The user-role links are deleted before roleCollection and userCollection, which are
            // emptied later.
            userInRoles.DeleteMulti(null);

            Logger.Debug("CALL > TasksInRolesCollection.DeleteMulti(null)");
            taskInRoles.DeleteMulti(null);

            Logger.Debug("CALL > ResourcesInRolesCollection.DeleteMulti(null)");
            resourceInRoles.DeleteMulti(null);

            Logger.Debug("CALL > ResourcesInTasksCollection.DeleteMulti(null)");
            resourceInTasks.DeleteMulti(null);

            Logger.Debug("CALL > TokenCollection.DeleteMulti(null)");
            tokenCollection.DeleteMulti(null);

            Logger.Debug("CALL > TestTableCollection.DeleteMulti(null)");
            resourceCollection.DeleteMulti(null);


            Logger.Debug("CALL > RoleCollection.DeleteMulti(null)");
            roleCollection.DeleteMulti(null);

            Logger.Debug("CALL > UserCollection.DeleteMulti(null)");
            userCollection.DeleteMulti(null);

            Logger.Debug("CALL > TaskCollection.DeleteMulti(null)");
            taskCollection.DeleteMulti(null);

            Logger.Debug("CALL > ResourceCollection.DeleteMulti(null)");
            resCollection.DeleteMulti(null);

            Logger.Debug("END > Clear()");
        }
    }
}
