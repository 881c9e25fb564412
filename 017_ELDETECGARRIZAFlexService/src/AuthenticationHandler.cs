using System;
using System.Collections;
using System.Security.Principal;
using FluorineFx;
using log4net;
using ELDETEC.Savant.Foundations.Service.VO;
using ELDETEC.Savant.Security.VO;
using FluorineFx.Security;

namespace ELDETEC.GARRIZA.FlexService
{
    /// <summary>
    /// AuthenticationHandler wrapping class which exposes functionality of a ServiceFacade 
    /// from the backend base library.
    /// Remoting method dispatcher calls a target .NET object and its operation 
    /// and if this method has a return parameter, any object returned by this operation 
    /// gets serialized into one of Action Message Format (AMF) objects sent back 
    /// to the requesting client.
    /// </summary>
    [RemotingService("AuthenticationHandler")]
    public class AuthenticationHandler : ILoginCommand
    {
        #region Logging

        /// <summary>
        /// Loggeris skirtas rašyti pranešimus į log4net.
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Every call in this class is passed on to this backend handler; one instance is created
        /// per handler object and never replaced.
        /// </summary>
        private readonly ELDETEC.Savant.Foundations.Service.AuthenticationHandler _service;

        /// <summary>
        /// Loggeris skirtas rašyti pranešimus į log4net.
        /// </summary>
#pragma warning disable 169
        private ILog Logger
#pragma warning restore 169
        {
            // Created on first use, so building a handler costs no logger lookup; two threads may
            // both create it, which only repeats the same lookup.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(AuthenticationHandler))); }
        }
        #endregion

        public AuthenticationHandler()
        {
            _service = new ELDETEC.Savant.Foundations.Service.AuthenticationHandler();
        }

        #region ILoginCommand Members

        /// <summary>
        /// Role checks are left entirely to the backend handler; this class adds no rule of its
        /// own.
        /// </summary>
        public bool DoAuthorization(IPrincipal principal, IList roles)
        {
            return _service.DoAuthorization(principal, roles);
        }

        /// <summary>
        /// The credentials table is passed on unchanged, so the backend handler decides which keys
        /// it reads and what a failed login returns.
        /// </summary>
        public IPrincipal DoAuthentication(string username, Hashtable credentials)
        {
            return _service.DoAuthentication(username, credentials);
        }

        public bool Logout(IPrincipal principal)
        {
            return _service.Logout(principal);
        }

        #endregion

        #region IService Members

        /// <summary>
        /// Start and Stop are empty because this wrapper holds no resources of its own beyond the
        /// backend handler.
        /// </summary>
        public void Start()
        {
        }

        public void Stop()
        {
        }

        #endregion

        public UserVO GetUser()
        {
            // The first call only feeds the warning below; the value returned to the client comes
            // from a second, separate backend call.
            UserVO user = _service.GetUser();
            if (user == null)
                Logger.Warn("GetUser() : return NULL[user is NULL!!!]");
            // Because this is a fresh call, the returned user can differ from the one just
            // checked, and the backend is asked twice per request.
            return _service.GetUser();
        }

        public UserVO GetAnonymousUser()
        {
            return _service.GetAnonymousUser();
        }

        /// <summary>
        /// Patikrina, ar toks vartotojas yra jau prisijungęs prie sistemos.
        /// </summary>
        /// <param name="credentials">Vartotojo kredencialai.</param>
        /// <returns>Ar jau prisijungęs.</returns>
        public bool IsAlreadyLogin(CredentialsVO credentials)
        {
            return _service.IsAlreadyLogin(credentials);
        }

        public object SaveUser(UserVO user, string oldPassword)
        {
            return _service.SaveUser(user, oldPassword);
        }

        public string GetLicenseStatus()
        {
            return _service.GetLicenseStatus();
        }

        public bool IsAuthenticated()
        {
            return _service.IsAuthenticated();
        }

        public CredentialsVO Decrypt(CredentialsVO credentials)
        {
            return _service.Decrypt(credentials);
        }

        public CredentialsVO Encrypt(CredentialsVO credentials)
        {
            return _service.Encrypt(credentials);
        }

        /// <summary>
        /// Returns nothing to the client; the flag is only passed on to the backend session check.
        /// </summary>
        public void IsUserSessionOpened(bool maintain)
        {
            _service.IsUserSessionOpened(maintain);
        }
    }
}
