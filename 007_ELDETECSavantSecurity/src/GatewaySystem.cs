/*
 * Seeds and wipes the security database through a GatewayEditor. Initialize first adds three
 * roles. CreateSystemAdmin then builds the admin user, the Administration task, nine entity types
 * registered as resources, and their links to that task and the roles. CreateSystemGuest adds an
 * anonymous guest in the "Wszyscy" role. The later steps look up roles, the task and resources by
 * name or type, so they must run after the earlier ones. Clear empties the link tables first, then
 * tokens and the test table, then roles, users, tasks and resources.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.Enums;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Security.Management;

namespace ELDETEC.Savant.Security
{
    /// <summary>
    /// Defines system for security
    /// </summary>
    public class GatewaySystem
    {
        #region  Declarations 
        /// <summary>
        /// Created on first access and cached in _logger, so each later call returns the same
        /// logger instance.
        /// </summary>
        private log4net.ILog Logger
        {
            get
            {
                if (_logger == null)
                    _logger = log4net.LogManager.GetLogger(typeof(GatewaySystem));

                return _logger;
            }
        }
        /// <summary>
        /// Gateway editor object
        /// </summary>
        private GatewayEditor editor = null;
        /// <summary>
        /// Gateway starter object
        /// </summary>
        private GatewayStarter starter = null;
        /// <summary>
        /// Logger for current object
        /// </summary>
        private log4net.ILog _logger = null;

        /// <summary>
        /// List of resources defining gateway system
        /// </summary>
        public static readonly ICollection<Type> SystemResources = new List<Type>(new Type[] {typeof(UserEntity), typeof(RoleEntity), typeof(TaskEntity), typeof(ResourceEntity), typeof(TokenEntity), typeof(UsersInRolesEntity), typeof(TasksInRolesEntity), typeof(ResourcesInRolesEntity), typeof(ResourcesInTasksEntity)});
        #endregion Declarations
        #region Constructors
        /// <summary>
        /// Initialize gateway system
        /// </summary>
        public GatewaySystem()
        {
            starter = new GatewayStarter();
            // Every database change made by Initialize, Clear's callers and the two seeding
            // methods goes through this editor instance.
            editor = new GatewayEditor();
        }
        #endregion Constructors
        #region Private Methods
        /// <summary>
        /// Creates Admin user and its tasks, resources and rights in the system database
        /// </summary>
        protected virtual void CreateSystemAdmin()
        {
            Logger.Debug("START > CreateSystemAdmin()");
            // The user row is added first so GatewayInfo.GetUser can load it as a UserVO. The
            // flags are then set on that object and written back with SaveUser. Language.Admin is
            // passed as both AddUser arguments and also set as the password.
            editor.AddUser(Language.Admin, Language.Admin);
            GatewayInfo info = new GatewayInfo();
            UserVO user = info.GetUser(Language.Admin);
            user.Anonymous = false;
            user.Password = Language.Admin;
            // The admin gets ResetPassword 1 while the guest gets 0; both get ShouldChangePassword
            // 0.
            user.ResetPassword = 1;
            user.ShouldChangePassword = 0;
            editor.SaveUser(user);
            
            //Tasks
            editor.AddTask("Administration");
            // Both roles named here must already exist, since Initialize adds them before calling
            // this method. The task must too, and AddTask just above creates it.
            editor.AssignRoleToTask("Administration", "Administrator", AccessType.Full, AccessType.None);
            editor.AssignRoleToTask("Administration", "Administrator systemowy", AccessType.Full, AccessType.None);

            //Resources
            editor.RegisterResource(typeof(UserEntity));
            // Each type must be registered before the AssignResourceToTask and
            // AssignRoleToResource calls below refer to it. The nine types match SystemResources
            // but are written out here, so a type added to one list is not added to the other.
            editor.RegisterResource(typeof(RoleEntity));
            editor.RegisterResource(typeof(TaskEntity));
            editor.RegisterResource(typeof(ResourceEntity));
            editor.RegisterResource(typeof(TokenEntity));
            editor.RegisterResource(typeof(UsersInRolesEntity));
            editor.RegisterResource(typeof(TasksInRolesEntity));
            editor.RegisterResource(typeof(ResourcesInRolesEntity));
            editor.RegisterResource(typeof(ResourcesInTasksEntity));

            //assign resouces to task
            editor.AssignResourceToTask(typeof(UserEntity), "Administration");
            // Every registered resource is linked to the single Administration task created above.
            editor.AssignResourceToTask(typeof(RoleEntity), "Administration");
            editor.AssignResourceToTask(typeof(TaskEntity), "Administration");
            editor.AssignResourceToTask(typeof(ResourceEntity), "Administration");
            editor.AssignResourceToTask(typeof(TokenEntity), "Administration");
            editor.AssignResourceToTask(typeof(UsersInRolesEntity), "Administration");
            editor.AssignResourceToTask(typeof(TasksInRolesEntity), "Administration");
            editor.AssignResourceToTask(typeof(ResourcesInRolesEntity), "Administration");
            editor.AssignResourceToTask(typeof(ResourcesInTasksEntity), "Administration");


            //assign resources to role            
            editor.AssignRoleToResource(typeof(UserEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            // Direct rights on each resource go only to "Administrator systemowy". "Administrator"
            // is tied to these resources only through its Administration task link.
            editor.AssignRoleToResource(typeof(RoleEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(TaskEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(ResourceEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(TokenEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(UsersInRolesEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(TasksInRolesEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(ResourcesInRolesEntity), "Administrator systemowy", AccessType.Full, AccessType.None);
            editor.AssignRoleToResource(typeof(ResourcesInTasksEntity), "Administrator systemowy", AccessType.Full, AccessType.None);

            //Assigns users to roles
            editor.AssignRoleToUser(Language.Admin, "Administrator systemowy");
            // The admin ends up in two roles, "Administrator systemowy" and "Wszyscy"; the latter
            // is shared with the guest.
            editor.AssignRoleToUser(Language.Admin, "Wszyscy");
            Logger.Debug("END > CreateSystemAdmin()");
        }
        /// <summary>
        /// Creates Guest user in the system database
        /// </summary>
        private void CreateSystemGuest()
        {
            Logger.Debug("SATRT > CreateSystemGuest()");
            editor.AddUser(Language.Guest, Language.Guest);
            GatewayInfo info = new GatewayInfo();
            // Same add, load and save sequence as the admin, but the guest is flagged Anonymous
            // and receives only the "Wszyscy" role.
            UserVO user = info.GetUser(Language.Guest);
            user.Anonymous = true;
            user.Password = Language.Guest;
            user.ResetPassword = 0;
            user.ShouldChangePassword = 0;
            editor.SaveUser(user);
            editor.AssignRoleToUser(Language.Guest, "Wszyscy");
            Logger.Debug("END > CreateSystemGuest()");
        }
        #endregion Private Methods
        #region Protected Methods
        /// <summary>
        /// Prepare all system object in the database
        /// </summary>
        public virtual void Initialize()
        {
            Logger.Debug("START > Initialize()");

            // Roles are added before any user because CreateSystemAdmin and CreateSystemGuest
            // assign them by name. Each description comes from Language.GetRoleDescription, keyed
            // by the same role name.
            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.SystemAdmin, Language.GetRoleDescription(SystemRole.SystemAdmin))");
            editor.AddRole("Administrator systemowy", Language.GetRoleDescription("Administrator systemowy"));

            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.Admin, Language.GetRoleDescription(SystemRole.Admin))");
            editor.AddRole("Administrator", Language.GetRoleDescription("Administrator"));

            Logger.Debug("CALL > GatewayEditor.AddRole(SystemRole.Everyone, Language.GetRoleDescription(SystemRole.Everyone))");
            editor.AddRole("Wszyscy", Language.GetRoleDescription("Wszyscy"));

            Logger.Debug("CALL > CreateSystemAdmin()");
            // The admin is created before the guest. Because CreateSystemAdmin is virtual, a
            // subclass override runs here instead.
            CreateSystemAdmin();

            Logger.Debug("CALL > CreateSystemGuest()");
            CreateSystemGuest();
            Logger.Debug("END > Initialize()");
        }
        /// <summary>
        /// Clears all resources of the database
        /// </summary>
        public virtual void Clear()
        {
            Logger.Debug("START > Clear()");

            // These collections are created empty and only used to issue bulk deletes; none is
            // ever filled.
            UsersInRolesCollection uirlist = new UsersInRolesCollection();
            TasksInRolesCollection tirlist = new TasksInRolesCollection();
            ResourcesInRolesCollection rirlist = new ResourcesInRolesCollection();
            ResourcesInTasksCollection ritlist = new ResourcesInTasksCollection();

            TokenCollection tcoll = new TokenCollection();
            TestTableCollection ttcoll = new TestTableCollection();

            RoleCollection rcoll = new RoleCollection();
            UserCollection ucoll = new UserCollection();
            TaskCollection tcoll2 = new TaskCollection();
            ResourceCollection rcoll2 = new ResourceCollection();

            Logger.Debug("CALL > UsersInRolesCollection.DeleteMulti(null)");
            // DeleteMulti with a null filter targets every row of its table. The four link tables
            // are cleared first, before the roles, users, tasks and resources whose rows they
            // connect, so any new link table belongs ahead of its entity tables.
            uirlist.DeleteMulti(null);

            Logger.Debug("CALL > TasksInRolesCollection.DeleteMulti(null)");
            tirlist.DeleteMulti(null);

            Logger.Debug("CALL > ResourcesInRolesCollection.DeleteMulti(null)");
            rirlist.DeleteMulti(null);

            Logger.Debug("CALL > ResourcesInTasksCollection.DeleteMulti(null)");
            ritlist.DeleteMulti(null);

            Logger.Debug("CALL > TokenCollection.DeleteMulti(null)");
            tcoll.DeleteMulti(null);

            Logger.Debug("CALL > TestTableCollection.DeleteMulti(null)");
            // The test table is wiped together with the security tables.
            ttcoll.DeleteMulti(null);

            Logger.Debug("CALL > RoleCollection.DeleteMulti(null)");
            rcoll.DeleteMulti(null);

            Logger.Debug("CALL > UserCollection.DeleteMulti(null)");
            ucoll.DeleteMulti(null);

            Logger.Debug("CALL > TaskCollection.DeleteMulti(null)");
            tcoll2.DeleteMulti(null);

            Logger.Debug("CALL > ResourceCollection.DeleteMulti(null)");
            // Resources are deleted last, after the tasks and every link table that refers to
            // them.
            rcoll2.DeleteMulti(null);

            Logger.Debug("END > Clear()");
        }
        #endregion Protected Methods
    }
}
