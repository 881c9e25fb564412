/*
 * Opens, closes and extends login sessions, each stored as a token row holding a start date, an
 * end date, a user and a client instance id. The Login overloads and LdapLogin look the user up
 * with a case-insensitive name match and run their checks. They then close that user's tokens that
 * are live at the current time, unless the user is anonymous, and save a new token, which they
 * register with AppContext. Logout and MaintainSession find the caller's live token through
 * GetCurrentClientUserLogin, which identifies the caller by the Fluorine client id or by the copy
 * of it kept in the HTTP session, and then move that token's end date. Every current time used
 * here comes from GatewayHelpers.GetCurrentServerDateTime.
 */
using System;
using System.Linq;
using System.Security;
using System.Web;
using System.Data.SqlClient;
using System.Data.Common;
using FluorineFx.Context;
using log4net;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.Savant.Security.AuthorizationUtils;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.Savant.Security.Helpers;

namespace ELDETEC.Savant.Security
{
    public class GatewayStarter
    {
        /// <summary>
        /// Fallback session length in seconds (one hour), used by LoginTime when the configured
        /// value is not positive.
        /// </summary>
        private const int DEFAULT_SESSION_TIME = 3600;
        private static ILog _logger = null;

        /// <summary>
        /// Session length in seconds for logins that don't pass their own: the configured default
        /// when it is above zero, otherwise 3600; e.g. a configured 0 or -5 yields 3600.
        /// </summary>
        public int LoginTime
        {
            get
            {
                if (AppConfigManager.DefaultLoginTimeKeyValue > 0)
                    return AppConfigManager.DefaultLoginTimeKeyValue;
                return DEFAULT_SESSION_TIME;
            }
        }

        private static ILog Logger
        {
            // Created on first access and kept in the static field for later calls.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(GatewayStarter))); }
        }

        /// <summary>
        /// Służy do zalogowania się przez kogoś bez uwzgledniania hasła (logowanie bez testu hasła lub logowanie przez LDAP)
        /// </summary>
        /// <param name="username"></param>
        public void LdapLogin(string username, bool isLdapPasswordCorrect, bool isNewLdapUser)
        {
            Logger.Debug("START > LdapLogin(): username = " + username);

            // Only a true LDAP verdict goes on; no password is checked in this method, and false
            // ends in the SecurityException of the else branch.
            if (isLdapPasswordCorrect)
            {
                Logger.Debug("Get current date time");
                DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;

                Logger.Debug("Get user from db");
                UserEntity user = GatewayHelpers.GetUserByNameCaseInvariant(username);

                // A user whose single role is named "Wszyscy" is refused; a user holding that role
                // plus any other role passes this check.
                if (user.Roles.Count == 1 && user.Roles[0].Name == "Wszyscy")
                {
                    Logger.Debug("ERROR > LdapLogin(): User has too low role privileges to login.");
                    throw new SecurityException("SecurityException|Too low role privileges");
                }

                Logger.Debug("Get user token");
                // GetCurrentUserLogin returns null rather than an empty collection, so the type
                // test on the next line also works as the null check.
                TokenCollection userTokens = GetCurrentUserLogin(user);
                if (userTokens is TokenCollection && userTokens.Count > 0)
                {
                    Logger.Debug("Refresh tokens - logout user");
                    foreach (TokenEntity token in userTokens)
                    {
                        // Live tokens are closed by setting their end to now, so earlier sessions
                        // of a non-anonymous active user stop counting as live; tokens of
                        // anonymous users are left running, so those users can hold several
                        // sessions.
                        if (token != null && user.IsAnonymous == 0 && user.IsActive > 0)
                        {
                            token.EndDate = currentDateTime;
                            token.Save();
                        }
                    }
                }

                // Runs after the old tokens are closed and before the new token is saved.
                if(isNewLdapUser)
                {
                    Logger.Debug("Refresh users permissions");
                    Security.Gateway.RefreshForAll();
                }

                Logger.Debug("Get new token");
                // The session lasts LoginTime seconds; e.g. at 10:00:00 with the default 3600 it
                // ends at 11:00:00, and the client id is taken from the Fluorine context when one
                // is present.
                TokenEntity newToken = new TokenEntity
                                           {
                                               StartDate = currentDateTime,
                                               EndDate = currentDateTime.AddSeconds(LoginTime),
                                               User = user,
                                               ClientInstanceId = GetCurrentCleintId(true)
                                           };
                newToken.Save(); //zapis
                // Reloads the saved row from the database before its Id is handed to AppContext.
                newToken.Refetch();

                Logger.Debug("Set user credentials");
                AppContext.UserLogged(newToken.Id, user.Login, GetCurrentCleintId(true));
            }
            else
            {
                Logger.Debug("ERROR > LdapLogin(): username = " + username + "[SecurityException|Invalid username or password]");
                throw new SecurityException("SecurityException|Invalid username or password");
            }
            Logger.Debug("END > LdapLogin(): username = " + username);
        }

