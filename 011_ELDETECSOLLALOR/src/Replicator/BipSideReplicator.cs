/*
 * Handles the BIP side of a replication exchange that alternates between two databases, named by
 * the primary and secondary BIP connection strings. UpdateBip reads an authorization token and an
 * OPERATION value from the current HTTP request and writes an encrypted reply for each operation.
 * START_DATA_TRANSFER raises the replicating flag and sends the connection string of the database
 * that is not currently main. END_DATA_TRANSFER turns on the BIP database clean, swaps the main
 * connection string to the other database and clears the flag. Login makes sure a "BIP" user with
 * its roles exists and then logs it into the gateway.
 */
using System;
using System.Web;
using log4net;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using ELDETEC.SOLLALOR.Utils.Database;

namespace ELDETEC.SOLLALOR.Replicator
{
	public static class BipSideReplicator
	{
		/// <summary>
		/// Raised by START_DATA_TRANSFER and cleared by END_DATA_TRANSFER or
		/// ERROR_DURING_REPLICATION. Any caller can also set it through IsReplicating without
		/// taking the lock.
		/// </summary>
		private static bool _isReplicating;
		/// <summary>
		/// Passed as the session argument to GatewayStarter.Login.
		/// </summary>
		private const int SESSION = 3600;
        /// <summary>
        /// Shared by CleanAndReplicate and UpdateBip, so only one of them runs at a time. A direct
        /// call to Login does not take this lock.
        /// </summary>
        private static readonly object _PROTECTOR = new object();
		/// <summary>
		/// Created on first use by the Logger property.
		/// </summary>
		private static ILog _logger = null;
		
		public static bool IsReplicating
		{
			get
			{
				return _isReplicating;
			}
			set
			{
				_isReplicating = value;
			}
		}
		
		
        /// <summary>
        /// Returns whichever BIP string equals the main one. If main matches neither, the secondary
        /// string is returned.
        /// </summary>
        public static string CurrentConnectionString
		{
			get
			{
				if (ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString)
					return ConnectionString.PrimaryBipConnectionString;
				else
					return ConnectionString.SecondaryBipConnectionString;
			}
		}

        /// <summary>
        /// Mirror of CurrentConnectionString, and the same string that StartDataTransfer encrypts
        /// and sends. If main matches neither, the primary string is returned.
        /// </summary>
        public static string UnusedConnectionString
		{
			get
			{
				if (ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString)
					return ConnectionString.SecondaryBipConnectionString;
				else
					return ConnectionString.PrimaryBipConnectionString;
			}
		}
		
		/// <summary>
		/// Lazy creation with no locking, so two first callers may each fetch the logger.
		/// </summary>
		private static ILog Logger
		{
			get
			{
				if (_logger==null)
					_logger =  LogManager.GetLogger(typeof(BipSideReplicator));
				return _logger;
			}
		}
		
		/// <summary>
		/// Reply to START_DATA_TRANSFER: the encrypted connection string of the database that is
		/// not currently main.
		/// </summary>
		private static void StartDataTransfer()
		{
			Logger.Debug("START > StartDataTransfer()");
			
			string message;
			// Each property access reads the configuration again through ConnectionString.
			if (ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString)
			{
				Logger.Debug("CALL > Replicator.Encrypt(ConnectionString.SecondaryBipConnectionString)");
				message= Replicator.Encrypt(ConnectionString.SecondaryBipConnectionString);
			}
			else
			{
				Logger.Debug("CALL > Replicator.Encrypt(ConnectionString.PrimaryBipConnectionString)");
				message= Replicator.Encrypt(ConnectionString.PrimaryBipConnectionString);
			}
			Logger.Debug("ConnectionString.MainConnectionString is PrimaryBipConnectionString = "
			             +(ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString));
			// Writes to the current HTTP response, so this needs a live HttpContext.
			HttpContext.Current.Response.Write(message);
			HttpContext.Current.Response.End();
			
			Logger.Debug("END > StartDataTransfer()");
		}
		
