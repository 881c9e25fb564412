/*
 * Exposes the connected SQL Server's version, product level and edition as static properties that
 * load lazily from one query. Each getter runs GetServerInformation while its cached value is
 * empty. One run fills all three fields, so the first read of any property usually loads the
 * others too. RefreshServerInformation reruns the same query to overwrite the cached values.
 */
using System;
using System.Data.SqlClient;
using log4net;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Modules;

namespace ELDETEC.SOLLALOR.Service
{
    public static class ServerInformation
    {
        private static ILog _logger;
        private static ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(Files))); } }

        #region Public Properties
        /// <summary>
        /// The Microsoft SQL Server version
        /// </summary>
        public static string Version
        {
            get
            {
                // An empty value means not yet loaded. So a failed query, or a property that comes
                // back empty, makes every later read query the server again.
                if (string.IsNullOrEmpty(_version))
                {
                    GetServerInformation();
                }
                return _version;
            }
            private set { _version = value; }
        }

        /// <summary>
        /// The product level (release or service pack) of Microsoft SQL Server
        /// </summary>
        public static string ProductInfo
        {
            get
            {
                if (string.IsNullOrEmpty(_productInfo))
                {
                    GetServerInformation();
                }
                return _productInfo;
            }
            private set { _productInfo = value; }
        }

        /// <summary>
        /// The type of edition of Microsoft SQL Server
        /// </summary>
        public static string Edition
        {
            get
            {
                if (string.IsNullOrEmpty(_edition))
                {
                    GetServerInformation();
                }
                return _edition;
            }
            private set { _edition = value; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads the version, product level and edition of the SQL Server.
        /// </summary>
        private static void GetServerInformation()
        {
            try
            {
                Logger.Debug("IN > ServerInformation.GetServerInformation()");

                //Since the information collected is very small, let's do a small query instead.
                SqlConnection connectionHelper = new SqlConnection(Initializer.ConnectionString);
                // SERVERPROPERTY yields a single row. Each column is read through ToString, so a
                // NULL value becomes an empty string and keeps the lazy load retrying.
                SqlCommand command = new SqlCommand("SELECT SERVERPROPERTY('productversion') as Version, SERVERPROPERTY ('productlevel') as ProductInfo, SERVERPROPERTY ('edition') as Edition", connectionHelper);
                connectionHelper.Open();
                // The inner finally closes the connection even when reading throws. The outer
                // catch then logs only the message and leaves the previous values in place.
                try
                {
                    SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.Default);
                    if (reader.HasRows)
                    {
                        // Each pass overwrites all three values, so if several rows came back, the
                        // last one would win.
                        while (reader.Read())
                        {
                            Version = reader["Version"].ToString();
                            ProductInfo = reader["ProductInfo"].ToString();
                            Edition = reader["Edition"].ToString();
                        }
                    }
                }
                finally
                {
                    connectionHelper.Close();
                }

                Logger.Debug("OUT > ServerInformation.GetServerInformation()");
            }
            catch (Exception exc)
            {
                Logger.Error("ERROR > ServerInformation.GetServerInformation() " + exc.Message);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Refreshes the server information by querying the SQL Server properties again.
        /// </summary>
        public static void RefreshServerInformation()
        {
            GetServerInformation();
        }
        #endregion

        #region Private Members
        /// <summary>
        /// These start empty rather than null, so the IsNullOrEmpty checks treat them as unloaded.
        /// The private setters, called only from GetServerInformation, are their only writers.
        /// </summary>
        private static string _version = String.Empty;
        private static string _productInfo = String.Empty;
        private static string _edition = String.Empty;
        #endregion
    }
}
