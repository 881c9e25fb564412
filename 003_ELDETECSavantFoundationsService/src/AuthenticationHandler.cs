/*
 * Authenticates users after a license check, either through a local gateway login or through LDAP
 * or SSO. It also encrypts and decrypts credential objects, keeps sessions alive, reads and saves
 * the current user, and reports license status. Methods that read or change the principal held in
 * AppContext wrap their work in the shared GarrizaProtector reader-writer lock: the write lock for
 * login, session upkeep and saving, and the read lock for queries. The LDAP and SSO paths both
 * make sure the user exists in the local database, run LdapSynchronization to copy profile data
 * and reconcile roles, and only then call GatewayStarter.LdapLogin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.Savant.LicenseReader;
using ELDETEC.Savant.Foundations.Service.VO;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.GARRIZA.VO.Enums;
using log4net;

namespace ELDETEC.Savant.Foundations.Service
{
	/// <summary>
	/// Class for handling Authentication and Authorization
	/// </summary>
	public class AuthenticationHandler
	{
		#region 'STATIC'
		/// <summary>
		/// Used with _salt by every Encrypt and Decrypt call in this class, so both directions work
		/// from the same key and salt pair.
		/// </summary>
		private const string KEY = "ENCRYPTION_KEY_PLACEHOLDER";
		#endregion

		#region 'FIELDS'
		/// <summary>
		/// Shared by Encrypt and Decrypt; a value encrypted here is decrypted with this same salt.
		/// </summary>
		readonly byte[] _salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		#endregion

		#region 'P R O P E R T I E S'

		/// <summary>
		/// Filled on first use by the Logger getter and reused after that.
		/// </summary>
		private static ILog _logger;

		private static ILog Logger
		{
			get { return _logger ?? (_logger = LogManager.GetLogger(typeof(AuthenticationHandler))); }
		}

		#endregion

		#region 'M E T H O D S'

		/// <summary>
		/// Decrypt the credentials
		/// </summary>
		/// <param name="credentials">Credentials to decript</param>
		/// <returns>Decripted credentials</returns>
		public CredentialsVO Decrypt(CredentialsVO credentials)
		{
			// Works on the given instance in place and returns that same object. Calling it on an
			// object whose AreEncrypted flag is false throws instead of decrypting a second time.
			if (credentials.AreEncrypted)
			{
				credentials.Username = credentials.Username.Decrypt(KEY, _salt);
				credentials.Password = credentials.Password.Decrypt(KEY, _salt);
				credentials.ClientInstanceID = credentials.ClientInstanceID.Decrypt(KEY, _salt);
				// The flag is cleared only after all three fields are decrypted. If any field's
				// Decrypt throws, the exception leaves before this line and the flag stays true.
				credentials.AreEncrypted = false;
				return credentials;
			}
			else
				throw new ArgumentException("Argument is already marked as decrypted.");
		}

		/// <summary>
		/// Encrypt the credentials
		/// </summary>
		/// <param name="credentials">Credentials to encrypt</param>
		/// <returns>Encrypted credentials</returns>
		public CredentialsVO Encrypt(CredentialsVO credentials)
		{
			// Mirror of Decrypt: encrypts Username, Password and ClientInstanceID in place, and
			// throws if the object is already flagged as encrypted, so a value is never encrypted
			// twice.
			if (!credentials.AreEncrypted)
			{
				credentials.Username = credentials.Username.Encrypt(KEY, _salt);
				credentials.Password = credentials.Password.Encrypt(KEY, _salt);
				credentials.ClientInstanceID = credentials.ClientInstanceID.Encrypt(KEY, _salt);
				credentials.AreEncrypted = true;
				return credentials;
			}
			else
				throw new ArgumentException("Argument is already marked as encrypted.");
		}

		/// <summary>
		/// Check if User session is opened in all Save and Authentication Contexts (DB and Memory)
		/// and then call function for DB and Memory context to maintain user session alive is user is active 
		/// </summary>
		/// <param name="maintain"></param>
		public void IsUserSessionOpened(bool maintain)
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterWriteLock();
			// The write lock is held across MaintainSession because that call works on the session
			// state that the other locked methods read.
			try
			{
				GatewayStarter gatewayStarter = new GatewayStarter();
				// The login time is read from this same new GatewayStarter and handed back to its
				// MaintainSession together with the caller's flag.
				gatewayStarter.MaintainSession(gatewayStarter.LoginTime, maintain);
			}
			finally 
			{ 
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitWriteLock();
			}

		}

		/// <summary>
		/// Performs the authentication with username and password using the specified authentication provider
		/// </summary>
		/// <param name="username">User name</param>
		/// <param name="credentials">User credentials</param>
		/// <returns>User principal</returns>
		public IPrincipal DoAuthentication(string username, Hashtable credentials)
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterWriteLock();
			// The license checks run in a fixed order before any login is tried, and each one
			// fails with its own "USER_ERROR|..." code. An expired license blocks login only when
			// its type is DEMO; an expired license of any other type still passes to the version
			// check.
			try
			{
				LicenseManager licenseManager = new LicenseManager();
				if (!licenseManager.IsValid())
				{
					throw new Exception("USER_ERROR|LICENSE_INVALID");
				}
				if (licenseManager.GetLicenceType() == LicenseType.DEMO && licenseManager.IsExpired())
				{
					throw new Exception("USER_ERROR|DEMO_EXPIRED");
				}
				if (!licenseManager.IsVersionValid())
				{
					throw new Exception("USER_ERROR|LICENCE_VERSION_INVALID");
				}

				var gatewayStarter = new GatewayStarter();
				// The "as" cast yields null when the "password" key is missing or holds a value
				// that is not a string.
				string password = credentials["password"] as string;

				// Local login is used when LDAP mode is off, or for the accounts "Gosc" and
				// "Admin" compared case-insensitively through ToLower. When LDAP mode is off the
				// username is not inspected at all; when it is on, a null username throws at
				// ToLower.
				if (!LdapUtils.BasicLdapSettings.IsModeOn() || username.ToLower() == "Gosc".ToLower() || username.ToLower() == "Admin".ToLower())
				{
					gatewayStarter.Login(username, password);
				}
				else
				{
					var basicLdapSettings = LdapUtils.BasicLdapSettings;

					// The SSO password stands in for one only when the web server has already
					// authenticated this very Windows user for the request.
					if (basicLdapSettings.IsSsoOn() && !string.IsNullOrEmpty(password) && password == "SSO_USER_PASSWORD"
						&& System.Web.HttpContext.Current != null
						&& string.Equals(System.Web.HttpContext.Current.Request.ServerVariables["LOGON_USER"], username, StringComparison.OrdinalIgnoreCase))
						SsoLogin(username);
					else
						LdapLogin(username, password);
				}
				// The principal is read while the write lock is still held; the finally block
				// releases the lock after this value has been taken.
				return AppContext.CurrentPrincipal;
			}
			finally 
			{
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitWriteLock();
			}


		}

		/// <summary>
		/// Authorize
		/// </summary>
		public bool DoAuthorization(IPrincipal principal, IList roles)
		{
			// Returns true on the first role the principal is in, so an empty list gives false. No
			// lock is taken here. Each element is cast to string, so a list item that is not a
			// string throws InvalidCastException.
			foreach (string role in roles)
			{
				if (principal.IsInRole(role))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if a user is logged on.
		/// </summary>
		/// <returns>If user is authenticated</returns>
		public bool IsAuthenticated()
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterReadLock();
			try
			{
				// Read lock only, so several callers can check this at once while logins are
				// blocked from changing the principal.
				return AppContext.IsPrincipalLogged;
			}
			finally 
			{
				//Resynchronization of all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitReadLock();
			}
		}


		/// <summary>
		/// Checks if the user that is trying to log in already is logged on, in another session or instance
		/// </summary>
		/// <param name="credentials">The user's account credentials</param>
		/// <returns>true or false</returns>
		public bool IsAlreadyLogin(CredentialsVO credentials)
		{
			// Takes no protector lock. The domain part is trimmed from the username before lookup.
			// The result is true only when a login token collection exists for the user and the
			// user is both non-anonymous (IsAnonymous == 0) and active (IsActive > 0).
			try
			{
				Logger.Debug("START > IsAlreadyLogin");
				var username = AppContext.TrimDomain(credentials.Username);

				var user = GatewayHelpers.GetUserByNameCaseInvariant(username);
				var tokenCollection = GatewayStarter.GetCurrentUserLogin(user);
				if (tokenCollection != null && user.IsAnonymous == 0 && user.IsActive > 0)
				{
					Logger.Debug("END > IsAlreadyLogin  -> true");
					return true;
				}
				Logger.Debug("END > IsAlreadyLogin  -> false");
			}
			catch (ItemNotFoundException)
			{
				Logger.Debug("Item not found, so it is not logged: " + credentials.Username);
				//The user/ClientInstanceID pair is not in the respective token table, so this is not already logged
				return false;
			}
			return false;
		}


		/// <summary>
		/// Perform logout of a user from store
		/// </summary>
		/// <param name="principal">User principal</param>
		/// <returns>User logout</returns>
		public bool Logout(IPrincipal principal)
		{
			// Runs GatewayStarter.Logout without taking the protector lock, and returns true once
			// that call returns; any exception from it propagates to the caller.
			var gatewayStarter = new GatewayStarter();
			gatewayStarter.Logout();
			return true;
		}

		/// <summary>
		/// Scans the users in the order GetUsers returns them and gives back the first one that is
		/// both active and anonymous, or null when none matches.
		/// </summary>
		public UserVO GetAnonymousUser()
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterReadLock();
			try
			{
				//Get all users
				GatewayInfo info = new GatewayInfo();
				foreach (UserVO aux in info.GetUsers())
				{
					//If user found
					if (aux.IsActive && aux.Anonymous)
					{
						return aux;
					}
				}
				//If user not found
				return null;
			}
			finally 
			{
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitReadLock();
			}
		}

		/// <summary>
		/// Returns null when no principal is logged in; otherwise looks the user up by the current
		/// login name without its domain.
		/// </summary>
		public UserVO GetUser()
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterReadLock();
			try
			{
				//If user is logged in
				if (AppContext.IsPrincipalLogged)
				{
					//Get user
					GatewayInfo info = new GatewayInfo();
					UserVO aux = info.GetUser(AppContext.CurrentLoggedUserWithoutDomain);
					return aux;
				}
				//If user is not logged in
				return null;
			}
			finally 
			{
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitReadLock();
			}
		}

		/// <summary>
		/// Saves the user (update)
		/// </summary>
		/// <param name="user">User to save</param>
		/// <returns>User</returns>
		public UserVO SaveUser(UserVO user, string oldPassword)
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterWriteLock();
			// Does nothing and returns null unless a principal is logged in. SaveUserLimited
			// receives the old password along with the new data. The user is then read back, so
			// the caller gets the stored record rather than the object it passed in.
			try
			{
				//If user is logged in
				if (AppContext.IsPrincipalLogged)
				{
					//Save user
					GatewayManager read = new GatewayManager();
					read.SaveUserLimited(user, oldPassword);
					GatewayInfo info = new GatewayInfo();
					UserVO aux = info.GetUser(AppContext.CurrentLoggedUserWithoutDomain);
					return aux;
				}
				//If user is not logged in
				return null;
			}
			finally 
			{
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitWriteLock();
			}
		}

		/// <summary>
		/// Checks run in the order validity, version, expiry, and each failure returns a plain
		/// status string. The expired and valid results append type and expiration date separated
		/// by "|", for example "license valid|&lt;type&gt;|&lt;date&gt;". Unlike DoAuthentication,
		/// expiry is reported here for every license type. Exceptions are logged and rethrown, and
		/// the finally block still releases the read lock.
		/// </summary>
		public string GetLicenseStatus()
		{
			//Synchronization of all read and write accesses on principal in AppContext
			ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.EnterReadLock();
			try
			{
				Logger.Debug("START > GetLicenseStatus()");

				LicenseManager licenseManager = new LicenseManager();
				if (!licenseManager.IsValid())
				{
					Logger.Debug("END > GetLicenseStatus(): license invalid");
					return "license invalid";
				}
				if (!licenseManager.IsVersionValid())
				{
					return "license version invalid";
				}
				if (licenseManager.IsExpired())
				{
					Logger.Debug("END > GetLicenseStatus(): license expired");
					return "license expired" + "|" + licenseManager.GetLicenceType() + "|" + licenseManager.GetExpirationDate();
				}
				Logger.Debug("END > GetLicenseStatus(): license valid");
				return "license valid" + "|" + licenseManager.GetLicenceType() + "|" + licenseManager.GetExpirationDate();
			}
			catch (Exception e)
			{
				Logger.Error(e.Message);
				throw;
			}
			finally 
			{
				//Resynchronize all read and write accesses on principal
				ELDETEC.SOLLALOR.Utils.Lock.GarrizaProtector.PROTECTOR.ExitReadLock();
			}
		}

		/// <summary>
		/// Authenticates against all configured LDAP domains. The user must first be active and
		/// then authenticated; otherwise a SecurityException with a specific message is thrown. A
		/// user missing from the local database is added as an LDAP-type user before
		/// synchronization and gateway login. isUserInGarriza ends up true only when the user was
		/// just added by this call.
		/// </summary>
		private static void LdapLogin(string userLogin, string userPassword)
		{
			Logger.Debug("START > LdapLogin(string userLogin) : userLogin = " + userLogin);
			GatewayStarter gatewayStarter = new GatewayStarter();
			var ldapDomains = LdapUtils.Domains;
			try
			{
				var ldapUser = LdapUtils.AuthenticateUserInDomains(ldapDomains, userLogin, userPassword);
				if (ldapUser.IsUserActive())
				{
					if (ldapUser.IsAuthenticated)
					{

						bool isUserInGarriza = false;
						try
						{
							GatewayInfo read = new GatewayInfo();

							Logger.Debug("Check if LDAP user with login [" + userLogin + "] exist in database.");
							read.GetUser(userLogin);
							Logger.Debug("LDAP user exists in GARRIZA database.");
						}
						catch (ItemNotFoundException)
						{
							Logger.Debug("Authenticated LDAP user(" + userLogin + ") not found in GARRIZA database! It will be added.");
							GatewayEditor editor = new GatewayEditor();
							editor.AddUser(userLogin, "ActiveDirectory Password", UserTypes.LDAP);
							isUserInGarriza = true;
						}
						Logger.Debug("Update LDAP user data in GARRIZA database.");
						LdapSynchronization(ldapUser);
						gatewayStarter.LdapLogin(userLogin, true, isUserInGarriza);

						Logger.Debug("END > LdapLogin(string userLogin) : user [" + userLogin + "] authenticated in LDAP server [" + ldapUser.Domain.Server + "]");
					}
					else
					{
						Logger.Debug("END > LdapLogin(string userLogin) : Error [User not authenticated. " + ldapUser.Domain.LdapUserLoginAttributeName + ": " + userLogin + "]");
						throw new SecurityException("SecurityException|LDAP user not authenticated");
					}
				}
				else
				{
					Logger.Debug("END > LdapLogin(string userLogin) : Error [User [" + userLogin + "] is not active in LDAP!]");
					throw new SecurityException("SecurityException|LDAP user account is disabled");
				}
			}
			catch (SecurityException ex) 
			{
				// The SecurityExceptions thrown inside the try block also land here and are
				// rethrown, because their messages differ. Only the "User not found in LDAP"
				// message can fall back to a local gateway login, and only when that option is
				// switched on in the LDAP settings.
				if (ex.Message == "SecurityException|User not found in LDAP")
				{

					if(LdapUtils.BasicLdapSettings.IsTryLoginOnGarrizaUserIfLdapFailedOn())
					{
                        Logger.Debug("Try to login user in GARRIZA without LDAP");
                        gatewayStarter.Login(userLogin, userPassword);
                    }
                    else
                    {
                     throw;   
                    }
                }
                else 
				{	
					throw;
				}
			}
		}

		private static void SsoLogin(string username)
		{
			LdapUser ldapUser;

			Logger.Debug("START > SsoLogin(string username) : username = " + username);

			if (!string.IsNullOrEmpty(username) && username.Contains(@"\"))
			{
				string ssoDomain = AppContext.TrimUsername(username);
				string ssoUser = AppContext.TrimDomain(username);
				if (!string.IsNullOrEmpty(ssoDomain))
				{
					if (!string.IsNullOrEmpty(ssoUser))
					{
						var ldapDomain = LdapUtils.FindLdapDomainByName(ssoDomain);
						if (ldapDomain != null)
						{
							ldapUser = LdapUtils.FindUserInLdap(ldapDomain, ssoUser);
							if (ldapUser != null)
							{
								if (ldapUser.IsUserActive())
								{
									bool isUserInGarriza = false;
									// The LDAP user object is replaced by one with its groups
									// loaded before LdapSynchronization reads it.
									ldapUser = LdapUtils.GetLdapUserLdapGroups(ldapUser);
									try
									{
										GatewayInfo read = new GatewayInfo();

										Logger.Debug("Check if LDAP user with login [" + ssoUser + "] exist in database.");
										read.GetUser(ssoUser);
										Logger.Debug("LDAP user exists in GARRIZA database.");
									}
									catch (ItemNotFoundException)
									{
										Logger.Debug("Authenticated LDAP user(" + ssoUser + ") not found in GARRIZA database! It will be added.");
										GatewayEditor editor = new GatewayEditor();
										editor.AddUser(ssoUser, "ActiveDirectory Password", UserTypes.LDAP);
										isUserInGarriza = true;
									}
									Logger.Debug("Update LDAP user data in GARRIZA database.");
									LdapSynchronization(ldapUser);
									GatewayStarter gatewayStarter = new GatewayStarter();
									gatewayStarter.LdapLogin(ssoUser, true, isUserInGarriza);
								}
								else
								{
									Logger.Debug("END > LdapLogin(string userLogin) : Error [LDAP user account is disabled|User [" + ssoUser + "]]");
									throw new SecurityException("SecurityException|LDAP user account is disabled");
								}
							}
							else
							{
								Logger.Error("END > SsoLogin(string username) : ERROR [SSO users not found in domain|Domain[" + ssoDomain + "], User[" + ssoUser + "]]");
								throw new SecurityException("SecurityException|SSO users not found in domain");
							}
						}
						else
						{
							Logger.Error("END > SsoLogin(string username) : ERROR [SSO users domain not found in web.config|Domain[" + ssoDomain + "], User[" + ssoUser + "]]");
							throw new SecurityException("SecurityException|SSO users domain not found in web.config");
						}
					}
					else
					{
						Logger.Error("END > SsoLogin(string username) : ERROR [SSO login not recognized|Domain[" + ssoDomain + "], User[" + username + "]]");
						throw new SecurityException("SecurityException|SSO login not recognized");
					}
				}
				else
				{
					Logger.Error("END > SsoLogin(string username) : ERROR [SSO domain not recognized|Domain[" + ssoDomain + "], User[" + username + "]]");
					throw new SecurityException("SecurityException|SSO domain not recognized");
				}
			}
			else
			{
				Logger.Error("END > SsoLogin(string username) : ERROR [SSO user name is NULL or Empty or don`t contains domain|User[" + username + "]]");
				throw new SecurityException("SecurityException|SSO user name is NULL or Empty or don`t contains domain");
			}
		}

		/// <summary>
		/// Skipped entirely when the LDAP user or its domain is null. The order is: overwrite
		/// profile fields and password flags, upsert LDAP roles for the groups found, remove stale
		/// LDAP roles, apply configured group unassignments and assignments, then map groups onto
		/// the three fixed roles.
		/// </summary>
		private static void LdapSynchronization(LdapUser ldapUser)
		{
			if (ldapUser != null && ldapUser.Domain != null)
			{
				GatewayInfo read = new GatewayInfo();
				GatewayEditor editor = new GatewayEditor();
				var ldapUserGroups = ldapUser.Domain.AllGroups;
				// The role list is read before any roles are added below, so roles created in this
				// call are not part of the cleanup loop.
				var roles = read.GetRoles();
				var user = read.GetUser(ldapUser.Login);
				user.Profile.Email = ldapUser.Mail;
				user.Profile.FirstName = ldapUser.Name;
				user.Profile.LastName = ldapUser.LastName;
				// On every sync, the password modification date is set to now and both password
				// flags are cleared to 0.
				user.PasswordModificationDate = (DateTime?)DateTime.Now;
				user.ShouldChangePassword = 0;
				user.ResetPassword = 0;
				editor.SaveUser(user);

				List<string> foundUserGroups = new List<string>();

				// Each group found in LDAP becomes an LDAP-typed role. It is created if missing;
				// otherwise its description and type are rewritten under the same name. Every
				// group name is collected for the configuration checks below.
				List<LdapGroup> ldapGroupsWithUsers = LdapUtils.FindGroupsInLdap(ldapUser.Domain, ldapUserGroups);
				foreach (var ldapGroup in ldapGroupsWithUsers)
				{
					var wbsGroup = new RoleVO();
					wbsGroup.Name = ldapGroup.Name;
					wbsGroup.Description = ldapGroup.Description;
					wbsGroup.RoleType = RoleTypes.LDAP;

					if (!GatewayHelpers.RoleExists(wbsGroup.Name))
					{
						editor.AddRole(wbsGroup);
					}
					else
					{
						editor.EditRole(new RoleVO() { Name = wbsGroup.Name }, new RoleVO() { Name = wbsGroup.Name, Description = wbsGroup.Description, RoleType = RoleTypes.LDAP });

					}
					foundUserGroups.Add(wbsGroup.Name);
				}

				// An LDAP-typed role whose name is not among the domain's groups (compared
				// case-insensitively) is removed only when no resources or tasks are attached to
				// it. Its users are unassigned first. A role that is still in use is only logged
				// and kept.
				foreach (var group in roles)
				{
					if (group.RoleType == RoleTypes.LDAP && !ldapUserGroups.Exists(x => x.ToLower() == group.Name.ToLower()))
					{
						RoleVO roleConnections = read.GetRoleConnections(group.Name);


						if ((roleConnections.AssignedResources == null || roleConnections.AssignedResources.Count == 0) && (roleConnections.AssignedTasks == null || roleConnections.AssignedTasks.Count == 0))
						{
							if (roleConnections.AssignedUsers != null && roleConnections.AssignedUsers.Count > 0)
							{
								Logger.Debug(string.Format("Role [{0}] with type 'Active Directory Role' will be unassigned from users.", group.Name));
								foreach (RoleToUserConnectionVO uc in roleConnections.AssignedUsers)
								{
									Logger.Debug(string.Format("Unassigning role [{0}] from user [{1}]", group.Name, uc.UserInfo.Login));
									editor.UnassignRoleFromUser(uc.UserInfo.Login, group.Name);
								}
							}
							Logger.Debug("Usunięcie roli Active Directory Role[" + group.Name + "]");
							editor.RemoveRole(group.Name);
						}
						else
							Logger.Debug("Próba usunięcia roli [" + group.Name + "], która jest uzywana przez jakiś zasób!");
					}
				}

				// Found groups that the configuration marks as not assigned to this user are
				// unassigned from the user.
				var unassignedGroups = LdapUtils.GetLdapRolesWhichUserIsNotAssignedToFromConfig(ldapUser, foundUserGroups);
				List<string> unassignedRoles = new List<string>();
				List<string> assignedRoles = new List<string>();

				if (unassignedGroups != null && unassignedGroups.Count > 0)
				{
					foreach (string customGroup in foundUserGroups)
					{
						if (unassignedGroups.Exists(x => x.ToLower() == customGroup.ToLower()))
						{
							unassignedRoles.Add(customGroup);
							editor.UnassignRoleFromUser(ldapUser.Login, customGroup);
						}
					}
				}

				// The same variable is reused for the groups the configuration marks as assigned;
				// those groups are assigned to the user and recorded in assignedRoles.
				unassignedGroups = LdapUtils.GetLdapRolesWhichUserIsAssignedToFromConfig(ldapUser, foundUserGroups);
				if (unassignedGroups != null && unassignedGroups.Count > 0)
				{
					foreach (string customGroup in foundUserGroups)
					{
						if (unassignedGroups.Exists(x => x.ToLower() == customGroup.ToLower()))
						{
							assignedRoles.Add(customGroup);
							editor.AssignRoleToUser(ldapUser.Login, customGroup);
						}
					}
				}

				// Maps the assigned groups onto "Użytkownik", "Redaktor" and "Administrator". Each
				// of these is assigned at most once, and the loop stops early once all three are
				// set. For example, if the only assigned group belongs to EditorsGroup, "Redaktor"
				// is assigned and the other two are unassigned below.
				bool hasUserRole = false;
				bool hasRedactorRole = false;
				bool hasAdminRole = false;
				foreach (string assignedRole in assignedRoles)
				{
					if (!hasUserRole && ldapUser.Domain.ViewersGroup.Exists(x => x.ToLower() == assignedRole.ToLower()))
					{
						hasUserRole = true;
						editor.AssignRoleToUser(ldapUser.Login, "Użytkownik");
					}
					if (!hasRedactorRole && ldapUser.Domain.EditorsGroup.Exists(x => x.ToLower() == assignedRole.ToLower()))
					{
						hasRedactorRole = true;
						editor.AssignRoleToUser(ldapUser.Login, "Redaktor");
					}
					if (!hasAdminRole && ldapUser.Domain.AdminsGroup.Exists(x => x.ToLower() == assignedRole.ToLower()))
					{
						hasAdminRole = true;
						editor.AssignRoleToUser(ldapUser.Login, "Administrator");
					}
					if (hasUserRole && hasRedactorRole && hasAdminRole)
					{
						break;
					}
				}
				// Any of the three fixed roles not matched by an assigned group is unassigned, so
				// a user's access follows their current groups on every login.
				if(!hasUserRole)
					editor.UnassignRoleFromUser(ldapUser.Login, "Użytkownik");
				if (!hasRedactorRole)
					editor.UnassignRoleFromUser(ldapUser.Login, "Redaktor");
				if (!hasAdminRole)
					editor.UnassignRoleFromUser(ldapUser.Login, "Administrator");
			}
		}
		#endregion
	}
    
}
