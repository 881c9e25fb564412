/*
 * Checks every change to the security data (roles, users, tasks, resources and the links between
 * them) and then hands it to a GatewayEditor. Most public methods ask the Gateway for the caller's
 * rights on the entity type behind the affected table. They go on only when every bit of
 * EDIT_ACCESS is present, and otherwise return false. Rules about built-in roles, tasks and users
 * are enforced around that check, mostly by throwing, and the private Cannot helpers share them
 * across methods. The caller's identity comes from AppContext.CurrentLoggedUserWithoutDomain, and
 * role membership is read through IsUserInRole. PassSystemAdminRole alone writes through the ORM
 * directly, inside its own transaction.
 */
using System;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.GARRIZA.VO.Enums;
using System.Data;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.Savant.Security.AuthorizationUtils;
using System.Text.RegularExpressions;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;


namespace ELDETEC.Savant.Security.Management
{
    //Role management class
    public class GatewayManager
    {
		/// <summary>
		/// Performs the actual writes; the mutating methods other than PassSystemAdminRole finish
		/// by delegating to it once their checks pass.
		/// </summary>
		private GatewayEditor _editor;
		/// <summary>
		/// Answers access queries; the flags HasAccess returns are masked against EDIT_ACCESS
		/// throughout the class.
		/// </summary>
		private Gateway _gateway;

		/// <summary>
		/// Each manager builds its own editor and gateway, so nothing is shared between instances
		/// through these fields.
		/// </summary>
		public GatewayManager()
		{
			_editor = new GatewayEditor();
			_gateway = new Gateway();
		}