		/// <summary>
		/// Swaps main between the two BIP strings. If main is primary it becomes secondary;
		/// otherwise, including when it matches neither, it becomes primary. The new value is
		/// persisted through ConnectionString.MainConnectionString.
		/// </summary>
		public static void EndDataTransfer()
		{
			Logger.Debug("START > EndDataTransfer();");
			if (ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString)
			{
				ConnectionString.MainConnectionString = ConnectionString.SecondaryBipConnectionString;
			}
			else
			{
				ConnectionString.MainConnectionString = ConnectionString.PrimaryBipConnectionString;
			}
			Logger.Debug("ConnectionString.MainConnectionString is PrimaryBipConnectionString = "
			             +(ConnectionString.MainConnectionString == ConnectionString.PrimaryBipConnectionString));
			
			Logger.Debug("END > EndDataTransfer();");
		}

        /// <summary>
		/// Login in gateway.
		/// </summary>
		public static void Login()
		{
			Logger.Debug("START > Login();");
			try
			{
				GatewayStarter starter = new GatewayStarter();
				
				GatewayInfo gatewayInfo = new GatewayInfo();
				GatewayEditor gatewayEditor = new GatewayEditor();
				ELDETEC.Savant.Security.VO.UserVO user;
				// If GetUser throws ItemNotFoundException, the user is added as a SYS user and
				// read again. A second failure goes to the outer catch.
				try
				{
					Logger.Debug("Try to get BIP user from database");
					user =
						gatewayInfo.GetUser("BIP");
					Logger.Debug("BIP user EXISTS in database");
				}
				catch (ItemNotFoundException)
				{
					Logger.Debug("BIP user NOT EXISTS in database");
					Logger.Debug("Try to add BIP user to database");
					gatewayEditor.AddUser("BIP", "<BIP_USER_PASSWORD>", ELDETEC.GARRIZA.VO.Enums.UserTypes.SYS);
					Logger.Debug("Second Try to get BIP user from database");
					user =
						gatewayInfo.GetUser("BIP");
				}
				
				Logger.Debug("Get BIP user roles");
				//list all roles
				
				var roles =
					gatewayInfo.GetUserRoles(user.Login);
				// Fills in missing roles. With no roles, both roles are added. With only
				// "Wszyscy", "Użytkownik" is added. Any other set, such as "Użytkownik" alone, is
				// left as it is.
				if (roles.Count == 0)
				{
					Logger.Debug("BIP user do not have any roles!");
					Logger.Debug("Try to add Role \"Wszyscy\" for BIP user");
					//assign default role "Wszyscy"
					gatewayEditor.AssignRoleToUser("BIP", "Wszyscy");
					Logger.Debug("Try to add Role \"Uzytkownik\" for BIP user");
					gatewayEditor.AssignRoleToUser("BIP", "Użytkownik");
				}
				else if (roles.Count == 1 && roles[0] == "Wszyscy")
				{
					Logger.Debug("BIP user do not have role \"Uzytkownik\"!");
					Logger.Debug("Try to add Role \"Uzytkownik\" for BIP user");
					gatewayEditor.AssignRoleToUser("BIP", "Użytkownik");
				}
				
				Logger.Debug("CALL > GatewayStarter.Login(username, password): username = \"BIP\", password = \"*********\"");
				// Uses the same password given to AddUser above.
				starter.Login(user.Login, "<BIP_USER_PASSWORD>", SESSION, false);
				Logger.Debug("END > Login();");

			}
			catch (Exception ex)
			{
				// Logged as fatal, then rethrown with its original stack.
				Logger.Fatal("END > Login(): ERROR: [" + ex.Message + "]", ex);
				throw;
			}
		}
		
		/// <summary>
		/// Under the lock this only performs Login.
		/// </summary>
		public static void CleanAndReplicate()
		{
			lock(_PROTECTOR)
			{
				Logger.Debug("START > CleanAndReplicate()");
				Logger.Debug("CALL > BipSideReplicator.Login()");
				Login();
			}
		}

