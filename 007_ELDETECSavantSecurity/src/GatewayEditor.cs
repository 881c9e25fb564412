using System;
using System.Linq;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.EntityClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.CollectionClasses;
using ELDETEC.Savant.Security.VO;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.CryptographyUtils;
using ELDETEC.Savant.Security.CustomCode;
using ELDETEC.Savant.Security.AuthorizationUtils;
using ELDETEC.Savant.Service.VO;
using log4net;
using ELDETEC.Savant.Security.CustomCode.Fleet;
using ELDETEC.SOLLALOR.Utils.ActiveDirectory;

namespace ELDETEC.Savant.Security
{
    /// <summary>
    /// Writes users, roles, tasks, resources and the links between them to the security store.
    /// After each write it refreshes the matching part of the cached permissions.
    /// </summary>
    public class GatewayEditor
    {
        /// <summary>
        /// Every public operation wraps its work in this delegate so that one of the Execute
        /// methods can decide whether cached permissions are refreshed afterwards.
        /// </summary>
        protected delegate Object FunctionWrapper();

        /// <summary>
        /// Runs the delegate and then refreshes cached permissions for every resource. Used after
        /// any change that can affect more than one resource, such as users, roles, tasks and their
        /// links. If the delegate throws, no refresh happens.
        /// </summary>
        protected virtual Object TotalRefreshExecute(FunctionWrapper function)
        {
            Object result = function.Invoke();
            Gateway.RefreshForAll();
            return result;
        }   
        
        /// <summary>
        /// Runs the delegate with no cache refresh. Used for edits that do not change who may
        /// access what, such as profile fields and descriptions.
        /// </summary>
        protected virtual Object NoRefreshExecute(FunctionWrapper function)
        {
            return function.Invoke();
        }

        /// <summary>
        /// Runs the delegate and then refreshes cached permissions only for the resource whose
        /// ToString() value is given. For a Type this is its full name, which differs from the Name
        /// stored in SecondaryID. A null resource throws only after the delegate has already
        /// written to the store.
        /// </summary>
        protected virtual Object ResourceRefreshExecute(FunctionWrapper function, Object resource)
        {
            Object result = function.Invoke();
            Gateway.RefreshForResource(resource.ToString());
            return result;
        }

        /// <summary>
        /// Used to Save an user.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="oldPassword"></param>
        /// <returns>True if save was successfully, false on error.</returns>
        public bool SaveUserLimited(UserVO user, string oldPassword)
        {
            FunctionWrapper function = delegate
            {
                // The user is looked up by login. The VO's login is never written back, so this
                // method cannot rename a user.
                UserEntity specificUser = GatewayHelpers.GetUserByName(user.Login);
                specificUser.FirstName = user.Profile.FirstName;
                specificUser.LastName = user.Profile.LastName;
                specificUser.Email = user.Profile.Email;

                //Check the old password and the new one.
                if (!String.IsNullOrEmpty(user.Password))
                {
                    // A new password is stored only if the old one checks out against the stored
                    // hash and salt. A mismatch throws, and nothing is saved, not even the profile
                    // fields set above.
                    if (Cryptographer.IsPasswordCorrect(oldPassword, specificUser.HashedPassword, specificUser.Salt))
                    {
                        //The constraings were satisfied. Save now the new password.
                        if (!Cryptographer.IsPasswordCorrect(user.Password, specificUser.HashedPassword, specificUser.Salt))
                        {
                            // A new salt is made before hashing, so the stored hash always matches
                            // the stored salt. Reusing the old salt with a new password would also
                            // work, but this order keeps each password change independent.
                            specificUser.Salt = Cryptographer.GenerateSalt();
                            specificUser.HashedPassword = Cryptographer.HashAndSaltPassword(user.Password, specificUser.Salt);
                            specificUser.PasswordModificationDate = DateTime.Now;
                            specificUser.ShouldChangePassword = 0;
                            specificUser.ResetPassword = 0;
                        }
                        else
                        {
                            // The "USER_ERROR|CODE" message format is the one used by the other
                            // checks in this class. Callers can split on the bar to get the error
                            // code.
                            throw new Exception("USER_ERROR|NEW_PASSWORD_IS_THE_SAME_AS_OLD_PASSWORD");
                        }
                    }
                    else
                    {
                        throw new Exception("USER_ERROR|OLD_PASSWORD_DOSE_NOT_MATCH");
                    }
                }
                return specificUser.Save();
            };

            // None of the three branches below refreshes the gateway cache. The Active Directory
            // flag and the "Admin" login only pick which call runs the same delegate.
            bool is_using_AD = LdapUtils.LdapTryLoginOnGarrizaUser;
            if ( !is_using_AD )
            {
                if ( user.Login == "Admin" )
                {
                    return (bool)function();
                }
                //Do not refresh gateway for this operation.
                return (bool)NoRefreshExecute(function);
            }

            return (bool)function();
        }