        /// <summary>
        /// Method to login user with checking password
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="seconds"></param>
        /// <param name="isFluorineUser"></param>
        public void Login(string username, string password, int seconds, bool isFluorineUser)
        {
            Logger.Debug("START > Login(string username, string password, int seconds, string clientInstanceID): username = " + username);



            // The checks run in this order: LDAP mode for type-2 users, password, role, then
            // active and anonymous state; each failure throws SecurityException before any token
            // is touched.
            DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;
            //pobranie użytkownika z bazy
            UserEntity user = GatewayHelpers.GetUserByNameCaseInvariant(username);

            // Jesli nie wlaczony tryb ldap, a proba logowania userem z typem 2 (ldap) NIE WCHODZIMY TUTAJ!
            if (user.Type == 2 && AppConfigManager.LdapModeKeyValue == SollalorConfigParamsKeys.LdapPossibleModes.Off)
            {
                throw new SecurityException("SecurityException|LDAP mode is off");
            }

            // Sprawdzenie poprawności hasła
            if (!Cryptographer.IsPasswordCorrect(password, user.HashedPassword, user.Salt))
            {
                throw new SecurityException("SecurityException|Invalid username or password");
            }

            if (user.Roles.Count == 1 && user.Roles[0].Name == "Wszyscy")
            {
                Logger.Debug("User has too low role privileges to login.");
                throw new SecurityException("SecurityException|Too low role privileges");
            }


            // Jeżeli uzytkownik jest ustawiony na nieaktywnego (administracyjnie lub, gdy jest anonimowy) bez wpływu na właściwość strongPasswordPolicyOn, rzuć wyjątek
            if (user.IsActive == 0 || (user.IsAnonymous > 0 && AuthUtils.IsStrongPasswordsPolicyFromConfigOn))
            {
                // The anonymous-specific message needs the username exactly as passed in to equal
                // ANONYMOUS_USER_DEFAULT_LOGIN; the lookup above ignores case, so the same name in
                // different case gets the generic message.
                if (username == Gateway.ANONYMOUS_USER_DEFAULT_LOGIN && AuthUtils.IsStrongPasswordsPolicyFromConfigOn)
                    throw new SecurityException("SecurityException|Anonymous user is deactivated");
                else
                    throw new SecurityException("SecurityException|User is deactivated");
            }

            // Zablokowanie innych połączeń dla usera, który nie jest anonimowym
            TokenCollection userTokens = GetCurrentUserLogin(user);
            if (userTokens != null && userTokens.Count > 0)
            {
                foreach (TokenEntity token in userTokens)
                {
                    // Inactive users have already thrown above, so in this method only the
                    // anonymous test decides whether a token is closed.
                    if (token != null && user.IsAnonymous == 0 && user.IsActive > 0)
                    {
                        token.EndDate = currentDateTime;
                        token.Save();
                    }
                }
            }

            // Password-expiry flags apply to non-anonymous users only; setting
            // ShouldChangePassword does not stop this login, which still receives a token below.
            if (user.IsAnonymous == 0)
            {
                // Startegia silnych hasel
                if (AuthUtils.IsStrongPasswordsPolicyFromConfigOn)
                {
                    if (user.PasswordModificationDate != null)
                    {
                        // The cast runs only after the null test above.
                        if (AuthUtils.IsChangePasswordNeeded((DateTime)user.PasswordModificationDate))
                        {
                            // w takym razie trzeba zmienic nasze haslo zeby otworzyc sie w systemie
                            user.ShouldChangePassword = 1;
                            user.Save();
                        }
                    }
                    else
                    {
                        // Awaryjna sekwencja, ktora nie powinna wystapic, tzn. uzytkownik nie powinien miec PasswordModificationDate ustawione na NULL,
                        // nawet przy zalozeniu strongPasswordPolicyON == false i wejsciu sposrod przypadkow lub do strategii silnych hasel lub na strategie slabych

                        Logger.Warn("User do not have seted \"PasswordModificationDate\" field!");
                    }
                }

                // Startegia slabych hasel
                else
                {
                    // Jesli haslo usera zgadza sie z jego loginem - musi natychmiast aktywowac zmiane hasla, niezaleznie od przypadku
                    if (Cryptographer.IsPasswordCorrect(username, user.HashedPassword, user.Salt))
                    {
                        // Reached when the login itself, hashed with the user's salt, matches the
                        // stored hash, i.e. the password equals the login.
                        user.ShouldChangePassword = 1;
                        user.Save();
                    }

                }
            }

            // Applies to every user, anonymous users included, and runs before the new token is
            // saved.
            if (user.PasswordModificationDate == null)
            {
                Gateway.RefreshForAll();
            }

            // Here the session length comes from the caller: Login(username, password) passes
            // LoginTime, and other callers may pass any number of seconds, e.g. 600 gives an end
            // ten minutes after now.
            TokenEntity token_1 = new TokenEntity
                                          {
                                              StartDate = currentDateTime,
                                              EndDate = currentDateTime.AddSeconds(seconds),
                                              User = user,
                                              ClientInstanceId = GetCurrentCleintId(isFluorineUser)
                                          };
            token_1.Save(); //zapis
            token_1.Refetch();
            AppContext.UserLogged(token_1.Id, user.Login, GetCurrentCleintId(isFluorineUser));
            Logger.Debug("END > Login(string username, string password, int seconds): username = " + username);
        }

