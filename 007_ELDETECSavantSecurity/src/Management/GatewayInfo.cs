using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.Savant.Security.Management
{
	/// <summary>
	/// This gateway collects information about the contents of the ACLs
	/// </summary>
	public class GatewayInfo
	{
		#region Methods
		#region Quick Information Access

		/// <summary>
		/// Gets the connections information, for a set of users.
		/// </summary>
		/// <param name="names">The user names.</param>
		/// <returns>A list of <see cref="UserVO"/> with connection information.</returns>
        public List<UserVO> GetUsersConnections(List<string> names)
        {
            var connections = new List<UserVO>();

            // The result has one entry per given name, in the same order, and duplicate names give
            // duplicate entries. A single unknown name makes the whole call fail.
            foreach (string name in names)
                connections.Add(GetUserConnections(name));

            return connections;
        }

		/// <summary>
		/// Gets the connections information, for a set of roles.
		/// </summary>
		/// <param name="names">The role names.</param>
		/// <returns>A list of <see cref="RoleVO"/> with connection information.</returns>
        public List<RoleVO> GetRolesConnections(List<string> names)
        {
            // The result has one entry per given name, in the same order, and duplicate names give
            // duplicate entries.
            var connections = new List<RoleVO>();

            foreach (string name in names)
            {
                connections.Add(GetRoleConnections(name));
            }

            return connections;
        }

		/// <summary>
		/// Gets the connections information, for a set of tasks.
		/// </summary>
		/// <param name="names">The task names.</param>
		/// <returns>A list of <see cref="TaskVO"/> with connection information.</returns>
        public List<TaskVO> GetTasksConnections(List<string> names)
        {
            var connections = new List<TaskVO>();

            foreach (string name in names)
            {
                connections.Add(GetTaskConnections(name));
            }

            return connections;
        }

		/// <summary>
		/// Gets the connections information, for a set of resources.
		/// </summary>
		/// <param name="names">The resource names.</param>
		/// <returns>A list of <see cref="ResourceVO"/> with connection information.</returns>
        public List<ResourceVO> GetResourcesConnections(List<string> names)
        {
            // The result has one entry per given name, in the same order. Names with no stored
            // resource still take a slot, holding null.
            var connections = new List<ResourceVO>();

            foreach (string name in names)
            {
                connections.Add(GetResourceConnections(name));
            }

            return connections;
        }

		/// <summary>
		/// Gets the connections information for a given user.
		/// </summary>
		/// <param name="login">The login to search.</param>
		/// <returns><see cref="UserVO"/> with connection information.</returns>
        public UserVO GetUserConnections(string login)
        {
            // The helper's result is used without a null check, so an unknown login fails on the
            // first member access rather than yielding null.
            UserEntity user = GatewayHelpers.GetUserByName(login);

            List<UserToRoleConnectionVO> roleConnections = new List<UserToRoleConnectionVO>();
            List<LoginVO> logins = new List<LoginVO>();

            foreach (UsersInRolesEntity connection in user.UsersInRoles)
            {
                UserToRoleConnectionVO roleConnection = new UserToRoleConnectionVO();
                roleConnection.EndDate = new Service.VO.DateVO(connection.ExpirationDate);
                roleConnection.StartDate = new Service.VO.DateVO(connection.AssignationDate);

                // Each role is fetched again by name to build its details, which costs one lookup
                // per assignment.
                RoleEntity role = GatewayHelpers.GetRoleByName(connection.Role.Name);
                RoleVO roleInfo = new RoleVO();
                roleInfo.Name = role.Name;
                roleInfo.RoleType = (ELDETEC.GARRIZA.VO.Enums.RoleTypes)role.Type;
                roleInfo.Description = role.Description;

                roleConnection.RoleInfo = roleInfo;

                roleConnections.Add(roleConnection);
            }

            foreach (TokenEntity token in user.Token)
            {
                LoginVO loginVO = new LoginVO();
                loginVO.EndDate = new Service.VO.DateVO(token.EndDate);
                loginVO.StartDate = new Service.VO.DateVO(token.StartDate);

                logins.Add(loginVO);
            }

            // The base user data is loaded through the case-invariant lookup, while the
            // connections above come from the by-name lookup on the same login.
            UserVO userVO = GetUser(login);
            // Logins and assigned roles are set after GetUser, replacing whatever GetUser left in
            // them, so the result always carries the connection lists.
            userVO.Logins = logins;
            userVO.AssignedRoles = roleConnections;

            return userVO;
        }

		/// <summary>
		/// Gets the connections information for a given role.
		/// </summary>
		/// <param name="name">The role name to search.</param>
		/// <returns><see cref="RoleVO"/>with connection information.</returns>
        public RoleVO GetRoleConnections(string name)
        {
            // The role is used without a null check, so an unknown name fails on the first member
            // access.
            RoleEntity role = GatewayHelpers.GetRoleByName(name);

            List<RoleToTaskConnectionVO> taskConnections = new List<RoleToTaskConnectionVO>();
            List<RoleToUserConnectionVO> userConnections = new List<RoleToUserConnectionVO>();
            List<RoleToResourceConnectionVO> resouceConnections = new List<RoleToResourceConnectionVO>();

            foreach (TasksInRolesEntity connection in role.TasksInRoles)
            {
                RoleToTaskConnectionVO taskConnection = new RoleToTaskConnectionVO();
                taskConnection.Allow = connection.AllowType;
                taskConnection.Deny = connection.DenyType;
                taskConnection.TaskName = connection.Task.Name;

                taskConnections.Add(taskConnection);
            }

            foreach (UsersInRolesEntity connection in role.UsersInRoles)
            {
                RoleToUserConnectionVO userConnection = new RoleToUserConnectionVO();
                userConnection.StartDate = new Service.VO.DateVO(connection.AssignationDate);
                userConnection.EndDate = new Service.VO.DateVO(connection.ExpirationDate);
                userConnection.UserInfo = new UserVO(connection.User);

                userConnections.Add(userConnection);
            }

            foreach (ResourcesInRolesEntity connection in role.ResourcesInRoles)
            {
                RoleToResourceConnectionVO resouceConnection = new RoleToResourceConnectionVO();
                resouceConnection.Allow = connection.AllowType;
                resouceConnection.Deny = connection.DenyType;
                resouceConnection.ResourceName = connection.Resource.SecondaryId;

                resouceConnections.Add(resouceConnection);
            }

            RoleVO roleVO = new RoleVO();
            roleVO.AssignedResources = resouceConnections;
            roleVO.AssignedTasks = taskConnections;
            roleVO.AssignedUsers = userConnections;
            roleVO.Description = role.Description;
            roleVO.Name = role.Name;
            roleVO.RoleType = (ELDETEC.GARRIZA.VO.Enums.RoleTypes)role.Type;

            return roleVO;
        }

		/// <summary>
		/// Gets the connections information for a given task.
		/// </summary>
		/// <param name="name">The task name to search.</param>
		/// <returns><see cref="TaskVO"/>with connection information.</returns>
        public TaskVO GetTaskConnections(string name)
        {
            // The task is used without a null check, so an unknown name fails on the first member
            // access.
            TaskEntity task = GatewayHelpers.GetTaskByName(name);

            List<TaskToResourceConnectionVO> resConnections = new List<TaskToResourceConnectionVO>();
            List<TaskToRoleConnectionVO> roleConnections = new List<TaskToRoleConnectionVO>();

            foreach (ResourcesInTasksEntity connection in task.ResourcesInTasks)
            {
                TaskToResourceConnectionVO resConnection = new TaskToResourceConnectionVO();
                resConnection.ResourceName = connection.Resource.SecondaryId;

                resConnections.Add(resConnection);
            }

            foreach (TasksInRolesEntity connection in task.TasksInRoles)
            {
                TaskToRoleConnectionVO roleConnection = new TaskToRoleConnectionVO();
                roleConnection.Allow = connection.AllowType;
                roleConnection.Deny = connection.DenyType;
                roleConnection.RoleName = connection.Role.Name;

                roleConnections.Add(roleConnection);
            }

            TaskVO taskVO = new TaskVO();
            taskVO.AssignedResources = resConnections;
            taskVO.AssignedRoles = roleConnections;
            taskVO.Description = task.Description;
            taskVO.Name = task.Name;

            return taskVO;
        }

		/// <summary>
		/// Gets the connections information for a given Resource.
		/// </summary>
		/// <param name="name">The Resource name to search.</param>
		/// <returns><see cref="ResourceVO"/>with connection information.</returns>
        public ResourceVO GetResourceConnections(string name)
        {
            ResourceEntity resource = GatewayHelpers.GetResourceBy(name);
            // Unlike the user, role and task variants, an unknown resource yields null.
            // GetResourcesConnections can therefore return a list that holds null entries.
            if (resource == null)
            {
                return null;
            }

            List<ResourceToTaskConnectionVO> taskConnections = new List<ResourceToTaskConnectionVO>();
            List<ResourceToRoleConnectionVO> roleConnections = new List<ResourceToRoleConnectionVO>();

            foreach (ResourcesInTasksEntity connection in resource.ResourcesInTasks)
            {
                ResourceToTaskConnectionVO taskConnection = new ResourceToTaskConnectionVO();
                taskConnection.TaskName = connection.Task.Name;

                taskConnections.Add(taskConnection);
            }

            foreach (ResourcesInRolesEntity connection in resource.ResourcesInRoles)
            {
                ResourceToRoleConnectionVO roleConnection = new ResourceToRoleConnectionVO();
                roleConnection.Allow = connection.AllowType;
                roleConnection.Deny = connection.DenyType;
                roleConnection.RoleInfo = new RoleVO(connection.Role);

                roleConnections.Add(roleConnection);
            }

            ResourceVO resourceVO = new ResourceVO();
            // Resources are identified to callers by SecondaryId, both in this name and in the
            // role and task connection lists.
            resourceVO.Name = resource.SecondaryId;
            resourceVO.AssignedRoles = roleConnections;
            resourceVO.AssignedTasks = taskConnections;

            return resourceVO;
        }
		#endregion
		#region Basic Entity Information Access

		/// <summary>
		/// Gets all the users stored.
		/// </summary>
		/// <returns>The users list.</returns>
        public List<UserVO> GetUsers()
        {
            var collection = new UserCollection();
            // GetMulti with a null filter loads every stored row, so the cost grows with the size
            // of the table.
            collection.GetMulti(null);

            return TranslateUsers(new List<UserEntity>(collection));
        }

		/// <summary>
		/// Translates user entities into user value objects.
		/// </summary>
		/// <param name="users">The user entities.</param>
		/// <returns>The users list; empty when no entities are given.</returns>
        public List<UserVO> TranslateUsers(List<UserEntity> users)
        {
            // A null input gives an empty list, so callers never receive null from this method.
            if (users == null)
                return new List<UserVO>();

            List<UserVO> tempUsers = new List<UserVO>();

            foreach (UserEntity entity in users)
                tempUsers.Add(new UserVO(entity));

            return tempUsers;
        }

		/// <summary>
		/// Gets the user.
		/// </summary>
		/// <param name="login">The login.</param>
		/// <returns>The user with its profile.</returns>
        public UserVO GetUser(string login)
        {
            // The user is used without a null check, so an unknown login fails while the profile
            // is being filled.
            UserEntity userEntity = GatewayHelpers.GetUserByNameCaseInvariant(login);

            ProfileVO profile = new ProfileVO();
            profile.FirstName = userEntity.FirstName;
            profile.LastName = userEntity.LastName;
            profile.Email = userEntity.Email;

            UserVO user = new UserVO();
            user.Login = userEntity.Login;
            user.Profile = profile;
            // The active and anonymous flags are stored as numbers, and any value above zero
            // counts as true, for example 1 gives true and 0 gives false.
            user.IsActive = userEntity.IsActive > 0;
            user.Anonymous = userEntity.IsAnonymous > 0;
            user.ShouldChangePassword = userEntity.ShouldChangePassword;
            user.PasswordModificationDate = userEntity.PasswordModificationDate;
            user.ResetPassword = userEntity.ResetPassword;
            user.UserType = (GARRIZA.VO.Enums.UserTypes)userEntity.Type;

            return user;
        }

		/// <summary>
		/// Gets the roles of an user.
		/// </summary>
		/// <param name="userName">Name of the user.</param>
		/// <returns>The roles list.</returns>
        public List<string> GetUserRoles(string userName)
        {
            // A user that is not found, or that has no roles, gives an empty list instead of null.
            UserEntity user = GatewayHelpers.GetUserByNameCaseInvariant(userName);
            List<string> roles = new List<string>();

            if (user != null && user.Roles != null && user.Roles.Count > 0)
            {
                foreach (RoleEntity role in user.Roles)
                    roles.Add(role.Name);
            }

            return roles;
        }

        /// <summary>
        /// Gets all the roles stored.
        /// </summary>
        /// <returns>The roles list.</returns>
        public List<RoleVO> GetRoles()
        {
            var collection = new RoleCollection();
            collection.GetMulti(null);

            // The list capacity is set to the loaded count because exactly one value object is
            // added per role.
            var roles = new List<RoleVO>(collection.Count);

            foreach (RoleEntity role in collection)
            {
                roles.Add(new RoleVO
                {
                    Name = role.Name,
                    Description = role.Description,
                    RoleType = (GARRIZA.VO.Enums.RoleTypes) role.Type
                });
            }

            return roles;
        }

		/// <summary>
		/// Gets all the tasks stored.
		/// </summary>
		/// <returns>The tasks list.</returns>
        public List<TaskVO> GetTasks()
        {
            var collection = new TaskCollection();
            collection.GetMulti(null);

            var tasks = new List<TaskVO>(collection.Count);

            foreach (TaskEntity task in collection)
            {
                tasks.Add(new TaskVO
                {
                    Name = task.Name,
                    Description = task.Description,
                });
            }

            return tasks;
        }

		/// <summary>
		/// Gets all the users in the roles given.
		/// </summary>
		/// <param name="roles">The roles list.</param>
		/// <returns>The users list.</returns>
        public List<UserVO> GetUsersInRoles(List<SOLLALOR.Service.VO.AccessVO> roles)
        {
            // An empty role list returns an empty list straight away, so no role query is built or
            // run for it. A null list is not handled here and fails on Count.
            if (roles.Count == 0)
                return new List<UserVO>();

            // One equality term per requested role, joined with OR, so a single query returns
            // every matching role. An AccessVO whose Group names no stored role adds a term that
            // simply matches nothing.
            PredicateExpression filter = new PredicateExpression();

            foreach (ELDETEC.SOLLALOR.Service.VO.AccessVO role in roles)
                filter.AddWithOr(RoleFields.Name == role.Group);

            RoleCollection results = new RoleCollection();
            results.GetMulti(filter);

            List<UserEntity> users = new List<UserEntity>();

            foreach (RoleEntity role in results)
                users.AddRange(role.Users);

            var usersUnique = new List<UserEntity>(users.Distinct(new UserEntityEqualityComparer()));

            return TranslateUsers(usersUnique);
        }

        /// <summary>
        /// Gets all the resources stored.
        /// </summary>
        /// <returns>The resources list.</returns>
        public List<ResourceVO> GetResources()
        {
            var collection = new ResourceCollection();
            collection.GetMulti(null);

            var resources = new List<ResourceVO>(collection.Count);

            foreach (ResourceEntity resource in collection)
            {
                resources.Add(new ResourceVO
                {
                    Name = resource.SecondaryId
                });
            }

            return resources;
        }
		#endregion

		#region Session Methods
		/// <summary>
		/// Returns true if and only if a user contains a given role
		/// </summary>
		/// <param name="user">A user</param>
		/// <param name="roleName">The name of the role to check</param>
		/// <returns>True when the user has the role assigned.</returns>
		public bool UserContainsRole(UserVO user, string roleName)
		{
			// The role name check is an exact, case-sensitive comparison on RoleInfo.Name. A null
			// user, missing assignments, or an empty role name all give false.
			if (user != null && user.AssignedRoles != null && user.AssignedRoles.Count > 0 && !string.IsNullOrEmpty(roleName))
			{
				foreach (UserToRoleConnectionVO role in user.AssignedRoles)
				{
					// Assignments without RoleInfo are skipped. Assignment dates are not checked
					// here, so an expired assignment still counts as holding the role.
					if (role.RoleInfo != null && role.RoleInfo.Name == roleName)
						return true;
				}
			}

			return false;
		}

        #endregion

        #endregion
    }
}