        /// <summary>
        /// Used to log on modeler, see Ticket 8.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public virtual bool SaveUser(UserVO user)
        {
            FunctionWrapper function = delegate
            {
                UserEntity specificUser = GatewayHelpers.GetUserByName(user.Login);
                specificUser.FirstName = user.Profile.FirstName;
                specificUser.LastName = user.Profile.LastName;
                specificUser.Email = user.Profile.Email;
                specificUser.IsActive = user.IsActive ? 1 : 0;
                specificUser.IsAnonymous = user.Anonymous ? 1 : 0;
                // A null Password leaves the credentials alone. A password equal to the current
                // one is not rehashed either. In both cases the password flags are copied straight
                // from the VO instead of being derived.
                if ( user.Password != null && !Cryptographer.IsPasswordCorrect(user.Password, specificUser.HashedPassword, specificUser.Salt) )
                {
                    specificUser.Salt = Cryptographer.GenerateSalt();
                    specificUser.HashedPassword = Cryptographer.HashAndSaltPassword(user.Password, specificUser.Salt);
                    specificUser.PasswordModificationDate = DateTime.Now;
                    // When the new password equals the login's default password, ResetPassword is
                    // set to 1. This marks the account as still on its default credentials. Any
                    // other new password clears both flags.
                    if ( user.Password == AuthUtils.GetDefaultUserPassword( user.Login ) )
                    {
                        specificUser.ShouldChangePassword = 0;
                        specificUser.ResetPassword = 1;
                    }
                    else
                    {
                        specificUser.ShouldChangePassword = 0;
                        specificUser.ResetPassword = 0;
                    }
                }
                else
                {
                    // This branch also runs when the VO carries the current password unchanged.
                    // The VO flags then overwrite the stored ones even though no password was
                    // written.
                    specificUser.ShouldChangePassword = user.ShouldChangePassword;
                    specificUser.ResetPassword = user.ResetPassword;
                }

                return specificUser.Save();
            };

            //Do not refresh gateway for this operation.
            return (bool)NoRefreshExecute(function);
        }

        /// <summary>
        /// Used to retrieve the description of a specified role.
        /// </summary>
        /// <param name="role">The name of the role</param>
        /// <returns>The description of the role</returns>
        public String GetRoleDescription(String role)
        {
            FunctionWrapper function = delegate
            {
                RoleCollection roleCol = new RoleCollection();
                IPredicateExpression filtro = new PredicateExpression(RoleFields.Name == role);
                roleCol.GetMulti(filtro);

                // First() throws when no role has this name. No description is returned for an
                // unknown role.
                RoleEntity Temp = roleCol.First();

                //Do not refresh gateway for this operation.
                return Temp.Description;
            };

            return (String)NoRefreshExecute(function);
        }

        /// <summary>
        /// Used to retrieve the description of a specified task.
        /// </summary>
        /// <param name="task">The name of the task.</param>
        /// <returns>The description of the task.</returns>
        public String GetTaskDescription(String task)
        {
            FunctionWrapper function = delegate
            {
                TaskCollection taskCol = new TaskCollection();
                IPredicateExpression filtro = new PredicateExpression(TaskFields.Name == task);
                taskCol.GetMulti(filtro);

                // First() throws when no task has this name.
                TaskEntity Temp = taskCol.First();

                //Do not refresh gateway for this operation.
                return Temp.Description;
            };

            return (String)NoRefreshExecute(function);
        }

        /// <summary>
        /// Used to set the description of a specified role.
        /// </summary>
        /// <param name="role">The name of the role.</param>
        /// <param name="description">The new description of the role.</param>
        public bool SetRoleDescription(String role, String description)
        {
            FunctionWrapper function = delegate
            {
                RoleCollection roleCol = new RoleCollection();
                IPredicateExpression filtro = new PredicateExpression(RoleFields.Name == role);
                roleCol.GetMulti(filtro);

                // First() throws for an unknown role, so the method never returns false.
                RoleEntity Temp = roleCol.First();
                Temp.Description = description;
                Temp.Save();

                //Do not refresh gateway for this operation.
                return true;
            };

            return (bool)NoRefreshExecute(function);
        }

        /// <summary>
        /// Used to set the description of a specified task.
        /// </summary>
        /// <param name="task">The name of the task.</param>
        /// <param name="description">The new description of the task.</param>
        public bool SetTaskDescription(String task, String description)
        {
            FunctionWrapper function = delegate
            {
                TaskCollection taskCol = new TaskCollection();
                IPredicateExpression filtro = new PredicateExpression(TaskFields.Name == task);
                taskCol.GetMulti(filtro);

                // First() throws for an unknown task, so the method never returns false.
                TaskEntity Temp = taskCol.First();
                Temp.Description = description;
                Temp.Save();

                //Do not refresh gateway for this operation.
                return true;
            };

            return (bool)NoRefreshExecute(function);
        }

