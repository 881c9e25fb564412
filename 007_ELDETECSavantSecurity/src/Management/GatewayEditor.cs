/*
 * Manages users, roles, tasks, resources and the links between them by reading and writing LLBLGen
 * entities and collections. Each public method puts its database work in a FunctionWrapper
 * delegate and passes it to one of three executors. The executor runs the delegate and then calls
 * Gateway.RefreshForAll, calls Gateway.RefreshForResource with a key for the resource, or calls
 * neither. Any refresh runs only after the delegate returns, so an exception skips it and reaches
 * the caller. Errors meant for users are thrown as plain Exception objects whose message starts
 * with "USER_ERROR|". Some administration methods call other public methods, so one call can
 * trigger more than one full refresh.
 */
using System;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Utils.Authorization;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.AuthorizationUtils;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Utils.Ldap;

namespace ELDETEC.Savant.Security.Management
{
    public class GatewayEditor
    {
        /// <summary>
        /// Deferred unit of work whose boxed result each public method casts back to bool or string
        /// after the executor has run it.
        /// </summary>
        protected delegate object FunctionWrapper();

        /// <summary>
        /// Runs the work first and refreshes everything only after it returns. If the work throws,
        /// the refresh is skipped and the exception propagates unchanged. Used by the user, role
        /// and task administration methods.
        /// </summary>
        protected virtual object TotalRefreshExecute(FunctionWrapper function)
        {
            object result = function();
            Gateway.RefreshForAll();
            return result;
        }
        /// <summary>
        /// Runs the work with no refresh afterwards. Used by the description getters and setters
        /// and the profile saves, which leave the data behind the Gateway refreshes unchanged.
        /// </summary>
        protected virtual object NoRefreshExecute(FunctionWrapper function)
        {
            return function();
        }

        /// <summary>
        /// The refresh key is resource.ToString(): a Type gives its full name, a string gives
        /// itself, and an EntityBase gives whatever its ToString override returns. The work has
        /// already run by then, so a null resource throws only after the change is saved.
        /// </summary>
        protected virtual object ResourceRefreshExecute(FunctionWrapper function, object resource)
        {
            object result = function();
            Gateway.RefreshForResource(resource.ToString());
            return result;
        }


        /// <summary>
        /// Self-service save: updates first name, last name and email, and changes the password
        /// only when a new one is given. Every branch below runs the delegate with no refresh: two
        /// call it directly and the third goes through NoRefreshExecute, which does the same.
        /// </summary>
        public bool SaveUserLimited(VO.UserVO user, string oldPassword)
        {

            FunctionWrapper futureResult = delegate
            {
                UserEntity entity = GatewayHelpers.GetUserByName(user.Login);
                entity.FirstName = user.Profile.FirstName;
                entity.LastName = user.Profile.LastName;
                entity.Email = user.Profile.Email;
                // Null or empty Password leaves the stored hash untouched, so a profile-only edit
                // needs no old password.
                if (!String.IsNullOrEmpty(user.Password))
                {
                    // The old password is checked against the stored hash and salt. A wrong old
                    // password aborts the whole save, including the profile fields set above.
                    if (Cryptographer.IsPasswordCorrect(oldPassword, entity.HashedPassword, entity.Salt))
                    {
                        // Example: if oldPassword and user.Password are both the current password,
                        // the old check passes, this check is false, and the same-password error
                        // is thrown.
                        if (!Cryptographer.IsPasswordCorrect(user.Password, entity.HashedPassword, entity.Salt))
                        {
                            // A fresh salt is generated on each change, and the hash is computed
                            // with that new salt.
                            entity.Salt = Cryptographer.GenerateSalt();
                            entity.HashedPassword = Cryptographer.HashAndSaltPassword(user.Password, entity.Salt);
                            entity.PasswordModificationDate = DateTime.Now;
                            // A password chosen by the user clears both the forced-change and
                            // reset flags.
                            entity.ShouldChangePassword = 0;
                            entity.ResetPassword = 0;
                        }
                        else
                        {
                            throw new Exception("USER_ERROR|NEW_PASSWORD_IS_THE_SAME_AS_OLD_PASSWORD");
                        }
                    }
                    else
                    {
                        throw new Exception("USER_ERROR|OLD_PASSWORD_DOSE_NOT_MATCH");
                    }
                }

                // Returns the boolean result of Save.
                return entity.Save();
            };

            if (LdapUtils.BasicLdapSettings.IsTryLoginOnGarrizaUserIfLdapFailedOn())
            {
                return (bool)futureResult();
            }
            else
                if (user.Login == "Admin")
                {
                    return (bool)futureResult();
                }
                else
                {
                    return (bool)NoRefreshExecute(futureResult);
                }
        }


