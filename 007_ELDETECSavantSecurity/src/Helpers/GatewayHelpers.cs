/*
 * Static database lookups for a security layer, built on LLBLGen self-servicing collections. Each
 * method fills a fresh collection with GetMulti and then picks from the result. Users and roles
 * are loaded whole and matched in memory without regard to case, while tasks, tokens and resources
 * are filtered in the query itself. Most single-item lookups turn an empty result into
 * ItemNotFoundException, but the role and custom-string lookups return null instead. The only
 * shared state is the lazily created logger, and the server-time property supplies the reference
 * time for the token lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.VO;

namespace ELDETEC.Savant.Security.Helpers
{
    public static class GatewayHelpers
    {
        /// <summary>
        /// Backing field for Logger; it stays null until the first log call creates it.
        /// </summary>
        private static ILog _logger;

        private static ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(GatewayHelpers)));
            }
        }

        /// <summary>
        /// Reads the current time from the database through a typed view, not from the local clock;
        /// GetLoginByUser checks token validity windows against this value.
        /// </summary>
        public static DateTime GetCurrentServerDateTime
        {
            get
            {
                var getdateTypeView = new GetdateTypedView();
                // Requests at most one row; if the view returns none, First throws
                // InvalidOperationException, and this property does not wrap it.
                getdateTypeView.Fill(1, null);
                GetdateRow currentServerDateTime = getdateTypeView.First();

                return currentServerDateTime.Date;
            }
        }

        public static TaskEntity GetTaskByName(string name)
        {
            var taskCollection = new TaskCollection();

            IPredicateExpression filter = new PredicateExpression();
            // Exact equality is applied in the query; if several tasks share the name, the first
            // row returned wins.
            filter.Add(TaskFields.Name == name);

            taskCollection.GetMulti(filter);
            try
            {
                // First throws on an empty collection, and the catch below turns that into
                // ItemNotFoundException with the original as inner exception.
                TaskEntity result = taskCollection.First();
                return result;
            }
            catch (InvalidOperationException inop)
            {
                throw new ItemNotFoundException("Error GetTaskByName. See inner exception for detiles", inop);
            }
        }

        /// <summary>
        /// Loads every user and compares upper-cased logins in memory, so "admin" matches "ADMIN";
        /// a null name or a user with a null Login throws NullReferenceException.
        /// </summary>
        public static bool UserExists(string name)
        {
            var userCollection = new UserCollection();

            userCollection.GetMulti(null);
            return userCollection.Where(user => user.Login.ToUpper() == name.ToUpper()).Count() != 0;
        }

        /// <summary>
        /// Loads all users and returns the first whose lower-cased Login equals the lower-cased
        /// name. Any exception during loading or comparison is logged and rethrown unchanged.
        /// </summary>
        public static UserEntity GetUserByNameCaseInvariant(string name)
        {
            try
            {
                var userCollection = new UserCollection();
                userCollection.GetMulti(null);

                foreach (var user in userCollection)
                {
                    if (user.Login.ToLower() == name.ToLower())
                        return user;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                throw;
            }

            // Reached only when the loop found no matching login, so this path ends in
            // ItemNotFoundException naming the requested login.
            Logger.Debug("END > GetUserByNameCaseInvariant() with failure!");
            throw new ItemNotFoundException("Error in function GetUserByNameCaseInvariant(" + name + "). USER IS MISSING IN DATABASE!");
        }

        /// <summary>
        /// Delegates to the case-insensitive lookup, so lookup by name ignores case and throws in
        /// the same cases.
        /// </summary>
        public static UserEntity GetUserByName(string name)
        {
            return GetUserByNameCaseInvariant(name);
        }

        public static List<string> GetAllUsersLogins()
        {
            var logins = new List<string>();

            var userCollection = new UserCollection();

            // The login "Admin" is excluded in the query; the result is an empty list when
            // GetMulti returns false or no rows match.
            if (userCollection.GetMulti(UserFields.Login != "Admin") && userCollection.Count > 0)
            {
                foreach (UserEntity userEntity in userCollection)
                {
                    logins.Add(userEntity.Login);
                }
            }

            return logins;
        }

        public static List<UserEntity> GetAllNotAnonymousAndNotHaveToChangePasswordUsers()
        {
            var users = new List<UserEntity>();
            var userCollection = new UserCollection();

            // The & operator joins the predicates with AND in the query; the flags are compared as
            // numbers 0 and 1.
            if (userCollection.GetMulti(UserFields.IsAnonymous == 0 & UserFields.ResetPassword == 0)
                && userCollection.Count > 0)
            {
                foreach (UserEntity userEntity in userCollection)
                {
                    users.Add(userEntity);
                }
            }

            return users;
        }

        public static List<UserEntity> GetAllNotAnonymousAndShouldChangePasswordUsers()
        {
            var users = new List<UserEntity>();
            var userCollection = new UserCollection();

            // All three conditions must hold, so a user with ResetPassword 1 appears in neither
            // this list nor the previous one.
            if (userCollection.GetMulti(
                     UserFields.IsAnonymous == 0 & UserFields.ShouldChangePassword == 1 & UserFields.ResetPassword == 0)
                && userCollection.Count > 0)
            {
                foreach (UserEntity userEntity in userCollection)
                {
                    users.Add(userEntity);
                }
            }

            return users;
        }

        /// <summary>
        /// The empty predicate loads all roles, and names are compared lower-cased in memory; the
        /// result is false when there are no roles.
        /// </summary>
        public static bool RoleExists(string name)
        {
            var roleCollection = new RoleCollection();
            IPredicateExpression filter = new PredicateExpression();

            roleCollection.GetMulti(filter);

            if (roleCollection != null && roleCollection.Count > 0)
            {
                foreach (RoleEntity role in roleCollection)
                {
                    if (role.Name.ToLower() == name.ToLower())
                        return true;
                }
            }

            return false;
        }

        public static List<RoleEntity> GetRolesByType(RoleTypes rolesType)
        {
            var roleCollection = new RoleCollection();
            // The role type is filtered in the query; the caller always gets a new list, which is
            // empty when nothing matches.
            var filter = new PredicateExpression(RoleFields.Type == rolesType);

            roleCollection.GetMulti(filter);

            if (roleCollection.Count > 0)
            {
                return roleCollection.ToList();
            }

            return new List<RoleEntity>();
        }

        /// <summary>
        /// Returns null when GetRoleByName finds no role, so callers must check before using the
        /// VO.
        /// </summary>
        public static RoleVO GetRoleVObyName(string roleName)
        {
            RoleEntity roleEntity = GetRoleByName(roleName);
            if (roleEntity != null)
            {
                var result = new RoleVO(roleEntity);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Loads all roles and matches the name without regard to case, returning null rather than
        /// throwing when nothing matches.
        /// </summary>
        public static RoleEntity GetRoleByName(string name)
        {
            try
            {
                var roleCollection = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression();

                roleCollection.GetMulti(filter);

                if (roleCollection != null && roleCollection.Count > 0)
                {
                    foreach (RoleEntity role in roleCollection)
                    {
                        if (role.Name.ToLower() == name.ToLower())
                            return role;
                    }
                }

                return null;
            }
            catch (InvalidOperationException inop)
            {
                throw new ItemNotFoundException("Error GetRoleByName. See inner exception for detiles", inop);
            }
        }

        /// <summary>
        /// Finds the user's token whose window contains the server time, with StartDate inclusive
        /// and EndDate exclusive. For example, with start 10:00 and end 11:00, a check at 10:00
        /// matches and a check at 11:00 does not. If windows overlap, the first row returned is
        /// used.
        /// </summary>
        public static TokenEntity GetLoginByUser(UserEntity user)
        {
            DateTime current = GetCurrentServerDateTime;
            IPredicateExpression filter = new PredicateExpression();
            filter.AddWithAnd(TokenFields.StartDate <= current);
            filter.AddWithAnd(TokenFields.EndDate > current);
            filter.AddWithAnd(TokenFields.UserId == user.Id);

            var tokenCollection = new TokenCollection();
            tokenCollection.GetMulti(filter);
            try
            {
                TokenEntity result = tokenCollection.First();
                return result;
            }
            catch (InvalidOperationException inop)
            {
                // The message adds the user's login and the count of the user's Token collection.
                throw new ItemNotFoundException("Error GetLoginByUser. See inner exception for detiles " + user.Login + user.Token.Count, inop);
            }
        }

        public static ResourceEntity GetResourceBy(Type type)
        {
            var resourceCollection = new ResourceCollection();
            var filter = new PredicateExpression();

            // The Type column holds the enum member's name as a string.
            filter.AddWithAnd(ResourceFields.Type == ResourceType.Entity.ToString());
            // Only the type's simple Name is matched, without its namespace.
            filter.AddWithAnd(ResourceFields.SecondaryId == (type.Name));

            resourceCollection.GetMulti(filter);

            try
            {
                return resourceCollection.First();
            }
            catch (InvalidOperationException inop)
            {
                throw new ItemNotFoundException("Error GetResourceBy. See inner exception for detiles", inop);
            }
        }

        public static ResourceEntity GetResourceBy(EntityBase entity)
        {
            var resourceCollection = new ResourceCollection();
            var filter = new PredicateExpression();

            // Custom-object resources are keyed by the entity's ToString text as SecondaryId and
            // its ObjectID as PrimaryId.
            filter.AddWithAnd(ResourceFields.Type == ResourceType.CustomObject.ToString());
            filter.AddWithAnd(ResourceFields.SecondaryId == (entity.ToString()));
            filter.AddWithAnd(ResourceFields.PrimaryId == (entity.ObjectID));

            resourceCollection.GetMulti(filter);

            try
            {
                return resourceCollection.First();
            }
            catch (InvalidOperationException inop)
            {
                throw new ItemNotFoundException("Error GetResourceBy. See inner exception for detiles", inop);
            }
        }

        public static ResourceEntity GetResourceBy(string customString)
        {
            var resourceCollection = new ResourceCollection();
            var filter = new PredicateExpression();

            filter.AddWithAnd(ResourceFields.Type == ResourceType.CustomString.ToString());
            filter.AddWithAnd(ResourceFields.SecondaryId == (customString));

            resourceCollection.GetMulti(filter);

            // Unlike the other two overloads, a missing resource yields null instead of
            // ItemNotFoundException.
            return resourceCollection.Count > 0 ? resourceCollection.First() : null;
        }

        /// <summary>
        /// Expects exactly one policy row. With more than one, it logs a warning and returns the
        /// first in collection order. With none, or when GetMulti returns false, it returns null,
        /// but an error is logged only in the zero-row case.
        /// </summary>
        public static StrongPasswordsPolicyEntity GetStrongPasswordsPolicy()
        {
            Logger.Debug("GetStrongPasswordsPolicy(): START");
            var policies = new StrongPasswordsPolicyCollection();

            var result = policies.GetMulti(null);

            if (result == true && policies.Count == 1)
            {
                Logger.Debug("result == true && policies.Count == 1");
                Logger.Debug("GetStrongPasswordsPolicy(): END");
                return policies[0];
            }
            else if (result == true && policies.Count > 1)
            {
                Logger.Warn("result == true && policies.Count[" + policies.Count + "] > 1: Policies.Count should be equal 1!");
                Logger.Debug("GetStrongPasswordsPolicy(): END");
                return policies[0];
            }
            else if (result == true && policies.Count == 0)
            {
                Logger.Error("result == true && policies.Count == 0: Policies.Count should be equal 1!");
            }


            Logger.Debug("GetStrongPasswordsPolicy(): END");
            return null;
        }

    }
}