        /// <summary>
        /// Used to register a resource with the security framework. Resources are
        /// all objects that are created from these specified types.
        /// </summary>
        /// <param name="type">The type of the resource</param>
        /// <returns>Returns true if registration succeeded and false if it failed.</returns>
        public bool RegisterResource(Type type)
        {
            FunctionWrapper function = delegate
            {
                //Check if the resource is already part of the collection.
                try
                {
                    // A successful lookup means the type is already registered, and false is
                    // returned without writing anything. The helper signals "not found" by
                    // throwing ItemNotFoundException, and only that case registers.
                    ResourceEntity temp = GatewayHelpers.GetResourceBy(type);
                    return false;
                }
                catch ( ItemNotFoundException ) //If resource is a type, then it is legal to register
                {
                    ResourceEntity Elem = new ResourceEntity();
                    Elem.Type = ResourceType.TYPE.ToString();
                    // Type resources are keyed by the short type Name, with no namespace. Two
                    // types with the same name in different namespaces would therefore map to one
                    // resource.
                    Elem.SecondaryID = type.Name;
                    Elem.Save();

                    return true;
                }
            };
            //Refresh gateway for this specific resource.
            return (bool)ResourceRefreshExecute(function, type);
        }

        /// <summary>
        /// Used to register a resource with the security framework. Resources are
        /// all objects that are created from these specified types.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>Returns true if registration succeeded and false if it failed.</returns>
        public bool RegisterResource(EntityBase entity)
        {
            FunctionWrapper function = delegate
            {
                try
                {
                    // As with types, the helper signals "not found" for entities by throwing, and
                    // only that case registers.
                    ResourceEntity temp = GatewayHelpers.GetResourceBy(entity);
                    return false;
                }
                catch (ItemNotFoundException)
                {
                    ResourceEntity Elem = new ResourceEntity();
                    Elem.Type = ResourceType.OBJECT.ToString();
                    // Object resources store both the entity's ObjectID and its ToString() text.
                    Elem.PrimaryID = entity.ObjectID;
                    Elem.SecondaryID = entity.ToString();
                    Elem.Save();

                    return true;
                }
            };
            //Refresh gateway for this specific resource.
            return (bool)ResourceRefreshExecute(function, entity);
        }

        /// <summary>
        /// Used to register a custom resource.
        /// </summary>
        /// <param name="customResource">Name of the custom resource.</param>
        /// <returns>Returns true if registration succeeded and false if it failed.</returns>
        public bool RegisterResource(string customResource)
        {
            FunctionWrapper function = delegate
            {
                // Unlike the Type and entity overloads, the string lookup returns null when
                // nothing is found instead of throwing, so null is what triggers registration.
                ResourceEntity tmp = GatewayHelpers.GetResourceBy(customResource);
                if (tmp != null)
                {
                    return false;
                }
                else
                {
                    ResourceEntity Elem = new ResourceEntity();
                    Elem.Type = ResourceType.CUSTOM.ToString();
                    Elem.SecondaryID = customResource;
                    Elem.Save();

                    return true;
                }
            };
            return (bool)ResourceRefreshExecute(function, customResource);
        }

        /// <summary>
        /// Used to remove a resource from the security framework.
        /// </summary>
        /// <param name="type">The type of the resource to unregister.</param>
        /// <returns>Returns true if unregistration succeeded and false if it failed.</returns>
        public bool UnregisterResource(Type type)
        {
            FunctionWrapper function = delegate
            {
                try
                {
                    ResourceEntity temp = GatewayHelpers.GetResourceBy(type);

                    // Delete() followed by Save() follows the same remove pattern as the other
                    // unregister methods. When the helper throws, the method reports false instead
                    // of failing.
                    temp.Delete();
                    temp.Save();
                    return true;
                }
                catch (ItemNotFoundException)
                {
                    return false;
                }
            };

            return (bool)ResourceRefreshExecute(function, type);
        }

        /// <summary>
        /// Used to remove a resource from the security framework.
        /// </summary>
        /// <param name="entity">The type of the entity to unregister.</param>
        /// <returns>Returns true if unregistration succeeded and false if it failed.</returns>
        public bool UnregisterResource(EntityBase entity)
        {
            FunctionWrapper function = delegate
            {
                try
                {
                    ResourceEntity temp = GatewayHelpers.GetResourceBy(entity);

                    temp.Delete();
                    temp.Save();
                    return true;
                }
                catch (ItemNotFoundException)
                {
                    return false;
                }
            };

            return (bool)ResourceRefreshExecute(function, entity);
        }