        /// <summary>
        /// Administrative save: besides the profile it sets the active and anonymous flags, and it
        /// can replace the password without the old one. Runs with no refresh.
        /// </summary>
        public virtual bool SaveUser(VO.UserVO user)
        {

            FunctionWrapper futureResult = delegate
            {
                UserEntity entity = GatewayHelpers.GetUserByName(user.Login);
                entity.FirstName = user.Profile.FirstName;
                entity.LastName = user.Profile.LastName;
                entity.Email = user.Profile.Email;
                // Booleans are stored as 1 or 0 integer flags.
                entity.IsActive = user.IsActive ? 1 : 0;
                entity.IsAnonymous = user.Anonymous ? 1 : 0;
                // The password is re-hashed only when one is supplied and it differs from the
                // stored one. A null or unchanged password instead takes both flags from the VO in
                // the else branch.
                if (user.Password != null && !Cryptographer.IsPasswordCorrect(user.Password, entity.HashedPassword, entity.Salt))
                {
                    entity.Salt = Cryptographer.GenerateSalt();
                    entity.HashedPassword = Cryptographer.HashAndSaltPassword(user.Password, entity.Salt);
                    entity.PasswordModificationDate = DateTime.Now;
                    // Setting the password to the value AuthUtils.GetDefaultUserPassword gives for
                    // this login sets ResetPassword to 1. Any other new password clears both
                    // flags.
                    if (user.Password == AuthUtils.GetDefaultUserPassword(user.Login))
                    {
                        entity.ShouldChangePassword = 0;
                        entity.ResetPassword = 1;
                    }
                    else
                    {
                        entity.ShouldChangePassword = 0;
                        entity.ResetPassword = 0;
                    }
                }
                else
                {
                    // No password change here, so the caller decides both flags directly.
                    entity.ShouldChangePassword = user.ShouldChangePassword;
                    entity.ResetPassword = user.ResetPassword;
                }

                return entity.Save();
            };

            return (bool)NoRefreshExecute(futureResult);
        }

        #region Refreshless methods

        /// <summary>
        /// Looks up the role by exact name. If nothing matches, First throws
        /// InvalidOperationException. If several match, the first returned is used.
        /// </summary>
        public string GetRoleDescription(string role)
        {
            FunctionWrapper futureResult = delegate
            {
                RoleCollection roles = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression(RoleFields.Name == role);
                roles.GetMulti(filter);
                return roles.First().Description;
            };
            return (string)NoRefreshExecute(futureResult);
        }

        /// <summary>
        /// Same lookup as GetRoleDescription, on the task table.
        /// </summary>
        public string GetTaskDescription(string task)
        {
            FunctionWrapper futureResult = delegate
            {
                TaskCollection tasks = new TaskCollection();
                IPredicateExpression filter = new PredicateExpression(TaskFields.Name == task);
                tasks.GetMulti(filter);
                return tasks.First().Description;
            };
            return (string)NoRefreshExecute(futureResult);
        }

        /// <summary>
        /// Writes the description of the first role with this name. Throws
        /// InvalidOperationException when none exists, and otherwise always returns true.
        /// </summary>
        public bool SetRoleDescription(string role, string description)
        {
            FunctionWrapper futureResult = delegate
            {
                RoleCollection roles = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression(RoleFields.Name == role);
                roles.GetMulti(filter);
                RoleEntity t = roles.First();
                t.Description = description;
                t.Save();
                return true;
            };
            return (bool)NoRefreshExecute(futureResult);
        }

