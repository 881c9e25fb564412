using System;
using System.Data.SqlClient;

using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Database;

namespace ELDETEC.SOLLALOR.Utils.Version
{
    public static class VersionUtils
    {
        //All'interno del DB è presente una tabella dove sono memorizzate le varie versioni
        //del DB. Da questa tabella si recupera la versione del DB ma prima di fare questo passaggio
        // si controlla che la tabella "..." esista o no, quindi bisogna definire il nome di questa tabella.

        public const string BD_TABLE_VERSION_NAME = "Version";
        /// <summary>
        /// Returns the most recently installed row. SELECT * relies on the table's column order:
        /// ordinals 1 to 4 are read as major, minor, build and revision, and column 0 is skipped.
        /// </summary>
        private const string GET_GARRIZA_VERSION_FROM_DB_SELECT = "SELECT TOP 1 * FROM [Version] ORDER BY InstallationDate DESC";
        private static log4net.ILog _logger;

        private static log4net.ILog Logger
        {
            get
            {
                // Created on first use. The logger is named after AppConfigManager, so its output
                // goes under that logger's settings.
                return _logger ?? (_logger = log4net.LogManager.GetLogger(typeof(ELDETEC.SOLLALOR.Utils.Configuration.AppConfigManager)));
            }
        }

        /// <summary>
        /// Restituisce la versione attuale del database del Sollalor
        /// </summary>
        /// <returns></returns>
        public static System.Version CurrentDbVersion()
        {

            return VersionUtils.CurrentDbVersion(false);

        }

        /// <summary>
        /// Returns null when the Version table is missing, holds no rows, or cannot be read. With
        /// setRevision false the revision is always 0.
        /// </summary>
        public static System.Version CurrentDbVersion(bool setRevision)
        {
            System.Version retVersion;

            //Verifico che il database esista
            string mainConnString = AppConfigManager.MainConnectionStringKeyValue;
            // The return value is ignored.
            DatabaseUtils.DataBaseExist(mainConnString);


            //Per prima cosa verifico che la tabella Version esista
            if (DatabaseUtils.TableExistsInDatabase(mainConnString, BD_TABLE_VERSION_NAME))
            {
                // Only the server name is logged, never the full connection string.
                Logger.Debug("Check for version in [" + BD_TABLE_VERSION_NAME + "] on server [" + DescribeServer(mainConnString) + "]");
                //questo SqlDataReader deve propro restituire solo un Record

                SqlConnection conn = new SqlConnection(mainConnString);

                try
                {
                    conn.Open();


                    SqlCommand sqlCmd = new SqlCommand(GET_GARRIZA_VERSION_FROM_DB_SELECT, conn);

                    SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                    // Dovrebbe tornare un solo record in quanto fissato con TOP 1
                    sqlReader.Read();

                    retVersion = new System.Version(
                        Convert.ToInt32(sqlReader[1]),
                        Convert.ToInt32(sqlReader[2]),
                        Convert.ToInt32(sqlReader[3]),
                        setRevision ? Convert.ToInt32(sqlReader[4]) : 0
                        );

                    Logger.Debug("Version " + retVersion.Major + "." + retVersion.Minor + "." + retVersion.Build + "." + retVersion.Revision);

                    return retVersion;
                }
                catch (Exception x)
                {
                    Logger.Warn("There are problems to connect to the database server.");
                    Logger.Warn(x.Message, x);
                    return null;
                }
                finally
                {
                    // Runs on every path, including after the return inside try.
                    conn.Close();
                }
            }
            else
            {
                return null;
            }

        }

        private static string DescribeServer(string connectionString)
        {
            try
            {
                // On a malformed string the exception is swallowed, so building the log message
                // never fails.
                return new SqlConnectionStringBuilder(connectionString).DataSource;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }


        /// <summary>
        /// Restituisce la versione attuale dell'assemblati
        /// </summary>
        /// <returns></returns>
        public static System.Version CurrentSollalorVersion()
        {

            return CurrentSollalorVersion(false);
        }

        /// <summary>
        /// Restituisce la versione attuale dell'assemblati
        /// </summary>
        /// <returns></returns>
        public static System.Version CurrentSollalorVersion(bool setRevision)
        {

            Logger.Debug("Check for version in Assembly.GetExecutingAssembly()");
            System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            if (setRevision)
            {
                return version;
            }
            else
            {
                return new System.Version(version.Major, version.Minor, version.Build, 0);
            }
        }


        /// <summary>
        /// Metodo utilizzato per capire se le due versioni del dbase e assembly coincidono
        /// </summary>
        /// <returns>true - versioni corrette false - diverse</returns>
        public static bool CompareSollalorAndDbVersion(string tableName)

        {

        
            // Both versions are taken without revision, so only major, minor and build decide
            // equality.
            System.Version currentSollalorVersion = VersionUtils.CurrentSollalorVersion();
            System.Version currentDbVersion = VersionUtils.CurrentDbVersion();

            //Verifico le versioni sono nulle
            if ((currentDbVersion != null) && (currentSollalorVersion != null))
            {
                // Verifico che le versioni di sollalor e database siano uguali
                return currentSollalorVersion.Equals(currentDbVersion);
            }


            return false;

        }
    }
}