        /// <summary>
        /// Used to unregister a custom resource.
        /// </summary>
        /// <param name="customResource">Name of the custom resource.</param>
        /// <returns>True if unregistration succeded, false otherwise.</returns>
        public bool UnregisterResource(string customResource)
        {
            FunctionWrapper function = delegate
            {
                // The string lookup returns null for an unknown resource, and that yields false.
                ResourceEntity tmp = GatewayHelpers.GetResourceBy(customResource);
                if (tmp != null)
                {
                    tmp.Delete();
                    tmp.Save();
                    return true;
                }
                else
                    return false;
            };
            return (bool)ResourceRefreshExecute(function, customResource);
        }

        /// <summary>
        /// Used to assign the specified role to a resource. Assignation is controled by the type
        /// AccessType. If one AccessType is not controlled explicity for a resource, the flag
        /// is inherited from other roles the role is a part off.
        /// </summary>
        /// <param name="type">The resource to assign the role to.</param>
        /// <param name="role">Name of the role to assign to the resource.</param>
        /// <param name="allowType">The assignation mask for AccessType allow control flags.</param>
        /// <param name="denyType">The assignation mask for AccessType deny control flags.</param>
        /// <returns>Returns true if assignation works. False if assignation failed.</returns>
        public bool AssignRoleToResource(Type type, String role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper function = delegate
            {
                // A new link row is inserted every time, with no check for an existing
                // role/resource pair. Calling this twice for the same pair depends on the store's
                // constraints.
                ResourcesInRolesEntity res = new ResourcesInRolesEntity();
                res.Resource = GatewayHelpers.GetResourceBy(type);
                res.Role = GatewayHelpers.GetRoleByName(role);
                // AccessType is stored as its integer value. Allow and deny are separate masks, so
                // one call can grant some flags and deny others.
                res.AllowType = (int)allowType;
                res.DenyType = (int)denyType;

                res.Save();


                return true;
            };

            return (bool)ResourceRefreshExecute(function, type);
        }

        /// <summary>
        /// Used to assign the specified role to a resource. Assignation is controled by the type
        /// AccessType. If one AccessType is not controlled explicity for a resource, the flag
        /// is inherited from other roles the role is a part off.
        /// </summary>
        /// <param name="entity">The resource to assign the role to.</param>
        /// <param name="role">Name of the role to assign to the resource.</param>
        /// <param name="allowType">The assignation mask for AccessType allow control flags.</param>
        /// <param name="denyType">The assignation mask for AccessType deny control flags.</param>
        /// <returns>Returns true if assignation works. False if assignation failed.</returns>
        public bool AssignRoleToResource(EntityBase entity, String role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper function = delegate
            {
                ResourcesInRolesEntity res = new ResourcesInRolesEntity();
                res.Resource = GatewayHelpers.GetResourceBy(entity);
                res.Role = GatewayHelpers.GetRoleByName(role);
                res.AllowType = (int)allowType;
                res.DenyType = (int)denyType;

                res.Save();


                return true;
            };

            return (bool)ResourceRefreshExecute(function, entity);
        }

        /// <summary>
        /// Used to assign the specified role to a resource. Assignation is controled by the type
        /// AccessType. If one AccessType is not controlled explicity for a resource, the flag
        /// is inherited from other roles the role is a part off.
        /// </summary>
        /// <param name="resource">The resource to assign the role to.</param>
        /// <param name="role">Name of the role to assign to the resource.</param>
        /// <param name="allowType">The assignation mask for AccessType allow control flags.</param>
        /// <param name="denyType">The assignation mask for AccessType deny control flags.</param>
        /// <returns>Returns true if assignation works. False if assignation failed.</returns>
        public bool AssignRoleToResource(string resource, String role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper function = delegate
            {
                ResourceEntity temp = GatewayHelpers.GetResourceBy(resource);
                // Raising ItemNotFoundException here gives callers the same exception they get
                // from the Type and entity overloads, whose helpers throw it themselves.
                if (temp == null)
                {
                    throw new ItemNotFoundException(
                        String.Format(
                                "Error AssignRoleToResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}",
                                resource
                                )
                        );
                }

                ResourcesInRolesEntity res = new ResourcesInRolesEntity();
                res.Resource = temp;
                res.Role = GatewayHelpers.GetRoleByName(role);
                res.AllowType = (int)allowType;
                res.DenyType = (int)denyType;

                res.Save();

                return true;
            };

            return (bool)ResourceRefreshExecute(function, resource);
        }