        /// <summary>
        /// Login through a Fluorine client with the default session length.
        /// </summary>
        public void Login(string username, string password)
        {
            Login(username, password, LoginTime, true);
        }

        /// <summary>
        /// Login bez hasła
        /// </summary>
        /// <param name="username"></param>
        public void Login(string username)
        {
            // Follows the password login's order but skips the password test and the
            // password-policy updates; the session always lasts LoginTime, and because false is
            // passed, ClientInstanceId holds the placeholder text from GetCurrentCleintId.
            Logger.Debug("START > Login(string username): username = " + username);

            DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;
            UserEntity user = GatewayHelpers.GetUserByNameCaseInvariant(username);

            // Jesli nie wlaczony tryb ldap, a proba logowania userem z typem 2 (ldap) NIE WCHODZIMY TUTAJ!
            if (user.Type == 2 && AppConfigManager.LdapModeKeyValue == SollalorConfigParamsKeys.LdapPossibleModes.Off)
            {
                throw new SecurityException("SecurityException|LDAP mode is off");
            }

            if (user.Roles.Count == 1 && user.Roles[0].Name == "Wszyscy")
            {
                Logger.Debug("User has too low role privileges to login.");
                throw new SecurityException("SecurityException|Too low role privileges");
            }

            // Jeżeli uzytkownik jest ustawiony na nieaktywnego (administracyjnie lub, gdy jest anonimowy) bez wpływu na właściwość strongPasswordPolicyOn, rzuć wyjątek
            if (user.IsActive == 0 || (user.IsAnonymous > 0 && AuthUtils.IsStrongPasswordsPolicyFromConfigOn))
            {
                if (username == Gateway.ANONYMOUS_USER_DEFAULT_LOGIN && AuthUtils.IsStrongPasswordsPolicyFromConfigOn)
                    throw new SecurityException("SecurityException|Anonymous user is deactivated");
                else
                    throw new SecurityException("SecurityException|User is deactivated");
            }


            TokenCollection userTokens = GetCurrentUserLogin(user);
            if (userTokens != null && userTokens.Count > 0)
            {
                foreach (TokenEntity token in userTokens)
                {
                    if (token != null && user.IsAnonymous == 0 && user.IsActive > 0)
                    {
                        token.EndDate = currentDateTime;
                        token.Save();
                    }
                }
            }

            TokenEntity token_1 = new TokenEntity
                                          {
                                              StartDate = currentDateTime,
                                              EndDate = currentDateTime.AddSeconds(LoginTime),
                                              User = user,
                                              ClientInstanceId = GetCurrentCleintId(false)
                                          };
            token_1.Save(); //zapis
            token_1.Refetch();
            AppContext.UserLogged(token_1.Id, user.Login, GetCurrentCleintId(false));
            Logger.Debug("END > Login(string username)");
        }

        /// <summary>
        /// Method to logout user
        /// </summary>
        public void Logout()
        {
            // Set to true by GetCurrentClientUserLogin when no client id can be found at all.
            bool cid = false;
            TokenEntity newToken = GetCurrentClientUserLogin(out cid); //pobranie danych o zalogowanym userze

            // With no client id, Logout returns quietly without touching any token or AppContext;
            // only an identified client that has no live token gets the exception below.
            if (cid == true)
                return;

            if (newToken is TokenEntity) //sprawdzanie danych
            {
                // Ending the token now makes it fall outside the EndDate filter of lookups made
                // after this moment.
                newToken.EndDate = GatewayHelpers.GetCurrentServerDateTime;
                newToken.Save();
                AppContext.UserLoggedOut();
            }
            else
                throw new SecurityException("SECURITY_EXCEPTION_2|Session already expired");
        }

