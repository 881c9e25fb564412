/*
 * Serializable login and password pair, carried as a plain data object.
 */
using System;


namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class CredentialsDTO
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}
