using System;

namespace ELDETEC.Savant.Foundations.Service.VO
{
  /// <summary>
  /// Encapsulates user credentials as passed to Security API.  Includes user login id, password,
  /// and an application defined client instance identifier used as an additional seed value
  /// for password encryption.
  /// </summary>
  [Serializable]
  public class CredentialsVO
  {
    /// <summary>
    /// Get or set the username of login account whose credential are held by this instance.  
    /// </summary>
    public String Username { get; set; }

    /// <summary>
    /// Get or set the password associated with the referenced login account.
    /// </summary>
    public String Password { get; set; }

    /// <summary>
    /// Get or set a flag indicating whether the credential values are encrypted (true) or not
    /// (default is false).
    /// </summary>
    public Boolean AreEncrypted { get; set; }

    /// <summary>
    /// Gets or sets application defined client instance identifier.  Can be any useful value to
    /// identify the client. For example, User Session ID, or Assigned Terminal ID, or some 
    /// re-assigable pooled instance.  Any value acceptable, as long as its uniqueness, it stable 
    /// (will not change during the use of the application) and it can be made available to the 
    /// server on demand.
    /// </summary>
    public String ClientInstanceID { get; set; }

    /// <summary>
    /// AreEncrypted only records whether the values passed in are already encrypted. Nothing here
    /// encrypts or decrypts them.
    /// </summary>
    public CredentialsVO(String username, String password, String clientInstanceID, Boolean areEncrypted)
      : this()
    {
      AreEncrypted = areEncrypted;
      Username = username;
      Password = password;
      ClientInstanceID = clientInstanceID;
    }

    /// <summary>
    /// Standard constructor for unencrypted credentials.
    /// </summary>
    /// <param name="username">Username  value to be placed in newly provisioned instance.</param>
    /// <param name="password">Password  value to be placed in newly provisioned instance.</param>
    /// <param name="clientInstanceID">Client Instance ID value to be placed in newly provisioned instance.</param>
    public CredentialsVO(String username, String password, String clientInstanceID)
      : this()
    {
      Username = username;
      Password = password;
      ClientInstanceID = clientInstanceID;
      // Same as the default; it is set explicitly so this constructor always yields unencrypted
      // credentials.
      AreEncrypted = false;
    }

    /// <summary>
    /// Leaves Username, Password and ClientInstanceID null and AreEncrypted false. Both other
    /// constructors chain here first, so anything added here runs for them too.
    /// </summary>
    public CredentialsVO() { }
  }
}
