/*
 * Keeps the logged-in user's credentials for the current caller. Inside a web request with session
 * state they live in the ASP.NET session under SESSION_APP_CREDENTIALS_KEY; otherwise they live in
 * one static field. NewSession creates them, UserLogged and UserLoggedOut set or clear the user on
 * them, and DisposeSession drops them. The CurrentPrincipal family of properties reads those
 * credentials, turns a logged user into an AppPrincipal with the PRINCIPAL_NAME role, and derives
 * the identity, name and context from it.
 */
using System;
using System.Security.Principal;
using System.Threading;
using System.Web;
using log4net;

namespace ELDETEC.SOLLALOR.Utils.Authorization
{
	public class AppContext
	{
		#region Members

		public const string PRINCIPAL_NAME = "Logged";
		public const string SESSION_APP_CREDENTIALS_KEY = "AppSessionCredentials";

		private static ILog _logger;
		/// <summary>
		/// Single credentials object for code running without a session; being static, it is shared
		/// by every thread of the process.
		/// </summary>
		private static AppCredentials _notWebExecutionCredentials;
		#endregion

		#region Properties

		private static ILog Logger
		{
			get { return _logger ?? (_logger = LogManager.GetLogger(typeof(AppContext))); }
		}

		/// <summary>
		/// Null outside a web request, and also inside one whose HttpContext has no session state;
		/// every method below then falls back to the static credentials.
		/// </summary>
		private static System.Web.SessionState.HttpSessionState CurrentSession
		{
			get
			{
				if (HttpContext.Current != null)
					return HttpContext.Current.Session;
				else
					return null;
			}
		}

		#endregion

		#region Manage session procedures

		/// <summary>
		/// Must run before GetAppCredentials in a web request, because the session path never
		/// creates credentials on its own; outside a session it replaces the static credentials.
		/// </summary>
		public static void NewSession()
		{
			if (CurrentSession != null)
			{
				AppCredentials newAppCredentials = new AppCredentials();
				CurrentSession.Add(SESSION_APP_CREDENTIALS_KEY, newAppCredentials);
				Logger.Debug("New session for instance [" + newAppCredentials.InstanceIdString + "]");
			}
			else
			{
				_notWebExecutionCredentials = new AppCredentials();
				Logger.Debug("Not web execution credentials [" + _notWebExecutionCredentials.InstanceIdString + "]");
			}
		}

		/// <summary>
		/// Usuwa dane o sesji u¿ytkownika
		/// </summary>
		public static void DisposeSession()
		{
			if (CurrentSession != null)
			{
				// Only an AppCredentials value under the key is removed; anything else stored
				// there is left in place.
				var sessionCredentials = CurrentSession[SESSION_APP_CREDENTIALS_KEY] as AppCredentials;
				if (sessionCredentials != null)
				{
					CurrentSession.Remove(SESSION_APP_CREDENTIALS_KEY);
					Logger.Debug("Delete session for instance [" + sessionCredentials.InstanceIdString + "]");
				}
			}
			else
			{
				if (_notWebExecutionCredentials != null)
					Logger.Debug("DisposeSession() > Delete not web execution credentials [" + _notWebExecutionCredentials.InstanceIdString + "]");
				_notWebExecutionCredentials = null;
			}
		}

		/// <summary>
		/// Zwraca obiekt zawieraj¹cy informacje o zalogowanym u¿ytkowniku
		/// </summary>
		public static AppCredentials GetAppCredentials()
		{
			if (CurrentSession != null)
			{
				// Null when NewSession has not run for this session.
				var appCredentials  = CurrentSession[SESSION_APP_CREDENTIALS_KEY] as AppCredentials;
				return appCredentials;
			}
			else
			{
				// Outside a session the credentials are created on first use.
				if (_notWebExecutionCredentials == null)
					NewSession();
				return _notWebExecutionCredentials;
			}
		}

		#endregion