        /// <summary>
        /// Used to unassign a role from a resource.
        /// </summary>
        /// <param name="type">The resource to unassign the role from.</param>
        /// <param name="role">Name of the role to unassign.</param>
        /// <returns>Returns true if unassignation works. False if unassignation failed.</returns>
        public bool UnassignRoleFromResource(Type type, String role)
        {
            FunctionWrapper function = delegate
            {
                IPredicateExpression filtro = new PredicateExpression();
                // The role and the resource are both looked up before anything is deleted. An
                // unknown name fails there and no rows are removed.
                filtro.AddWithAnd(ResourcesInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);
                filtro.AddWithAnd(ResourcesInRolesFields.ResourceID == GatewayHelpers.GetResourceBy(type).ID);

                ResourcesInRolesCollection res = new ResourcesInRolesCollection();
                // DeleteMulti removes the matching rows directly in the store. The collection
                // stays empty, so the SaveMulti call that follows has nothing to write.
                res.DeleteMulti(filtro);
                // The method returns true even when no link matched and nothing was deleted.
                res.SaveMulti();

                return true;
            };

            return (bool)ResourceRefreshExecute(function, type);
        }

        /// <summary>
        /// Used to unassign a role from a resource.
        /// </summary>
        /// <param name="entity">The resource to unassign the role from.</param>
        /// <param name="role">Name of the role to unassign.</param>
        /// <returns>Returns true if unassignation works. False if unassignation failed.</returns>
        public bool UnassignRoleFromResource(EntityBase entity, String role)
        {
            FunctionWrapper function = delegate
            {
                IPredicateExpression filtro = new PredicateExpression();
                filtro.AddWithAnd(ResourcesInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);
                filtro.AddWithAnd(ResourcesInRolesFields.ResourceID == GatewayHelpers.GetResourceBy(entity).ID);

                ResourcesInRolesCollection res = new ResourcesInRolesCollection();
                res.DeleteMulti(filtro);
                res.SaveMulti();

                return true;
            };

            return (bool)ResourceRefreshExecute(function, entity);
        }

        /// <summary>
        /// Used to unassign a role from a resource.
        /// </summary>
        /// <param name="resource">The resource to unassign the role from.</param>
        /// <param name="role">Name of the role to unassign.</param>
        /// <returns>Returns true if unassignation works. False if unassignation failed.</returns>
        public bool UnassignRoleFromResource(string resource, String role)
        {
            FunctionWrapper function = delegate
            {
                ResourceEntity temp = GatewayHelpers.GetResourceBy(resource);
                if (temp == null)
                {
                    throw new ItemNotFoundException(
                        String.Format(
                                "Error UnassignRoleFromResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}",
                                resource
                                )
                        );
                }

                IPredicateExpression filtro = new PredicateExpression();
                filtro.AddWithAnd(ResourcesInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);
                filtro.AddWithAnd(ResourcesInRolesFields.ResourceID == temp.ID);

                ResourcesInRolesCollection res = new ResourcesInRolesCollection();
                res.DeleteMulti(filtro);
                res.SaveMulti();

                return true;
            };

            return (bool)ResourceRefreshExecute(function, resource);
        }