        /// <summary>
		/// Replicate data.
		/// </summary>
        public static string UpdateBip()
		{

			// The lock is held for the whole request, including the response writes.
			lock(_PROTECTOR)
			{
				Logger.Debug("START > BipSideReplicator.UpdateBip()");
				HttpRequest request = HttpContext.Current.Request;
				HttpResponse response = HttpContext.Current.Response;
				
				// The token is checked before any operation. A failed check replies with the
				// encrypted "INVALID_AUTHORIZATION_TOKEN" and returns null.
				if (!Replicator.CheckAuthenticationToken(request["AUTHORIZATION_TOKEN"]))
				{
					Logger.Debug("Replicator.CheckAuthenticationToken(Request[Replicator.AUTHORIZATION_TOKEN]) == false");
					Logger.Debug("CALL > Response.Write(Replicator.Encrypt(Replicator.INVALID_AUTHORIZATION_TOKEN))");
					response.Write(Replicator.Encrypt("INVALID_AUTHORIZATION_TOKEN"));
					response.End();
					Logger.Debug("END > BipSideReplicator.UpdateBip()");
					return null;
				}
				
				// The HttpRequest indexer looks the key up across query string, form, cookies and
				// server variables. A missing or unknown value skips every case.
				switch (request["OPERATION"])
				{
					case "TEST":
						Logger.Debug("CASE > Replicator.TEST");
						Logger.Debug("CALL > Response.Write(Replicator.Encrypt(Replicator.TEST));");
						response.Write(Replicator.Encrypt("TEST"));
						response.End();
						Logger.Debug("END > BipSideReplicator.UpdateBip()");
						return "TEST";
					case "START_DATA_TRANSFER":
						Logger.Debug("CASE > Replicator.START_DATA_TRANSFER");
						Logger.Debug("CALL > BipSideReplicator.StartDataTransfer()");
						// The flag is raised before StartDataTransfer, so it stays raised if that
						// call throws.
						IsReplicating = true;
						StartDataTransfer();
						Logger.Debug("END > BipSideReplicator.UpdateBip()");
						return "START_DATA_TRANSFER";
					case "END_DATA_TRANSFER":
						Logger.Debug("CASE > Replicator.END_DATA_TRANSFER");
						// The database clean is turned on before the connection strings are
						// switched.
						DatabaseUtils.TurnOnBipDatabaseClean();
						Logger.Debug("Switch connection strings in web.config file[CALL > BipSideReplicator.EndDataTransfer();]");
						EndDataTransfer();
						IsReplicating = false;
						Logger.Debug("CALL > Response.Write(Replicator.Encrypt(Replicator.FINISHED))");
						response.Write(Replicator.Encrypt("FINISHED"));
						Logger.Debug("!!! PSI SIDE REPLICATION FINISHED !!!");
						response.End();
						Logger.Debug("END > BipSideReplicator.UpdateBip()");
						return "END_DATA_TRANSFER";
					// Clears the flag but leaves the main connection string unchanged. It sends
					// the same "FINISHED" reply and returns the same value as END_DATA_TRANSFER.
					case "ERROR_DURING_REPLICATION":
						Logger.Debug("CASE > Replicator.END_DATA_TRANSFER");
						Logger.Debug("CALL > Response.Write(Replicator.Encrypt(Replicator.FINISHED))");
						IsReplicating = false;
						response.Write(Replicator.Encrypt("FINISHED"));
						Logger.Debug("!!! PSI SIDE REPLICATION FINISHED WITH ERRORS ON SOLLALOR SIDE !!!");
						response.End();
						Logger.Debug("END > BipSideReplicator.UpdateBip()");
						return "END_DATA_TRANSFER";
				}
				// Reached only when OPERATION is null or matches no case.
				Logger.Debug("CASE > default");
				Logger.Debug("CALL > Response.Write(Replicator.Encrypt(Replicator.UNKNOWN_OPERATION))");
				response.Write(Replicator.Encrypt("UNKNOWN_OPERATION"));
				response.End();
				Logger.Debug("END > BipSideReplicator.UpdateBip()");
				return "UNKNOWN_OPERATION";
			}
		}
	}
}