		public bool AddRole( string role, string description )
		{			
			// The mask test needs every bit of EDIT_ACCESS set in the rights for RoleEntity; if
			// any bit is missing the editor is not called and false comes back. New roles are
			// always created with RoleTypes.GARRIZA.
			if( ( _gateway.HasAccess( typeof( RoleEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AddRole( role, description, RoleTypes.GARRIZA );
			return false;
		}

		public bool RemoveRole( string role )
		{
			// The five built-in role names are refused before the access check, so even a caller
			// without edit rights gets the exception rather than false. The comparison is exact
			// and case-sensitive.
			if( "Administrator" == role || "Administrator systemowy" == role || "Redaktor" == role || "Użytkownik" == role || "Wszyscy" == role )
			{
				throw new GatewaySystemException( AuthorizationConstants.CANNOT_REMOVE_SYSTEM_ROLE );
			}

			if( ( _gateway.HasAccess( typeof( RoleEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.RemoveRole( role );
			return false;
		}

		public bool EditRole( string oldName, string newName, string description )
		{
			if( ( _gateway.HasAccess( typeof( RoleEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.EditRole( oldName, newName, description );
			return false;
		}

		public bool SetRoleDescription( string role, string description )
		{
			// Unlike RemoveRole, the two administrator roles are refused here silently by
			// returning false.
			if( "Administrator" == role || "Administrator systemowy" == role ) return false;

			if( ( _gateway.HasAccess( typeof( RoleEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )return _editor.SetRoleDescription( role, description );

			return false;
		}

		public bool AssignRoleToUser( string name, string role )
		{
			// The shorter overloads pass null for the missing dates, and null dates always pass
			// the "Wszyscy" time check in the full overload.
			return AssignRoleToUser( name, role, null, null);
		}

		public bool AssignRoleToUser( string name, string role, DateVO expirationDate )
		{
			return AssignRoleToUser( name, role, null, expirationDate );
		}

		public bool AssignRoleToUser( string name, string role, DateVO assignationDate, DateVO expirationDate )
		{
			// This runs before the access check. Acting on another account that holds
			// "Administrator" or "Administrator systemowy" throws unless the caller holds
			// "Administrator systemowy", while acting on one's own login is exempt.
			CannotOtherAdmins( new UserVO() { Login = name } );
			
			// Membership in "Wszyscy" may not be time-limited. Any expiration date throws, and so
			// does an assignation date later than now. Example: assignationDate yesterday with
			// expirationDate null passes, but the same call with an expirationDate throws.
			if( "Wszyscy" == role && ( expirationDate != null
				|| ( assignationDate != null && assignationDate.ToDateTime() > DateTime.Now ) ) ) 
				throw new GatewaySystemException( AuthorizationConstants.UNASSIGN_EVERYONE );	

			if( ( _gateway.HasAccess( typeof( UsersInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				// A user already holding "Administrator systemowy" can receive no further roles.
				// That role itself can never be granted here, since PassSystemAdminRole is the
				// path that moves it.
				if( IsUserInRole( name, "Administrator systemowy" ) )
					throw new GatewaySystemException( AuthorizationConstants.SYS_ADMIN_CANNOT_HAVE_OTHER_ROLES );
				if( role == "Administrator systemowy" ) throw new GatewaySystemException( AuthorizationConstants.THERE_CAN_BE_ONLY_ONE_SYS_ADMIN );

				// The account "Gosc" may receive ordinary roles but neither administrator role.
				if( "Gosc" == name && ( "Administrator" == role || "Administrator systemowy" == role ) )
					throw new GatewaySystemException( AuthorizationConstants.GUEST_CANNOT_BE_ADMIN );
				
				return _editor.AssignRoleToUser( name, role, assignationDate, expirationDate );
			}
			return false;
		}

		public bool AssignRoleToTask( string task, string role, AccessType allowType, AccessType denyType )
		{
			if( ( _gateway.HasAccess( typeof( TasksInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AssignRoleToTask( task, role, allowType, denyType );
			return false;
		}

		public bool AssignRoleToResource(Type type, string role, AccessType allowType, AccessType denyType)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				// CompareTo returning 0 means the role name equals the system admin name. Like the
				// other two overloads, this one refuses to give that role resource rights, but
				// only after the edit right is confirmed.
				if( "Administrator systemowy".CompareTo(role) == 0 ) throw new GatewaySystemException("Can't assign resources to System Admin.");
				return _editor.AssignRoleToResource( type, role, allowType, denyType );
			}
			return false;
		}

		public bool AssignRoleToResource( EntityBase entity, string role, AccessType allowType, AccessType denyType )
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				if( "Administrator systemowy".CompareTo( role ) == 0 ) throw new GatewaySystemException( "Can't assign resources to System Admin." );
				return _editor.AssignRoleToResource( entity, role, allowType, denyType );
			}
			return false;
		}

        public bool AssignRoleToResource(string resource, string role, AccessType allowType, AccessType denyType)
        {
			if ((_gateway.HasAccess(typeof(ResourcesInRolesEntity)) & AccessRights.EDIT_ACCESS) == AccessRights.EDIT_ACCESS)
			{
				if( "Administrator systemowy".CompareTo( role ) == 0 ) throw new GatewaySystemException("Can't assign resources to System Admin.");
				return _editor.AssignRoleToResource(resource, role, allowType, denyType);
			}
			return false;
        }

		public bool UnassignRoleFromUser(string name, string role)
		{
			// The same admin protection as in assignment runs before the access check. Afterwards
			// neither "Wszyscy" nor "Administrator systemowy" membership can be removed here.
			CannotOtherAdmins( new UserVO() { Login = name } );

			if( ( _gateway.HasAccess( typeof( UsersInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				if( "Wszyscy" == role ) throw new GatewaySystemException( AuthorizationConstants.UNASSIGN_EVERYONE );
				if( "Administrator systemowy".CompareTo( role ) == 0 ) throw new GatewaySystemException( AuthorizationConstants.UNASSIGN_SYS_ADMIN );

				return _editor.UnassignRoleFromUser( name, role );
			}
			return false;
		}

		public bool UnassignRoleFromTask(string task, string role)
		{
			if( ( _gateway.HasAccess( typeof( TasksInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnassignRoleFromTask( task, role );
			return false;
		}

		public bool UnassignRoleFromResource(Type type, string role)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				if( "Administrator systemowy".CompareTo(role) == 0 ) throw new GatewaySystemException("Can't unassign any resources from System Admin.");
				return _editor.UnassignRoleFromResource( type, role );
			}
			return false;
		}

		public bool UnassignRoleFromResource( EntityBase entity, string role )
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				if( "Administrator systemowy".CompareTo( role ) == 0 ) throw new GatewaySystemException("Can't unassign any resources from System Admin.");
				return _editor.UnassignRoleFromResource( entity, role );
			}
			return false;
		}

        public bool UnassignRoleFromResource(string resource, string role)
        {
			if( ( _gateway.HasAccess( typeof( ResourcesInRolesEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				if( "Administrator systemowy".CompareTo( role ) == 0 ) throw new GatewaySystemException("Can't unassign any resources from System Admin.");
				return _editor.UnassignRoleFromResource( resource, role) ;
			}
			return false;
        }

		public bool SaveUserLimited( UserVO user, string oldPassword )
		{
			// CannotEditUser runs first, so a null user is rejected before CannotWeakPassword
			// reads user.Password; LDAP-typed users are refused as well.
			CannotEditUser( user );
			CannotWeakPassword( user );

			// There is no access-right check here. A user may change only their own record,
			// matched by login against the current user without domain, and any other login
			// returns false.
			if( user.Login == AppContext.CurrentLoggedUserWithoutDomain )
			{
				return _editor.SaveUserLimited( user, oldPassword );
			}
			return false;
		}

		public bool SaveUser( UserVO user )
		{
			// Each helper throws on failure, in this order: admin protection, no deactivating a
			// system admin, no deactivating oneself, then the password policy. All of them run
			// before the edit-right check.
			CannotOtherAdmins( user );
			CannotDeactivateSysAdmin( user );
			CannotDeactivateSelf( user );			
			CannotWeakPassword( user );
			
			if( ( _gateway.HasAccess( typeof( UserEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				return _editor.SaveUser( user );
			}
			return false;
		}

		public bool AddUser( UserVO user )
		{
			if( ( _gateway.HasAccess( typeof( UserEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				// Validation runs only after the edit right is confirmed, so a caller without
				// rights gets false even for an invalid login.
				CannotWrongLogin( user );
				CannotWeakPassword( user );

				bool result = _editor.AddUser( user );			

				return result;
			}

			return false;
		}		
		
		public bool RemoveUser( UserVO user )
		{
			// Removal throws for a system admin, for another admin when the caller is not system
			// admin, and for the caller's own account.
			CannotSysAdmin( user );
			CannotOtherAdmins( user );
			CannotSelf( user );

			if( ( _gateway.HasAccess( typeof( UserEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				return _editor.RemoveUser( user.Login );
			}
			return false;
		}

        public bool AddTask( string task, string description )
		{
			if( ( _gateway.HasAccess( typeof( TaskEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AddTask( task, description );
			return false;
		}

		public bool RemoveTask( string task )
		{
			// The "Administration" task can be neither removed nor redescribed; both methods
			// return false for it instead of throwing.
			if( "Administration" == task ) return false;

			if( ( _gateway.HasAccess( typeof( TaskEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.RemoveTask( task );
			return false;
		}

		public bool SetTaskDescription( string task, string description )
		{
			if( "Administration" == task ) return false;

			if( ( _gateway.HasAccess( typeof( TaskEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.SetTaskDescription( task, description );
			return false;
		}

		public bool RegisterResource(Type type)
		{
			if( ( _gateway.HasAccess( typeof( ResourceEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.RegisterResource( type );
			return false;
		}

		public bool RegisterResource(EntityBase entity)
		{
			if((_gateway.HasAccess(typeof(ResourceEntity)) & AccessRights.EDIT_ACCESS)==AccessRights.EDIT_ACCESS) return _editor.RegisterResource(entity);
			return false;
		}
        
        public bool RegisterResource(string customResource)
        {
			if( ( _gateway.HasAccess( typeof( ResourceEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.RegisterResource( customResource );
			return false;
        }

		public bool UnregisterResource(Type type)
		{
			if( ( _gateway.HasAccess( typeof( ResourceEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS )
			{
				// Types listed in GatewaySystem.SYSTEM_RESOURCES cannot be unregistered through
				// this overload; the check runs once the edit right is confirmed.
				if( GatewaySystem.SYSTEM_RESOURCES.Contains( type ) ) throw new GatewaySystemException( "Can't unregister gateway system resources" );
				return _editor.UnregisterResource( type );
			}
			return false;
		}

		public bool UnregisterResource(EntityBase entity)
		{
			if( ( _gateway.HasAccess( typeof( ResourceEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnregisterResource( entity );
			return false;
		}
        
        public bool UnregisterResource(string customResource)
        {
			if( ( _gateway.HasAccess( typeof( ResourceEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnregisterResource( customResource );
			return false;
        }

		public bool AssignResourceToTask(Type type, string task)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AssignResourceToTask( type, task );
			return false;
		}

		public bool AssignResourceToTask(EntityBase entity, string task)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AssignResourceToTask( entity, task );
			return false;
		}
        
        public bool AssignResourceToTask(string resource, string task)
        {
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.AssignResourceToTask( resource, task );
			return false;
        }

		public bool UnassignResourceFromTask(Type type, string task)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnassignResourceFromTask( type, task );
			return false;
		}

		public bool UnassignResourceFromTask(EntityBase entity, string task)
		{
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnassignResourceFromTask( entity, task );
			return false;
		}
        
        public bool UnassignResourceFromTask(string resource, string task)
        {		
			if( ( _gateway.HasAccess( typeof( ResourcesInTasksEntity ) ) & AccessRights.EDIT_ACCESS ) == AccessRights.EDIT_ACCESS ) return _editor.UnassignResourceFromTask( resource, task );
			return false;			
        }

		public bool PassSystemAdminRole( string user )
		{
			// Both the delete and the insert below are added to this transaction, so they commit
			// or roll back together and the role moves as one unit.
			Transaction transaction = new Transaction( IsolationLevel.ReadCommitted, "SystemAdminRolePassing" );

			// Only a current holder of "Administrator systemowy" can pass it on; for anyone else
			// the method returns false.
			if( IsUserInRole( AppContext.CurrentLoggedUserWithoutDomain, "Administrator systemowy" ) )
			{
				try
				{

					//First remove system admin role from current user
					IPredicateExpression predicate = new PredicateExpression();

					// The predicate matches the link rows between the current user's id and the
					// system admin role's id, and DeleteMulti removes every row that matches.
					predicate.Add( UsersInRolesFields.UserId == ( (UserEntity)GatewayHelpers.GetUserByName( AppContext.CurrentLoggedUserWithoutDomain ) ).Id );
					predicate.Add( UsersInRolesFields.RoleId == ( (RoleEntity)GatewayHelpers.GetRoleByName( "Administrator systemowy" ) ).Id );

					UsersInRolesCollection collection = new UsersInRolesCollection();
					transaction.Add( collection );
                    // The role is removed from the caller before the new holder is saved, so after
                    // commit it has moved rather than been duplicated.
                    collection.DeleteMulti( predicate );

					//Then add system admin role to assigned user
					UsersInRolesEntity newSystemAdmin = new UsersInRolesEntity()
					{
						User = GatewayHelpers.GetUserByName( user ),
						Role = GatewayHelpers.GetRoleByName( "Administrator systemowy" )
					};

					transaction.Add( newSystemAdmin );
					newSystemAdmin.Save();

					transaction.Commit();
					transaction.Dispose();
					return true;
				}
				catch ( Exception )
				{
					// Any exception during the lookups, the delete or the save rolls back both
					// steps and is reported as false rather than rethrown.
					transaction.Rollback();
					transaction.Dispose();
					return false;
				}
			}
			return false;
		}

		public bool SetRoleTimeFrame(string name, string role, DateVO assignationDate, DateVO expirationDate)
		{
			// Changing a time frame goes through all the AssignRoleToUser rules, including the
			// "Wszyscy" restriction and the admin checks.
			return AssignRoleToUser(name, role, assignationDate, expirationDate);
		}

		public bool IsUserInRole(string userName, string role)
		{
			// Looks the user up and scans its Roles for an exact, case-sensitive name match. The
			// first match returns true, and no match, including an empty collection, returns
			// false.
			UserEntity user = GatewayHelpers.GetUserByName( userName );

			foreach (RoleEntity roleEntity in user.Roles)
			{
				if (roleEntity.Name == role) return true;
			}
			return false;
		}

		private void CannotEditUser(UserVO user)
		{
			// An LDAP user throws CANNOT_LDAP_ON and a null user throws USER_IS_NULL; the first
			// test guards against null, so neither check dereferences a null user.
			if (user != null && user.UserType == UserTypes.LDAP)
			{
				throw new Exception(AuthorizationConstants.CANNOT_LDAP_ON);
			}

			if (user == null)
			{
				throw new Exception(AuthorizationConstants.USER_IS_NULL);
			}
		}

		private void CannotDeactivateSelf( UserVO user )
		{
			// Only deactivation is refused: saving one's own record with IsActive true passes.
			if( user.Login == AppContext.CurrentLoggedUserWithoutDomain )
			{
				if( user.IsActive == false )
				{
					throw new Exception( AuthorizationConstants.CANNOT_SELF);
				}
			}
		}

		private void CannotDeactivateSysAdmin( UserVO user )
		{
			if( IsUserInRole( user.Login, "Administrator systemowy" ) )
			{
				if( user.IsActive == false )
				{
					throw new Exception( AuthorizationConstants.CANNOT_SYS_ADMIN );
				}
			}
		}

		private void CannotSysAdmin( UserVO user )
		{
			if( IsUserInRole( user.Login, "Administrator systemowy" ) )
			{
				throw new Exception( AuthorizationConstants.CANNOT_SYS_ADMIN );
			}
		}

		private void CannotOtherAdmins( UserVO user )
		{
			// Example: caller "x" without system admin who saves admin "y" gets an exception. The
			// same caller saving their own admin account passes because the logins match, and a
			// system admin caller never throws here.
			if( ( IsUserInRole( user.Login, "Administrator" ) || IsUserInRole( user.Login, "Administrator systemowy" ) ) && user.Login != AppContext.CurrentLoggedUserWithoutDomain )
			{
				if( !IsUserInRole( AppContext.CurrentLoggedUserWithoutDomain, "Administrator systemowy" ) )
				{
					throw new Exception( AuthorizationConstants.CANNOT_OTHER_ADMINS );
				}
			}
		}

		private void CannotSelf( UserVO user )
		{
			if( user.Login == AppContext.CurrentLoggedUserWithoutDomain )
			{
				throw new Exception( AuthorizationConstants.CANNOT_SELF );
			}
		}

		private void CannotWeakPassword( UserVO user )
		{
			// A null password skips validation, and so does a strong-password policy switched off
			// in configuration. Otherwise any non-empty message from ValidateNewPassword becomes
			// an ApplicationException.
			if( user.Password == null ) return;
			if( !AuthUtils.IsStrongPasswordsPolicyFromConfigOn ) return;

			string errorMessage = AuthUtils.ValidateNewPassword( user.Password );

			if( !string.IsNullOrEmpty( errorMessage ) )
			{
				throw new ApplicationException( errorMessage );
			}
		}

		private void CannotWrongLogin( UserVO user )
		{
			// A login must have at least two characters and then match the pattern: ASCII letters,
			// with underscores allowed only inside, starting and ending with a letter. Examples:
			// "ab_cd" passes, "_ab" and "ab1" fail as not-allowed characters, and "a" or an empty
			// login fails as too short.
			if( !string.IsNullOrEmpty( user.Login ) && user.Login.Length > 1 )
			{
				Regex regex = new Regex( @"^[a-zA-Z]+[a-zA-Z_]*[a-zA-Z]+$" );
				Match match = regex.Match( user.Login );
				// A failed Match has Length 0. A successful one spans the whole login because the
				// pattern is anchored at both ends.
				if( match.Length <= 0 )
				{
					throw new Exception( AuthorizationConstants.USER_NAME_CONTAINS_NOT_ALLOWED_CHARACTERS );
				}
			}
			else
			{
				throw new Exception( AuthorizationConstants.TO_SHORT_OR_EMPTY_USER_NAME );
			}
		}		
    }
}