        /// <summary>
        /// Task counterpart of SetRoleDescription, with the same First behaviour on a missing name.
        /// </summary>
        public bool SetTaskDescription(string task, string description)
        {
            FunctionWrapper futureResult = delegate
            {
                TaskCollection tasks = new TaskCollection();
                IPredicateExpression filter = new PredicateExpression(TaskFields.Name == task);
                tasks.GetMulti(filter);
                TaskEntity t = tasks.First();
                t.Description = description;
                t.Save();
                return true;
            };
            return (bool)NoRefreshExecute(futureResult);
        }

        #endregion

        #region Resources

        /// <summary>
        /// Registers a type as a resource unless one already exists. Existence is learnt from
        /// GetResourceBy: a return means it exists (result false), and ItemNotFoundException means
        /// it does not, so a new row is created (result true).
        /// </summary>
        public bool RegisterResource(Type type)
        {
            FunctionWrapper futureResult = delegate
            {

                try
                {
                    GatewayHelpers.GetResourceBy(type);
                    return false;
                }
                catch (ItemNotFoundException)
                {
                    ResourceEntity resource = new ResourceEntity();
                    // The resource kind is stored as the enum member name. Type resources are
                    // keyed by the short type.Name in SecondaryId.
                    resource.Type = ResourceType.Entity.ToString();
                    resource.SecondaryId = type.Name;
                    resource.Save();
                    return true;
                }
            };

            return (bool)ResourceRefreshExecute(futureResult, type);
        }

        /// <summary>
        /// Entity resources record both the entity's ObjectID and its ToString text. The same
        /// lookup-by-exception pattern decides between false and creating a row.
        /// </summary>
        public bool RegisterResource(EntityBase entity)
        {
            FunctionWrapper futureResult = delegate
            {
                try
                {
                    GatewayHelpers.GetResourceBy(entity);
                    return false;
                }
                catch (ItemNotFoundException)
                {
                    ResourceEntity resource = new ResourceEntity();
                    resource.Type = ResourceType.CustomObject.ToString();
                    resource.PrimaryId = entity.ObjectID;
                    resource.SecondaryId = entity.ToString();
                    resource.Save();
                    return true;
                }
            };
            return (bool)ResourceRefreshExecute(futureResult, entity);
        }

        /// <summary>
        /// For string resources GetResourceBy signals absence by returning null rather than
        /// throwing, so a null check replaces the try/catch used in the other overloads.
        /// </summary>
        public bool RegisterResource(string customResource)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity entity = GatewayHelpers.GetResourceBy(customResource);
                if (entity != null)
                    return false;
                else
                {
                    ResourceEntity resource = new ResourceEntity();
                    resource.Type = ResourceType.CustomString.ToString();
                    resource.SecondaryId = customResource;
                    resource.Save();
                    return true;
                }
            };