        /// <summary>
        /// Used when adding an User from the configuration backend.
        /// </summary>
        /// <param name="login">The username of the user.</param>
        /// <param name="password">The password used for login.</param>
        /// <returns></returns>
        public bool AddUser( String login, String password )
        {
            FunctionWrapper function = delegate
            {
                // Only login and password are set, and the empty ProfileVO leaves first name, last
                // name and email unset. Both this wrapper and the inner AddUser refresh the cache,
                // so the refresh runs twice.
                return AddUser( new UserVO()
                {
                    Login = login,
                    Password = password,
                    Profile = new ProfileVO()
                } );
            };
            return (bool)TotalRefreshExecute(function);
        }
        /// <summary>
        /// Used to add an user to Savant. Will throw an excpetion if an error occured.
        /// </summary>
        /// <param name="user">UserVO to add to Savant.</param>
        /// <returns>Returns true if the user has been correctly added, will throw exception if an error happened.</returns>
        public bool AddUser(UserVO user)
        {
            FunctionWrapper function = delegate
            {
                //Create SALT.
                byte[] asalt = Cryptographer.GenerateSalt();
                //Create password.
                byte[] ahash = Cryptographer.HashAndSaltPassword( user.Password, asalt );

                //Create user.
                UserEntity Elem = new UserEntity();
                Elem.Login = user.Login;
                Elem.FirstName = user.Profile.FirstName;
                Elem.LastName = user.Profile.LastName;
                Elem.Email = user.Profile.Email;
                // New users start active. ResetPassword is 1 and there is no modification date,
                // which marks the password as initial.
                Elem.IsActive = 1;
                Elem.Salt = asalt;
                Elem.HashedPassword = ahash;
                Elem.PasswordModificationDate = null;
                Elem.ShouldChangePassword = 0;
                Elem.ResetPassword = 1;

                // The existence check comes after the entity is built but before anything is
                // saved, so a duplicate login throws with no write.
                if ( GatewayHelpers.UserExists( user.Login ) )
                {
                    throw new Exception( "USER_ERROR|USER_ALREADY_EXISTS" );
                }

                bool result = Elem.Save();
                // Every new user is given the fixed role named here. If that role does not exist,
                // the user is already saved when this call fails.
                this.AssignRoleToUser(user.Login, "Wszyscy");
                return result;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to remove an user from Savant. 
        /// </summary>
        /// <param name="name">Name of the user to remove. Case sensitive!</param>
        /// <returns>Returns true if the user has been removed. False if user could not be removed or does not exist.</returns>
        public bool RemoveUser( String name )
        {
            FunctionWrapper function = delegate
            {
                UserCollection Elem = new UserCollection();
                // Logins are matched exactly, so the case-sensitivity of the comparison depends on
                // the database collation. The method returns true when at least one row was
                // deleted.
                return Elem.DeleteMulti( UserFields.Login == name ) > 0;
            };
            return (bool)TotalRefreshExecute( function );
        }

        /// <summary>
        /// Used to edit a role.
        /// </summary>
        /// <param name="oldName">Current name of the role.</param>
        /// <param name="newName">Name of the role after completion of the action.</param>
        /// <param name="description">The new role's description.</param>
        /// <returns>Returns true if the role was correctly modified, false if the role was not found exactly once.</returns>
        public bool EditRole( String oldName, String newName, String description )
        {
            FunctionWrapper function = delegate
            {
                RoleCollection roleCol = new RoleCollection();
                IPredicateExpression filtro = new PredicateExpression(RoleFields.Name == oldName);
                roleCol.GetMulti(filtro);

                // The role is renamed only when exactly one role has the old name. No role, or a
                // duplicate name, returns false and changes nothing. The new name is not checked
                // against existing roles.
                if (roleCol.Count == 1)
                {
                    roleCol.First().Name = newName;
                    roleCol.First().Description = description;

                    roleCol.SaveMulti();

                    return true;
                }
                else
                    return false;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to create a new role inside Savant.
        /// If an error occured or the role already exist in Savant, an exception will be thrown.
        /// </summary>
        /// <param name="role">Name of the role</param>
        /// <param name="description">Global role description of the role.</param>
        /// <returns>Returns true if the role was correctly added.</returns>
        public bool AddRole( String role, String description )
        {
            FunctionWrapper function = delegate
            {
                // A duplicate role name throws, whereas AddTask returns false for a duplicate
                // task.
                if ( GatewayHelpers.RoleExists( role ) )
                {
                    throw new Exception( "USER_ERROR|ROLE_ALREADY_EXISTS" );
                }

                RoleEntity Elem = new RoleEntity();
                Elem.Name = role;
                Elem.Description = description;
                Elem.Save();

                return true;
            };
            return (bool)TotalRefreshExecute( function );
        }

        /// <summary>
        /// Used to create a new task inside Savant.
        /// Returns false if the task already exists in Savant.
        /// </summary>
        /// <param name="task">Task to add to Savant.</param>
        /// <param name="description">Task's description.</param>
        /// <returns>Returns true if the task was correctly added.</returns>
        public bool AddTask(String task, String description)
        {
            FunctionWrapper function = delegate
            {
                TaskCollection taskcoll = new TaskCollection();
                IPredicateExpression filtro = new PredicateExpression(TaskFields.Name == task);
                taskcoll.GetMulti(filtro);
                // Any existing task with this name makes the method return false without writing.
                if (taskcoll.Count != 0)
                {
                    return false;
                }

                TaskEntity t = new TaskEntity();
                t.Name = task;
                t.Description = description;
                t.Save();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to remove a role from Savant.
        /// </summary>
        /// <param name="role">Role to remove. Case-Sensitive</param>
        /// <returns></returns>
        public bool RemoveRole(String role)
        {
            FunctionWrapper function = delegate
            {
                RoleCollection roleCol = new RoleCollection();
                IPredicateExpression filtro = new PredicateExpression(RoleFields.Name == role);

                // The method returns true when at least one role with this name was deleted.
                return roleCol.DeleteMulti(filtro) != 0;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to remove a task from Savant.
        /// </summary>
        /// <param name="task">Task to remove. Case-sensitive.</param>
        /// <returns></returns>
        public bool RemoveTask(String task)
        {
            FunctionWrapper function = delegate
            {
                TaskCollection taskCol = new TaskCollection();
                IPredicateExpression filtro = new PredicateExpression(TaskFields.Name == task);

                // The method returns true when at least one task with this name was deleted.
                return taskCol.DeleteMulti(filtro) != 0;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Assigns the role with no start or end date, so the assignation starts at the server's
        /// current time and never expires. Updating an existing link clears its expiration date.
        /// </summary>
        public bool AssignRoleToUser(String name, String role)
        {
            FunctionWrapper function = delegate
            {
                return AssignRoleToUser(name, role, null, null);
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Assigns the role with only an expiration date. A new link starts at the server time, and
        /// an existing link keeps its start date.
        /// </summary>
        public bool AssignRoleToUser(String name, String role, DateVO expirationDateVO)
        {
            FunctionWrapper function = delegate
            {
                return AssignRoleToUser(name, role, null, expirationDateVO);
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to remove the link of user to role.
        /// </summary>
        /// <param name="name">Login id of user.</param>
        /// <param name="role">Name of role.</param>
        /// <returns>Returns true if the relationship was removed, false otherwise.</returns>
        public bool UnassignRoleFromUser(String name, String role)
        {
            FunctionWrapper function = delegate
            {
                //Desasignar rol
                IPredicateExpression filtro = new PredicateExpression();
                // The user and the role are looked up first, so an unknown name throws before any
                // row is deleted. The method returns true whether or not a link existed.
                filtro.AddWithAnd(UsersInRolesFields.UserID == GatewayHelpers.GetUserByName(name).ID);
                filtro.AddWithAnd(UsersInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);

                UsersInRolesCollection uir = new UsersInRolesCollection();
                uir.DeleteMulti(filtro);
                uir.SaveMulti();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// DEPRECATED: OpenSavant does not support Task Authorization. 
        /// Used to unassigned a task from a specific role.
        /// </summary>
        /// <param name="task">Task to unassign from Role.</param>
        /// <param name="role">Specific role.</param>
        /// <returns></returns>
        public bool UnassignRoleFromTask(String task, String role)
        {
            FunctionWrapper function = delegate
            {
                IPredicateExpression filtro = new PredicateExpression();
                filtro.AddWithAnd(TasksInRolesFields.TaskID == GatewayHelpers.GetTaskByName(task).ID);
                filtro.AddWithAnd(TasksInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);

                TasksInRolesCollection tir = new TasksInRolesCollection();
                tir.DeleteMulti(filtro);
                tir.SaveMulti();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Creates the user-role link, or updates it if it exists. Dates are optional, and when
        /// both are given the assignation must come strictly before the expiration.
        /// </summary>
        public bool AssignRoleToUser(String name, String role, DateVO assignationDateVO, DateVO expirationDateVO)
        {
            FunctionWrapper function = delegate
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

                // Equal dates are rejected as well, so an empty window such as start 1 Jan and end
                // 1 Jan throws.
                if (assignationDate != null && expirationDate != null && assignationDate >= expirationDate)
                {
                    throw new Exception("USER_ERROR|INVALID_DATE_FRAME");
                }

                UsersInRolesCollection collUserRole = new UsersInRolesCollection();
                PredicateExpression predUserRole = new PredicateExpression();
                predUserRole.AddWithAnd(UsersInRolesFields.RoleID == GatewayHelpers.GetRoleByName(role).ID);
                predUserRole.AddWithAnd(UsersInRolesFields.UserID == GatewayHelpers.GetUserByName(name).ID);
                collUserRole.GetMulti(predUserRole);

                UsersInRolesEntity entity;

                // An existing link is updated, not duplicated. Its start date changes only if a
                // new one is given.
                if (collUserRole.Count > 0)
                {
                    entity = collUserRole.First();

                    if (assignationDate != null)
                    {
                        entity.AssignationDate = assignationDate.Value;
                    }
                }
                else
                {
                    entity = new UsersInRolesEntity();
                    entity.User = GatewayHelpers.GetUserByName(name);
                    entity.Role = GatewayHelpers.GetRoleByName(role);
                    // Without a given date, a new link starts at the server's time rather than the
                    // local clock.
                    entity.AssignationDate = assignationDate != null ? assignationDate.Value : GatewayHelpers.GetCurrentServerDatetime;
                }

                // The expiration is always overwritten. Passing null removes any earlier
                // expiration.
                entity.ExpirationDate = expirationDate;

                return entity.Save();
            };

            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// DEPRECATED. Savant does not support task authorization.
        /// Used to assign a task to Role with the specified AccessTypes.
        /// </summary>
        /// <param name="task">Task to assign.</param>
        /// <param name="role">Role to whom the task will be assigned to.</param>
        /// <param name="allowType">Allow flags of the assignation.</param>
        /// <param name="denyType">Deny flags when assigning.</param>
        /// <returns>True if the assignation succeeded, false on error.</returns>
        public bool AssignRoleToTask(String task, String role, AccessType allowType, AccessType denyType)
        {
            FunctionWrapper function = delegate
            {
                // A new link row is inserted on every call, with no duplicate check.
                TasksInRolesEntity res = new TasksInRolesEntity();
                res.Task = GatewayHelpers.GetTaskByName(task);
                res.Role = GatewayHelpers.GetRoleByName(role);
                res.AllowType = (int)allowType;
                res.DenyType = (int)denyType;

                res.Save();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to assign a resource to a task.
        /// Remember to register the resource before assigning.
        /// Remeber to register the task before assigning.
        /// </summary>
        /// <param name="type">The type to assign to the task.</param>
        /// <param name="task">The task to assign to.</param>
        /// <returns></returns>
        public bool AssignResourceToTask(Type type, String task)
        {
            FunctionWrapper function = delegate
            {
                // The resource and the task must both already exist, because the lookups run
                // before saving. Every call inserts a new link.
                ResourcesInTasksEntity res = new ResourcesInTasksEntity();
                res.Resource = GatewayHelpers.GetResourceBy(type);
                res.Task = GatewayHelpers.GetTaskByName(task);

                res.Save();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to assign a resource to a task.
        /// Remember to register the resource before assigning.
        /// Remeber to register the task before assigning.
        /// </summary>
        /// <param name="entity">The resource to assign to the task.</param>
        /// <param name="task">The task to assign to.</param>
        /// <returns></returns>
        public bool AssignResourceToTask(EntityBase entity, String task)
        {
            FunctionWrapper function = delegate
            {

                ResourcesInTasksEntity res = new ResourcesInTasksEntity();
                res.Resource = GatewayHelpers.GetResourceBy(entity);
                res.Task = GatewayHelpers.GetTaskByName(task);

                res.Save();

                return true;
            };
            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to assing a resource to a task.
        /// Remember to register the resource before assigning.
        /// Remeber to register the task before assigning.
        /// </summary>
        /// <param name="resource">The string representing the resource to assign to the task.</param>
        /// <param name="task">The task to assign to.</param>
        /// <returns></returns>
        public bool AssignResourceToTask(string resource, String task)
        {
            FunctionWrapper function = delegate
            {
                // The string lookup returns null instead of throwing, so the null case is turned
                // into ItemNotFoundException here.
                ResourceEntity temp = GatewayHelpers.GetResourceBy(resource);
                if (temp == null)
                {
                    throw new ItemNotFoundException(
                        String.Format(
                                "Error AssignResourceToTask. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}",
                                resource
                                )
                        );
                }

                ResourcesInTasksEntity res = new ResourcesInTasksEntity();
                res.Resource = temp;
                res.Task = GatewayHelpers.GetTaskByName(task);

                res.Save();

                return true;
            };

            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to unassign a resource from a task.
        /// </summary>
        /// <param name="type">The resource to unassign the task from.</param>
        /// <param name="task">The task to unassign.</param>
        /// <returns>True if unassignation succeeded.</returns>
        public bool UnassignResourceFromTask(Type type, String task)
        {
            FunctionWrapper function = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskID == GatewayHelpers.GetTaskByName(task).ID);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceID == GatewayHelpers.GetResourceBy(type).ID);

                ResourcesInTasksCollection res = new ResourcesInTasksCollection();
                // Deletes the matching task-resource links. The method returns true whether or not
                // any link existed.
                res.DeleteMulti(filter);
                res.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to unassign a resource from a task.
        /// </summary>
        /// <param name="entity">The resource to unassign the task from.</param>
        /// <param name="task">The task to unassign.</param>
        /// <returns>True if unassignation succeeded.</returns>
        public bool UnassignResourceFromTask(EntityBase entity, String task)
        {
            FunctionWrapper function = delegate
            {
                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskID == GatewayHelpers.GetTaskByName(task).ID);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceID == GatewayHelpers.GetResourceBy(entity).ID);

                ResourcesInTasksCollection res = new ResourcesInTasksCollection();
                res.DeleteMulti(filter);
                res.SaveMulti();

                return true;
            };

            return (bool)TotalRefreshExecute(function);
        }

        /// <summary>
        /// Used to unassign a resource from a task.
        /// </summary>
        /// <param name="resource">The string representing the resource to unassign the task from.</param>
        /// <param name="task">The task to unassign.</param>
        /// <returns>True if unassignation succeeded.</returns>
        public bool UnassignResourceFromTask(string resource, String task)
        {
            FunctionWrapper function = delegate
            {
                ResourceEntity temp = GatewayHelpers.GetResourceBy(resource);
                if (temp == null)
                {
                    // The message names UnassignRoleFromResource although it is raised from this
                    // method.
                    throw new ItemNotFoundException(
                        String.Format(
                                "Error UnassignRoleFromResource. GatewayHelpers.GetResourceBy(resource) returned null. Resource: {0}",
                                resource
                                )
                        );
                }

                IPredicateExpression filter = new PredicateExpression();
                filter.AddWithAnd(ResourcesInTasksFields.TaskID == GatewayHelpers.GetTaskByName(task).ID);
                filter.AddWithAnd(ResourcesInTasksFields.ResourceID == temp.ID);

                ResourcesInTasksCollection res = new ResourcesInTasksCollection();
                res.DeleteMulti(filter);
                res.SaveMulti();

                return true;
            };

            // Task and resource links can affect access through any role holding the task, so the
            // whole cache is refreshed instead of just this resource.
            return (bool)TotalRefreshExecute(function);
        }
    }
}