        /// <summary>
        /// Method to maintain session for user
        /// </summary>
        /// <param name="sec">The sec - how much time you want to extend</param>
        /// <param name="maintain">The mode - do you want to extend time</param>
        public void MaintainSession(int sec, bool maintain)
        {
            // Any exception, the expired-session one included, is logged and then rethrown; the
            // bare throw keeps its stack trace.
            try
            {
                if (maintain)
                {
                    // Only SOLLALOR applications extend sessions; for other applications, or when
                    // maintain is false, the call does nothing.
                    if (CurrentApplication.Type == ELDETEC.GARRIZA.VO.Enums.ApplicationType.SOLLALOR)
                    {
                        bool cid = false;
                        TokenEntity newToken = GetCurrentClientUserLogin(out cid); //pobranie danych o zalogowanym userze
                        if (cid == true)
                            return;

                        if (newToken is TokenEntity) //sprawdzanie danych
                        {
                            DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;
                            // The new end counts from now, not from the old end: at 10:00 with sec
                            // 600 the token ends at 10:10, whatever its end was before.
                            newToken.EndDate = currentDateTime.AddSeconds(sec);
                            newToken.Save();
                        }
                        else
                        {
                            throw new SecurityException("SECURITY_EXCEPTION_2|Session already expired");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches the user's tokens whose start is at or before now and whose end is at or after
        /// now; an empty result comes back as null, so callers must test for null.
        /// </summary>
        public static TokenCollection GetCurrentUserLogin(UserEntity user)
        {
            DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;

            IPredicateExpression predicateExpression = new PredicateExpression();
            predicateExpression.AddWithAnd(TokenFields.EndDate >= currentDateTime);
            predicateExpression.AddWithAnd(TokenFields.StartDate <= currentDateTime);
            predicateExpression.AddWithAnd(TokenFields.UserId == user.Id);

            TokenCollection userTokens = new TokenCollection();
            userTokens.GetMulti(predicateExpression);

            if (userTokens.Count > 0)
            {
                return userTokens;
            }

            return null;
        }

        /// <summary>
        /// Finds the live token of the calling client. The id comes from the Fluorine context,
        /// which is also copied into the HTTP session, or else from that session copy; with
        /// neither, clientIdNull is set to true and null is returned.
        /// </summary>
        public static TokenEntity GetCurrentClientUserLogin(out bool clientIdNull)
        {
            string currentClientInstanceId;
            if (FluorineContext.Current != null && FluorineContext.Current.Client != null && FluorineContext.Current.Client.Id != null) //jeśli zalogowany jest użytkownik bawiący się flexem
            {
                currentClientInstanceId = FluorineContext.Current.Client.Id;
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                    HttpContext.Current.Session["GarrizaFlexCurrentClientId"] = currentClientInstanceId;
                clientIdNull = false;
            }
            else if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session["GarrizaFlexCurrentClientId"] != null)
            {
                currentClientInstanceId = (String)HttpContext.Current.Session["GarrizaFlexCurrentClientId"];
                clientIdNull = false;
                Logger.Warn("ClientId taken from session because FluorineContext.Current.Client.Id == NULL!");
            }
            else
            {
                clientIdNull = true;
                return null;
            }

            DateTime currentDateTime = GatewayHelpers.GetCurrentServerDateTime;

            IPredicateExpression predicateExpression = new PredicateExpression();
            predicateExpression.AddWithAnd(TokenFields.EndDate >= currentDateTime);
            predicateExpression.AddWithAnd(TokenFields.StartDate <= currentDateTime);
            predicateExpression.AddWithAnd(TokenFields.ClientInstanceId == currentClientInstanceId);
            TokenCollection userTokens = new TokenCollection();
            userTokens.GetMulti(predicateExpression);

            // No live token means this client is not logged in; more than one token for the same
            // client id is treated as a data error and throws.
            switch (userTokens.Count)
            {
                case 0:// brak logowania
                    return null;
                case 1:
                    return userTokens.First();
                default:
                    throw new Exception("It is impossible to have more than one logged in user with the same clientInstanceID!");
            }
        }

        /// <summary>
        /// Returns the Fluorine client id only when isFluorineUser is true and the id is not empty;
        /// in every other case the same placeholder text is returned.
        /// </summary>
        private static string GetCurrentCleintId(bool isFluorineUser)
        {
            string clientInstanceId = "NULL FLUORINE CURRENT CONTEXT";

            if (isFluorineUser && FluorineContext.Current != null && FluorineContext.Current.Client != null
                    && !string.IsNullOrEmpty(FluorineContext.Current.Client.Id))
            {
                clientInstanceId = FluorineContext.Current.Client.Id;
            }
            return clientInstanceId;
        }
    }
}
