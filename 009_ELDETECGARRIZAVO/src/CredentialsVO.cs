using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Obiekt typu VO (Value Object) przenoszacy credentiale konkretnego uzytkownika
    /// </summary>
    [Serializable()]
    public class CredentialsVO
    {
        
        /// <summary>
        /// Nazwa uzytkownika
        /// </summary>
        private string username;

        /// <summary>
        /// Zakodowane haslo uzytkownika
        /// </summary>
        private string password;

        /// <summary>
        /// Flaga informuje czy hasło i login zostały przesłane jako zaszyfrowane
        /// </summary>
        private bool areEncrypted;

        /// <summary>
        /// Wskazuje na obiekt przeglądarki klienta
        /// </summary>
        private string clientInstanceID;

        /// <summary>
        /// Nazwa uzytkownika
        /// </summary>
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        /// <summary>
        /// Zakodowane haslo uzytkownika
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Flaga informuje czy login i hasło zostały przesłane jako zaszyfrowane
        /// </summary>
        public bool AreEncrypted
        {
            get
            {
                return areEncrypted;
            }
            set
            {
                areEncrypted = value;
            }
        }

        /// <summary>
        /// Identyfikator przeglądarki klienta
        /// </summary>
        public string ClientInstanceID
        {
            get
            {
                return clientInstanceID;
            }
            set
            {
                clientInstanceID = value;
            }
        }

        /// <summary>
        /// Tworzy nowy obiekt na podstawie loginu i zakodowanego hasła
        /// </summary>
        /// <param name="username">Login</param>
        /// <param name="password">Zakodowane hasło</param>
        public CredentialsVO(string username, string password, string clientInstanceID, bool areEncrypted)
        {
            // All four values are stored unchanged. Whether the strings are encrypted is recorded
            // only in the flag and is never checked here.
            this.AreEncrypted = areEncrypted;
            this.Username = username;
            this.Password = password;
            this.ClientInstanceID = clientInstanceID;
        }

        /// <summary>
        /// AreEncrypted is always false with this constructor. Callers sending encrypted login data
        /// must use the four-argument form.
        /// </summary>
        public CredentialsVO(string username, string password, string clientInstanceID)
        {
            this.Username = username;
            this.Password = password;
            this.ClientInstanceID = clientInstanceID;
            this.AreEncrypted = false;
        }

        /// <summary>
        /// This leaves Username, Password and ClientInstanceID null and AreEncrypted false until
        /// the properties are set.
        /// </summary>
        public CredentialsVO()
        {}

    }
}