		/// <summary>
		/// Metoda ustawia AppIdentity dla aktualnego u¿ytkownika i sesji
		/// </summary>
		public static void UserLogged(Guid userTokenId, string userName, string clientInstanceId=null)
		{
			// A null or empty name throws, while missing credentials are ignored without error.
			if (!string.IsNullOrEmpty(userName))
			{
				AppCredentials credentials = GetAppCredentials();
				if (credentials != null)
				{
					credentials.SetUser(userTokenId, userName, clientInstanceId);
				}
			}
			else
				throw new ArgumentNullException("userName", "userName can not be NULL or EMPTY");
		}

		public static void UserLoggedOut()
		{
			AppCredentials credentials = GetAppCredentials();
			if (credentials != null)
			{
				credentials.CleanUser();
			}
		}

		#region CurrentPrincipal + connected methods

		/// <summary>
		/// procedura zwraca "zalogowanego" u¿ytkownika dla aktualnej sesji
		/// </summary>
		public static IPrincipal CurrentPrincipal
		{
			// Each read with a logged user builds a new AppPrincipal and assigns it to
			// Thread.CurrentPrincipal; otherwise whatever principal the thread already carries is
			// returned.
			get
			{
				var appCredentials = GetAppCredentials();
				if (appCredentials != null && appCredentials.IsUserLogged())
				{
					IPrincipal appPrincipal = SetCurrentPrincipal(appCredentials.UserName, appCredentials.UserTokenId.Value);
					return appPrincipal;
				}
				else
				{
					if (Thread.CurrentPrincipal != null)
					{
						return Thread.CurrentPrincipal;
					}
					else
						return null;
				}
			}
		}

		public static IIdentity CurrentIdentity
		{
			get
			{
				if (CurrentPrincipal != null)
				{
					IIdentity identity = CurrentPrincipal.Identity;
					return identity;
				}
				else
					return null;
			}
		}

		public static bool IsPrincipalLogged
		{
			get
			{
				IPrincipal principal = CurrentPrincipal;
				if (principal != null)
				{
					// Principals built by SetCurrentPrincipal always hold this role; a thread
					// principal set elsewhere must carry it to count as logged.
					return principal.IsInRole(AppContext.PRINCIPAL_NAME);
				}
				else
					return false;
			}
		}

		public static string CurrentContext
		{
			get
			{
				// A newly built AppIdentity starts with an empty context stack, so for a logged
				// user this yields null.
				AppIdentity identity = CurrentIdentity as AppIdentity;
				return identity != null ? identity.CurrentContext : string.Empty;
			}
		}

		/// <summary>
		/// Nazwa zalogowanego u¿ytkownika
		/// </summary>
		public static string CurrentLoggedUser
		{
			get
			{
				IIdentity identity = CurrentIdentity;
				if (identity != null && !String.IsNullOrEmpty(identity.Name))
				{
					return identity.Name;
				}
				else
					return string.Empty;
			}
		}

		public static string CurrentLoggedUserWithoutDomain
		{
			get
			{
				string username = TrimDomain(CurrentLoggedUser);
				return username;
			}
		}
		/// <summary>
		/// Ustawia u¿ytkownik
		/// </summary>
		private static IPrincipal SetCurrentPrincipal(string login,Guid id)
		{
			Thread.CurrentPrincipal = new AppPrincipal(new AppIdentity(login, id), new[] { PRINCIPAL_NAME });
			return Thread.CurrentPrincipal;
		}
		public static string TrimDomain(string domainAndUser)
		{
 			if (!string.IsNullOrEmpty(domainAndUser) && domainAndUser.Contains("\\"))
			{
				string[] splitted = domainAndUser.Split(new[] { '\\' });
				if (splitted != null && splitted.Length == 2)
				{
					return splitted[1];
				}
			}
			return domainAndUser;

		}
		public static string TrimUsername( string domainAndUser)
		{
			if (!string.IsNullOrEmpty(domainAndUser) && domainAndUser.Contains("\\"))
			{
				string[] splitted = domainAndUser.Split(new[] { '\\' });
				if (splitted != null && splitted.Length == 2)
				{
					return splitted[0];
				}
			}
			return string.Empty;
		}
		#endregion
	}
}
