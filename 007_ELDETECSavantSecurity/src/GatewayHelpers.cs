/*
 * Static lookups for security records (tasks, users, roles, login tokens, resources and the strong
 * password policy), all read through the LLBLGen collection classes. Each lookup builds a
 * predicate, loads the matching rows with GetMulti, and then picks from the loaded items in
 * memory. Several single-item lookups turn the InvalidOperationException that LINQ First throws on
 * an empty result into an ItemNotFoundException that wraps it. Token validity is checked against
 * the database server's clock, which is read through a typed view, not the local clock. One lazily
 * created logger is shared by all methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Globals;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.TypedListClasses;
using ELDETEC.Savant.Security.Database.TypedViewClasses;
using log4net;


namespace ELDETEC.Savant.Security
{
    public static class GatewayHelpers
    {
        /// <summary>
        /// Stays null until the Logger property is first read, then holds the logger for the class.
        /// </summary>
        private static ILog _logger = null;

        static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(GatewayHelpers));
                }

                return _logger;

            }
        }

        /// <summary>
        /// Fills the typed view and takes its first row's Date. Time comparisons that use this
        /// value therefore follow the database server's clock, not the application machine's.
        /// </summary>
        public static DateTime GetCurrentServerDatetime
        {
            get
            {
                GetdateTypedView typedView = new GetdateTypedView();
                typedView.Fill(1,null);

                // If the view returns no rows, First throws InvalidOperationException, and nothing
                // here catches it.
                GetdateRow row = typedView.First<GetdateRow>();

                DateTime serverDateTime = row.Date;

                return serverDateTime;
            }
        }

        /// <summary>
        /// The name comparison runs in the database. If several tasks match, the first one in
        /// collection order is returned.
        /// </summary>
        public static TaskEntity GetTaskByName(string name)
        {
            TaskCollection tasks = new TaskCollection();
            IPredicateExpression filter = new PredicateExpression();
            filter.Add(TaskFields.Name == name);

            tasks.GetMulti(filter);

            try
            {
                return tasks.First();
            }
            catch (InvalidOperationException ex)
            {
                // The original InvalidOperationException is kept as the inner exception.
                throw new ItemNotFoundException("Error GetTaskByName. See inner exception for detiles", ex);
            }
        }



        /// <summary>
        /// Loads every user and compares logins in memory by upper-casing both sides. It returns
        /// true when at least one user matches. With a null name and at least one user loaded,
        /// name.ToUpper throws NullReferenceException.
        /// </summary>
        public static bool UserExists(string name)
        {
            UserCollection users = new UserCollection();
            IPredicateExpression filter = new PredicateExpression();

            users.GetMulti(null);

            return users.Where(user => user.Login.ToUpper() == name.ToUpper()).Count() != 0;
        }

        /// <summary>
        /// Loads all users and returns the first whose Login equals name after both are
        /// lower-cased, so "Admin" finds a login stored as "ADMIN". It throws ItemNotFoundException
        /// with no inner exception when no user matches.
        /// </summary>
        public static UserEntity GetUserByNameCaseInvariant(string name)
        {
            Logger.Debug("START > GetUserByNameCaseInvariant("+name+")");
            UserCollection users = new UserCollection();

            users.GetMulti(null);

            foreach (UserEntity user in users)
                if (user.Login.ToLower() == name.ToLower())
                {
                    Logger.Debug("END > GetUserByNameCaseInvariant() with success.");
                    return user;
                }

            Logger.Debug("END > GetUserByNameCaseInvariant() with failier!");
            throw new ItemNotFoundException("Error in function GetUserByNameCaseInvariant(" + name + "). USER IS MISSING IN DATABASE!");
        }

        /// <summary>
        /// Delegates to the case-insensitive lookup, so lookup by name is not case-sensitive.
        /// </summary>
        public static UserEntity GetUserByName(string name)
        {
            return GetUserByNameCaseInvariant(name);
        }

        /// <summary>
        /// Returns users whose IsAnonymous and ResetPassword fields are both 0.
        /// </summary>
        public static List<UserEntity> GetAllNotAnonymousAndNotHaveToChangePasswordUsers()
        {
            UserCollection users = new UserCollection();
            // The & operator joins the two field predicates with AND.
            IPredicate filter = ((UserFields.IsAnonymous == 0) & (UserFields.ResetPassword == 0));
            bool result = users.GetMulti(filter);

            List<UserEntity> usersList = new List<UserEntity>();

            // The list stays empty when GetMulti returns false or finds no rows, so callers get an
            // empty list rather than null.
            if ((result == true) && (users.Count > 0))
                foreach (UserEntity user in users)
                    usersList.Add(user);


            return usersList;
        }

        /// <summary>
        /// Return list of users of users that should change their password
        /// but didn't.
        /// </summary>
        public static List<UserEntity> GetAllNotAnonymousAndShouldChangePasswordUsers()
        {
            // Adds ShouldChangePassword == 1 to the non-anonymous, no-reset conditions and returns
            // the matches as a new list.
            UserCollection users = new UserCollection();
            bool result = users.GetMulti((UserFields.IsAnonymous == 0) & (UserFields.ShouldChangePassword == 1) & (UserFields.ResetPassword == 0));

            List<UserEntity> usersList = new List<UserEntity>();

            if ((result == true) && (users.Count > 0))
                foreach (UserEntity user in users)
                    usersList.Add(user);


            return usersList;
        }


        /// <summary>
        /// Exact name match done in the database. It returns true if any role row is found.
        /// </summary>
        public static bool RoleExists(string name)
        {
            RoleCollection roles = new RoleCollection();
            IPredicateExpression filter = new PredicateExpression();
            filter.Add(RoleFields.Name == name);

            roles.GetMulti(filter);

            return roles.Count() != 0;
        }

        /// <summary>
        /// Same pattern as GetTaskByName: the first match is returned, and no match gives an
        /// ItemNotFoundException that wraps the LINQ exception.
        /// </summary>
        public static RoleEntity GetRoleByName(string name)
        {
            RoleCollection roles = new RoleCollection();
            IPredicateExpression filter = new PredicateExpression();
            filter.Add(RoleFields.Name == name);

            roles.GetMulti(filter);

            try
            {
                return roles.First();
            }
            catch (InvalidOperationException ex)
            {
                throw new ItemNotFoundException("Error GetRoleByName. See inner exception for detiles", ex);
            }
        }


        /// <summary>
        /// Finds a token for the user that is valid now, meaning StartDate &lt;= now &lt; EndDate.
        /// If several tokens overlap, the first in collection order is returned.
        /// </summary>
        public static TokenEntity GetLoginByUser(UserEntity user)
        {
            // Server time is used, so the token window is not affected by the application
            // machine's clock.
            DateTime serverCurrentTime = GetCurrentServerDatetime;

            IPredicateExpression filter = new PredicateExpression();
            filter.AddWithAnd(TokenFields.StartDate <= serverCurrentTime);
            filter.AddWithAnd(TokenFields.EndDate > serverCurrentTime);
            filter.AddWithAnd(TokenFields.UserID == user.ID);


            TokenCollection tokens = new TokenCollection();
            tokens.GetMulti(filter);

            try
            {
                return tokens.First();
            }
            catch (InvalidOperationException ex)
            {
                // The message appends the user's login and the count of the user's Token
                // collection directly, with no separator.
                throw new ItemNotFoundException(
                    "Error GetLoginByUser. See inner exception for detiles " 
                    + user.Login 
                    + user.Token.Count.ToString(), ex);
            }
        }

        /// <summary>
        /// Get resource by type name name. That is if we wan't to retrieve object class manager.
        /// </summary>
        /// <param name="type"></param>
        public static ResourceEntity GetResourceBy(Type type)
        {
            // Matches Function resources by the type's short Name, which has no namespace. Two
            // types with the same name in different namespaces therefore resolve to the same
            // resource.
            ResourceCollection resources = new ResourceCollection();
            IPredicateExpression filter = new PredicateExpression();

            filter.AddWithAnd(ResourceFields.Type == ResourceType.Function);
            filter.AddWithAnd(ResourceFields.SecondaryID == type.Name);

            resources.GetMulti(filter);

            try
            {
                return resources.First();
            }
            catch (InvalidOperationException ex)
            {
                throw new ItemNotFoundException("Error GetResourceBy. See inner exception for detiles", ex);
            }
        }

        /// <summary>
        /// Get resource by the entity's string form and its instance id. That is, for example
        /// if we wan't to retrieve object instance manager.
        /// </summary>
        /// <param name="entity"></param>
        public static ResourceEntity GetResourceBy(EntityBase entity)
        {
            // An Object resource must match the entity's ToString result as SecondaryID and its
            // ObjectID as PrimaryID. The lookup depends on what that entity's ToString returns.
            ResourceCollection resources = new ResourceCollection();
            IPredicateExpression filter = new PredicateExpression();

            filter.AddWithAnd(ResourceFields.Type == ResourceType.Object);
            filter.AddWithAnd(ResourceFields.SecondaryID == entity.ToString());
            filter.AddWithAnd(ResourceFields.PrimaryID == entity.ObjectID);

            resources.GetMulti(filter);

            try
            {
                return resources.First();
            }
            catch (InvalidOperationException ex)
            {
                throw new ItemNotFoundException("Error GetResourceBy. See inner exception for detiles", ex);
            }
        }

        /// <summary>
        /// Get resource that matches custom string that i.e. is name of the page.
        /// </summary>
        /// <param name="customString"></param>
        public static ResourceEntity GetResourceBy(string customString)
        {
            // Matches Custom resources on SecondaryID alone.
            ResourceCollection resources = new ResourceCollection();
            IPredicateExpression filter = new PredicateExpression();

            filter.AddWithAnd(ResourceFields.Type == ResourceType.Custom);
            filter.AddWithAnd(ResourceFields.SecondaryID == customString);


             resources.GetMulti(filter);

            // Unlike the other overloads, no match returns null instead of throwing.
            return resources.Count > 0 ? resources.First():  null;
        }

        /// <summary>
        /// Loads every policy row and returns the first when there is at least one; more than one
        /// also logs a warning. Zero rows logs an error and returns null. A false result from
        /// GetMulti returns null without any warning or error.
        /// </summary>
        public static StrongPasswordsPolicyEntity GetStrongPasswordsPolicy()
        {
            Logger.Debug("GetStrongPasswordsPolicy(): START");
            StrongPasswordsPolicyCollection policies = new StrongPasswordsPolicyCollection();
            bool result = policies.GetMulti(null);



            if ((result == true) && (policies.Count == 1))
            {
                Logger.Debug("result == true && policies.Count == 1");
                Logger.Debug("GetStrongPasswordsPolicy(): END");
                return policies[0];  //There should be always only one Strong Policy. Just in case return first even if more exist.
            }
            else if ((result == true) && (policies.Count > 1))
            {
                Logger.Warn("result == true && policies.Count["+policies.Count+"] > 1: Policies.Count should be equal 1!");
                Logger.Debug("GetStrongPasswordsPolicy(): END");
                return policies[0];  //There should be always only one Strong Policy. Just in case return first even if more exist.
            }
            else if ((result == true) && (policies.Count == 0))
            {
                Logger.Error("result == true && policies.Count == 0: Policies.Count should be equal 1!");
            }

            Logger.Debug("GetStrongPasswordsPolicy(): END");
            return null;
        }




    }


}
