using System;

namespace ELDETEC.SOLLALOR.Utils.Authorization
{
    /// <summary>
    /// Class with user credentials
    /// Each logged in user pass this controller
    /// </summary>
    public class AppCredentials
    {
        /// <summary>
        /// User identifier
        /// </summary>
        public Guid? UserTokenId { get; private set; }

        /// <summary>
        /// User log in name
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Homenet instance identifier
        /// </summary>
        public Guid InstanceId { get; private set; }

        /// <summary>
        /// Homenet instance identifier in string format
        /// </summary>
        public string InstanceIdString
        {
            get { return InstanceId.ToString(); }
        }

        /// <summary>
        /// Client application instance identifier
        /// One or more logged in users can share this identifier
        /// Determine uniquely an remote client application (Browser/Mobile)
        /// </summary>
        public string ClientInstanceId { get; private set; }

        /// <summary>
        /// Init default instance (user not logged)
        /// </summary>
        public AppCredentials()
        {
            // A new instance has no user token, so IsUserLogged returns false until SetUser is
            // called.
            UserTokenId = null;
            // Each instance gets its own random InstanceId, which stays fixed for the life of the
            // object.
            InstanceId = Guid.NewGuid();
        }

        /// <summary>
        /// Init instance for user that has been logged in
        /// </summary>
        /// <param name="userId">User unique identifier</param>
        /// <param name="userName">User login name</param>
        /// <param name="clientInstanceId">Optional unique identifier of client application</param>
        public AppCredentials(Guid userId, string userName, string clientInstanceId = null)
        {
            UserTokenId = userId;
            UserName = userName;
            InstanceId = Guid.NewGuid();
            ClientInstanceId = clientInstanceId;
        }

        /// <summary>
        /// Replaces the user on an existing instance while keeping its InstanceId. ClientInstanceId
        /// is always overwritten, so omitting it sets it to null.
        /// </summary>
        public void SetUser(Guid userTokenId, string userName, string clientInstanceId = null)
        {
            UserTokenId = userTokenId;
            UserName = userName;
            ClientInstanceId = clientInstanceId;
        }

        /// <summary>
        /// Clears only the token and name; InstanceId and ClientInstanceId keep their values.
        /// </summary>
        public void CleanUser()
        {
            UserTokenId = null;
            UserName = null;
        }

        public bool IsUserLogged()
        {
            // Both a token and a non-empty name are required, so a token with a null or empty name
            // counts as not logged in.
            return UserTokenId.HasValue && !string.IsNullOrEmpty(UserName);
        }
    }
}