            return (bool)ResourceRefreshExecute(futureResult, customResource);

        }

        /// <summary>
        /// Deletes the resource registered for the type. Returns false when the lookup throws
        /// ItemNotFoundException, and true after a delete.
        /// </summary>
        public bool UnregisterResource(Type type)
        {
            FunctionWrapper futureResult = delegate
            {
                try
                {
                    ResourceEntity resource = GatewayHelpers.GetResourceBy(type);
                    resource.Delete();
                    resource.Save();
                    return true;
                }
                catch (ItemNotFoundException)
                {

                    return false;
                }
            };

            return (bool)ResourceRefreshExecute(futureResult, type);
        }

        /// <summary>
        /// Entity counterpart of UnregisterResource(Type). The refresh key is the entity's
        /// ToString.
        /// </summary>
        public bool UnregisterResource(EntityBase entity)
        {
            FunctionWrapper futureResult = delegate
            {
                try
                {
                    ResourceEntity resource = GatewayHelpers.GetResourceBy(entity);
                    resource.Delete();
                    resource.Save();
                    return true;
                }
                catch (ItemNotFoundException)
                {

                    return false;
                }
            };

            return (bool)ResourceRefreshExecute(futureResult, entity);
        }

        /// <summary>
        /// Returns false when the string lookup yields null. Otherwise it deletes the resource and
        /// returns true.
        /// </summary>
        public bool UnregisterResource(string customResource)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity entity = GatewayHelpers.GetResourceBy(customResource);
                if (entity != null)
                {
                    entity.Delete();
                    entity.Save();
                    return true;
                }
                else
                    return false;
            };
            return (bool)ResourceRefreshExecute(futureResult, customResource);
        }

        /// <summary>
        /// Links a role to the type's resource with separate allow and deny access values. A new
        /// link row is created on each call; no lookup for an existing link is made. A missing
        /// resource or role fails through the helper lookups.
        /// </summary>
        public bool AssignRoleToResource(Type type, string role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourcesInRolesEntity entity = new ResourcesInRolesEntity();
                entity.Resource = GatewayHelpers.GetResourceBy(type);
                entity.Role = GatewayHelpers.GetRoleByName(role);
                // AccessType values are stored as their integer values.
                entity.AllowType = (int)allowType;
                entity.DenyType = (int)denyType;
                entity.Save();
                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, type);
        }
        public bool AssignRoleToResource(EntityBase entity, string role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourcesInRolesEntity ent = new ResourcesInRolesEntity();
                ent.Resource = GatewayHelpers.GetResourceBy(entity);
                ent.Role = GatewayHelpers.GetRoleByName(role);
                ent.AllowType = (int)allowType;
                ent.DenyType = (int)denyType;
                ent.Save();
                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, entity);
        }
        /// <summary>
        /// A null lookup result becomes ItemNotFoundException, so a missing string resource fails
        /// with the same exception type the Type and EntityBase lookups throw.
        /// </summary>
        public bool AssignRoleToResource(string resource, string role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity resEntity = GatewayHelpers.GetResourceBy(resource);
                if (resEntity == null)
                {
                    throw new ItemNotFoundException(String.Format("Error AssignRoleToResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}", resource));
                }
                ResourcesInRolesEntity entity = new ResourcesInRolesEntity();
                entity.Resource = resEntity;
                entity.Role = GatewayHelpers.GetRoleByName(role);
                entity.AllowType = (int)allowType;
                entity.DenyType = (int)denyType;
                entity.Save();
                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, resource);
        }

        /// <summary>
        /// Deletes every role-resource link matching both ids directly in the database. Returns
        /// true even when no row matched. Lookup failures for the role or resource propagate before
        /// anything is deleted.
        /// </summary>
        public bool UnassignRoleFromResource(Type type, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                filter.AddWithAnd(ResourcesInRolesFields.ResourceId == GatewayHelpers.GetResourceBy(type).Id);
                ResourcesInRolesCollection coll = new ResourcesInRolesCollection();
                // DeleteMulti with a filter deletes rows in the database without loading them into
                // the collection.
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, type);
        }
        public bool UnassignRoleFromResource(EntityBase entity, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                filter.AddWithAnd(ResourcesInRolesFields.ResourceId == GatewayHelpers.GetResourceBy(entity).Id);
                ResourcesInRolesCollection coll = new ResourcesInRolesCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, entity);
        }
        /// <summary>
        /// String overload: a null resource becomes ItemNotFoundException before the filter is
        /// built.
        /// </summary>
        public bool UnassignRoleFromResource(string resource, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity resEntity = GatewayHelpers.GetResourceBy(resource);
                if (resEntity == null)
                {
                    throw new ItemNotFoundException(String.Format("Error UnassignRoleFromResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}", resource));
                }
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                filter.AddWithAnd(ResourcesInRolesFields.ResourceId == resEntity.Id);
                ResourcesInRolesCollection coll = new ResourcesInRolesCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };
            return (bool)ResourceRefreshExecute(futureResult, resource);
        }
        #endregion

        #region Administration methods
        /// <summary>
        /// Builds a VO with an empty ProfileVO, so first name, last name and email come from its
        /// defaults. It delegates to AddUser(UserVO), which refreshes everything itself before this
        /// method refreshes again.
        /// </summary>
        public bool AddUser(string login, string password, UserTypes typeOfUser)
        {
            FunctionWrapper futureResult = delegate
            {
                return AddUser(new VO.UserVO() { Login = login, Password = password, Profile = new ELDETEC.Savant.Security.VO.ProfileVO(), UserType = typeOfUser });
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Same as the overload above, with the user type fixed to GARRIZA.
        /// </summary>
        public bool AddUser(string login, string password)
        {
            FunctionWrapper futureResult = delegate
            {
                // Same as the overload above, with the user type fixed to GARRIZA.
                return AddUser(new VO.UserVO() { Login = login, Password = password, Profile = new ELDETEC.Savant.Security.VO.ProfileVO(), UserType = UserTypes.GARRIZA });
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Creates a user who is active and has ResetPassword 1 and no password modification date.
        /// A duplicate login throws USER_ALREADY_EXISTS. After saving, the user is assigned the
        /// role named "Wszyscy", and that assignment runs its own full refresh.
        /// </summary>
        public bool AddUser(VO.UserVO user)
        {
            FunctionWrapper futureResult = delegate
            {
                // The salt and hash are computed before the existence check, so a duplicate login
                // still pays for the hashing.
                byte[] salt = Cryptographer.GenerateSalt();
                byte[] hashedPassword = Cryptographer.HashAndSaltPassword(user.Password, salt);
                UserEntity entity = new UserEntity
                {
                    Login = user.Login,
                    FirstName = user.Profile.FirstName,
                    LastName = user.Profile.LastName,
                    Email = user.Profile.Email,
                    IsActive = 1,
                    Salt = salt,
                    HashedPassword = hashedPassword,
                    PasswordModificationDate = null,
                    ShouldChangePassword = 0,
                    ResetPassword = 1,
                    Type = (int)user.UserType
                };

                // Checked before Save, so an existing login leaves the database unchanged.
                if (GatewayHelpers.UserExists(user.Login))
                    throw new Exception("USER_ERROR|USER_ALREADY_EXISTS");

                bool saveResult = entity.Save();
                // Runs after Save because AssignRoleToUser looks the user up by login. If the
                // assignment throws, the user row stays saved without the role.
                this.AssignRoleToUser(user.Login, "Wszyscy");
                return saveResult;
            };

            return (bool)TotalRefreshExecute(futureResult);

        }

        /// <summary>
        /// Deletes users by login directly in the database. Returns true when at least one row was
        /// removed.
        /// </summary>
        public bool RemoveUser(string name)
        {
            FunctionWrapper futureResult = delegate
            {
                UserCollection users = new UserCollection();
                return users.DeleteMulti(UserFields.Login == name) > 0;
            };
            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Renames a role and replaces its description only when exactly one role has the old name.
        /// Zero or several matches return false without changes.
        /// </summary>
        public bool EditRole(string oldName, string newName, string description)
        {
            FunctionWrapper futureResult = delegate
            {
                RoleCollection roles = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression(RoleFields.Name == oldName);
                roles.GetMulti(filter);
                if (roles.Count == 1)
                {
                    roles.First().Name = newName;
                    roles.First().Description = description;
                    roles.SaveMulti();
                    return true;
                }
                else
                    return false;
            };
            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Same as the name-based EditRole, but it also updates the role type from the new VO.
        /// </summary>
        public bool EditRole(VO.RoleVO oldRole, VO.RoleVO newRole)
        {
            FunctionWrapper futureResult = delegate
            {
                RoleCollection roles = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression(RoleFields.Name == oldRole.Name);
                roles.GetMulti(filter);
                if (roles.Count == 1)
                {
                    roles.First().Name = newRole.Name;
                    roles.First().Description = newRole.Description;
                    roles.First().Type = (int)newRole.RoleType;
                    roles.SaveMulti();
                    return true;
                }
                else
                    return false;
            };
            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Throws ROLE_ALREADY_EXISTS for a taken name. Otherwise it inserts the role and returns
        /// true.
        /// </summary>
        public bool AddRole(VO.RoleVO role)
        {
            FunctionWrapper futureResult = delegate
            {
                if (GatewayHelpers.RoleExists(role.Name))
                    throw new Exception("USER_ERROR|ROLE_ALREADY_EXISTS");

                RoleEntity entity = new RoleEntity();
                entity.Name = role.Name;
                entity.Description = role.Description;
                entity.Type = (int)role.RoleType;
                entity.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Parameter-based twin of AddRole(RoleVO), with the same duplicate check and exception.
        /// </summary>
        public bool AddRole(string role, string description, RoleTypes typeOfRole)
        {
            FunctionWrapper futureResult = delegate
            {
                if (GatewayHelpers.RoleExists(role))
                    throw new Exception("USER_ERROR|ROLE_ALREADY_EXISTS");

                RoleEntity entity = new RoleEntity();
                entity.Name = role;
                entity.Description = description;
                entity.Type = (int)typeOfRole;
                entity.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Unlike AddRole, a duplicate task name returns false instead of throwing.
        /// </summary>
        public bool AddTask(string task, string description)
        {
            FunctionWrapper futureResult = delegate
            {
                TaskCollection tasks = new TaskCollection();
                IPredicateExpression filter = new PredicateExpression(TaskFields.Name == task);
                tasks.GetMulti(filter);
                if (tasks.Count != 0)
                    return false;
                else
                {
                    TaskEntity entity = new TaskEntity();
                    entity.Name = task;
                    entity.Description = description;
                    entity.Save();
                    return true;
                }
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Returns true when the delete removed one or more roles with this name.
        /// </summary>
        public bool RemoveRole(string role)
        {
            FunctionWrapper futureResult = delegate
            {
                RoleCollection roles = new RoleCollection();
                IPredicateExpression filter = new PredicateExpression(RoleFields.Name == role);
                return roles.DeleteMulti(filter) != 0;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        public bool RemoveTask(string task)
        {
            FunctionWrapper futureResult = delegate
            {
                TaskCollection tasks = new TaskCollection();
                IPredicateExpression filter = new PredicateExpression(TaskFields.Name == task);
                return tasks.DeleteMulti(filter) != 0;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// No dates given: a new assignment gets the current server time and no expiration. An
        /// existing one keeps its assignment date, and its expiration is set to null. The inner
        /// call refreshes, and this method refreshes again.
        /// </summary>
        public bool AssignRoleToUser(string name, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                return AssignRoleToUser(name, role, null, null);
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Only the expiration is set. Assignment-date behaviour matches the two-argument overload.
        /// </summary>
        public bool AssignRoleToUser(string name, string role, DateVO expirationDateVO)
        {
            FunctionWrapper futureResult = delegate
            {
                return AssignRoleToUser(name, role, null, expirationDateVO);
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Deletes the user-role link for the pair and always returns true. Unknown user or role
        /// names fail in the lookups.
        /// </summary>
        public bool UnassignRoleFromUser(string name, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(UsersInRolesFields.UserId == GatewayHelpers.GetUserByName(name).Id);
                filter.AddWithAnd(UsersInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                UsersInRolesCollection coll = new UsersInRolesCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Deletes the task-role link for the pair and always returns true when the lookups
        /// succeed.
        /// </summary>
        public bool UnassignRoleFromTask(string task, string role)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(TasksInRolesFields.TaskId == GatewayHelpers.GetTaskByName(task).Id);
                filter.AddWithAnd(TasksInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                TasksInRolesCollection coll = new TasksInRolesCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Creates or updates the link between a user and a role, with an optional assignment date
        /// and optional expiration.
        /// </summary>
        public bool AssignRoleToUser(string name, string role, DateVO assignationDateVO, DateVO expirationDateVO)
        {
            FunctionWrapper futureResult = delegate
            {
                DateTime? assignationDate = null;
                DateTime? expirationDate = null;

                if (assignationDateVO != null)
                {
                    assignationDate = assignationDateVO.ToDateTime();
                }
                if (expirationDateVO != null)
                {
                    expirationDate = expirationDateVO.ToDateTime();
                }

                // With nullable operands this comparison is false when either date is missing, so
                // the range is checked only when both are given. Example: equal assignment and
                // expiration dates throw INVALID_DATE_FRAME.
                if (assignationDate >= expirationDate)
                {
                    throw new Exception("USER_ERROR|INVALID_DATE_FRAME");
                }

                UsersInRolesCollection col = new UsersInRolesCollection();
                PredicateExpression pred = new PredicateExpression();
                pred.AddWithAnd(UsersInRolesFields.RoleId == GatewayHelpers.GetRoleByName(role).Id);
                pred.AddWithAnd(UsersInRolesFields.UserId == GatewayHelpers.GetUserByName(name).Id);
                col.GetMulti(pred);

                UsersInRolesEntity ent;
                // An existing link is updated in place. Its assignment date changes only when a
                // new one is supplied.
                if (col.Count > 0)
                {
                    ent = col.First();
                    if (assignationDate.HasValue)
                    {
                        ent.AssignationDate = (DateTime)assignationDate;
                    }
                }
                else
                {
                    ent = new ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses.UsersInRolesEntity();
                    ent.User = GatewayHelpers.GetUserByName(name);
                    ent.Role = GatewayHelpers.GetRoleByName(role);
                    // A new link without an explicit assignment date is stamped with
                    // GatewayHelpers.GetCurrentServerDateTime.
                    ent.AssignationDate = assignationDate.HasValue ? (DateTime)assignationDate : GatewayHelpers.GetCurrentServerDateTime;
                }
                // The expiration is always overwritten, so passing null clears an existing
                // expiration.
                ent.ExpirationDate = expirationDate;
                return ent.Save();
            };

            return (bool)TotalRefreshExecute(futureResult);
        }



        /// <summary>
        /// Inserts a task-role link with allow and deny access values. No check for an existing
        /// link is made before saving.
        /// </summary>
        public bool AssignRoleToTask(string task, string role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper futureResult = delegate
            {
                TasksInRolesEntity entity = new TasksInRolesEntity();
                entity.Task = GatewayHelpers.GetTaskByName(task);
                entity.Role = GatewayHelpers.GetRoleByName(role);
                entity.AllowType = (int)allowType;
                entity.DenyType = (int)denyType;
                entity.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Links the type's resource to a task by inserting a new link row. Lookup failures for the
        /// resource or task propagate.
        /// </summary>
        public bool AssignResourceToTask(Type type, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourcesInTasksEntity entity = new ResourcesInTasksEntity();
                entity.Resource = GatewayHelpers.GetResourceBy(type);
                entity.Task = GatewayHelpers.GetTaskByName(task);
                entity.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Entity counterpart of AssignResourceToTask(Type).
        /// </summary>
        public bool AssignResourceToTask(EntityBase entity, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourcesInTasksEntity ent = new ResourcesInTasksEntity();
                ent.Resource = GatewayHelpers.GetResourceBy(entity);
                ent.Task = GatewayHelpers.GetTaskByName(task);
                ent.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// A null string lookup becomes ItemNotFoundException before any row is created.
        /// </summary>
        public bool AssignResourceToTask(string resource, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity resEntity = GatewayHelpers.GetResourceBy(resource);
                if (resEntity == null)
                {
                    throw new ItemNotFoundException(String.Format("Error AssignResourceToTask. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}", resource));
                }
                ResourcesInTasksEntity entity = new ResourcesInTasksEntity();
                entity.Resource = resEntity;
                entity.Task = GatewayHelpers.GetTaskByName(task);
                entity.Save();
                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Deletes all resource-task links matching both ids and returns true whether or not any
        /// matched.
        /// </summary>
        public bool UnassignResourceFromTask(Type type, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskId == GatewayHelpers.GetTaskByName(task).Id);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceId == GatewayHelpers.GetResourceBy(type).Id);
                ResourcesInTasksCollection coll = new ResourcesInTasksCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// Entity counterpart of UnassignResourceFromTask(Type).
        /// </summary>
        public bool UnassignResourceFromTask(EntityBase entity, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskId == GatewayHelpers.GetTaskByName(task).Id);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceId == GatewayHelpers.GetResourceBy(entity).Id);
                ResourcesInTasksCollection coll = new ResourcesInTasksCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        /// <summary>
        /// String overload: a missing resource throws ItemNotFoundException. Otherwise it deletes
        /// the matching links and returns true.
        /// </summary>
        public bool UnassignResourceFromTask(string resource, string task)
        {
            FunctionWrapper futureResult = delegate
            {
                ResourceEntity resEntity = GatewayHelpers.GetResourceBy(resource);
                if (resEntity == null)
                {
                    throw new ItemNotFoundException(String.Format("Error UnassignRoleFromResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}", resource));
                }
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskId == GatewayHelpers.GetTaskByName(task).Id);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceId == resEntity.Id);
                ResourcesInTasksCollection coll = new ResourcesInTasksCollection();
                coll.DeleteMulti(filter);
                coll.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(futureResult);
        }

        #endregion
    }
}
