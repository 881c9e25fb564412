/*
 * Runs a console installer that reads command-line switches and creates, drops, fills or upgrades
 * SQL Server databases for the configured application type, SOLLALOR or BIP. It can also import
 * users from a file, rebuild the Lucene index, list documents by file extension, change the system
 * administrator password, or check a license for a new version. Main turns on silent mode when
 * asked, calls DoSetup on the singleton and makes its integer result the process exit code. CREATE
 * and DROP go through a server-level connection string, while the creation script, which contains
 * GO batches, runs through an SMO ServerConnection. The static silent flag, the cached database
 * names and the instance _saveVersion flag are shared by every step, and WaitAndSaveVersion writes
 * a version row only after a handler has set that flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.IO;

using log4net;
using log4net.Config;

using Microsoft.SqlServer.Management.Common;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Database;
using ELDETEC.SOLLALOR.Utils.Version;
using ELDETEC.SOLLALOR.Utils.Authorization;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Updater;

using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Security.AuthorizationUtils;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.Savant.LicenseReader;

using ELDETEC.GARRIZA.VO.Enums;

using ELDETEC.SOLLALOR.Service;

namespace ELDETEC.SOLLALOR.Setup
{
    /// <summary>
    /// Singleton reached only through Instance, because the constructor is private. Static members
    /// hold the silent flag, the logger and the database names, so these values are fixed for the
    /// whole process once they have been read.
    /// </summary>
    public class Setup
    {
        /// <summary>
        /// Gate for WaitAndSaveVersion. The -b, -i and -ov handlers set it to true before their
        /// work starts. Other paths leave it false, so a -u import calls WaitAndSaveVersion but
        /// writes no version row.
        /// </summary>
        private bool _saveVersion = false;

        /// <summary>
        /// Conversion dictionary(use of key-values)
        /// </summary>
        protected Dictionary<char, char> ConversionDictionary;

        /// <summary>
        /// Path for database creation script
        /// </summary>
        public static string DatabaseScriptName = Path.Combine(Environment.CurrentDirectory, "WK.SOLLALOR.sql");

        /// <summary>
        /// Set only in SwitchSilentModeAndRemoveSilentModeParameter. When it is true, Write prints
        /// nothing, Main does not wait for a key, and the value is passed on to Updater.Update.
        /// </summary>
        private static bool runInSilentMode = false;

        /// <summary>
        /// Lets Write put one blank line before the first message it prints and never again.
        /// </summary>
        private static bool _firstInvocation = true;

        /// <summary>
        /// Returns TRUE if setup runs in silent mode(no printing output to console)
        /// </summary>
        public static bool RunInSilentMode
        { get { return runInSilentMode; } }

        private static string _primarySollalorDataBaseName = String.Empty;
        /// <summary>
        /// Lazily parses the database name from the main connection string. Because the cache test
        /// is IsNullOrEmpty, the fallback default is also non-empty and is cached, so the config
        /// key is read at most once per process when parsing succeeds or falls back.
        /// </summary>
        public static string PrimarySollalorDatabaseName
        {
            get
            {
                // An empty field means the name has not been resolved yet. After the first call it
                // holds either the parsed name or the default.
                if (String.IsNullOrEmpty(_primarySollalorDataBaseName))
                {
                    string mainCss = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);

                    _primarySollalorDataBaseName = DatabaseUtils.GetDataBaseName(mainCss);

                    if (String.IsNullOrEmpty(_primarySollalorDataBaseName))
                    {
                        _primarySollalorDataBaseName = "WK.SOLLALOR20";
                        Logger.Warn("WK.SOLLALOR.Setup can not parse \"MainConnectionString\" config key value to take SOLLALOR main data base name. It takes \"WK.SOLLALOR20\" like a default.");
                    }
                }

                return _primarySollalorDataBaseName;
            }
        }

        private static string _primaryBipDatabaseName = string.Empty;
        /// <summary>
        /// Read by UpdateBIP, which needs the database to exist, and by DeleteBIPDatabases, which
        /// drops it if present.
        /// </summary>
        public static string PrimaryBipDatabaseName
        {
            get
            {
                // Cached after the first read, like the SOLLALOR name. An unparsable value falls back
                // to a fixed default.
                if (string.IsNullOrEmpty(_primaryBipDatabaseName))
                {
                    string pbcss = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY);

                    _primaryBipDatabaseName = DatabaseUtils.GetDataBaseName(pbcss);

                    if (string.IsNullOrEmpty(_primaryBipDatabaseName))
                    {
                        _primaryBipDatabaseName = "WK.WK.BIP20a";
                        Logger.Warn("WK.SOLLALOR.Setup can not parse \"PrimaryBipConnectionString\" config key value to take BIP primary data base name. It takes \"WK.BIP20a\" like a default.");
                    }
                }

                return _primaryBipDatabaseName;
            }
        }

        private static string _secondaryBipDatabaseName = string.Empty;
        /// <summary>
        /// Same lazy, cached pattern as the primary name, but read from the secondary BIP
        /// connection string key, with its own fixed default on a parse failure.
        /// </summary>
        public static string SecondaryBipDatabaseName
        {
            get
            {
                if (string.IsNullOrEmpty(_secondaryBipDatabaseName))
                {
                    string sbcss = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY);

                    _secondaryBipDatabaseName = DatabaseUtils.GetDataBaseName(sbcss);

                    if (string.IsNullOrEmpty(_secondaryBipDatabaseName))
                    {
                        _secondaryBipDatabaseName = "WK.BIP20b";
                        Logger.Warn("WK.SOLLALOR.Setup can not parse \"SecondaryBipConnectionString\" config key value to take BIP secondary data base name. It takes \"WK.BIP20b\" like a default.");
                    }
                }

                return _secondaryBipDatabaseName;
            }
        }

        private static string _localBipDatabaseName = string.Empty;
        /// <summary>
        /// Same lazy, cached pattern, read from the local BIP connection string key. UpdateBIP
        /// requires this database to exist, and DeleteBIPDatabases drops it last.
        /// </summary>
        public static string LocalBipDatabaseName
        {
            get
            {
                if (string.IsNullOrEmpty(_localBipDatabaseName))
                {
                    string lbcss = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY);

                    _localBipDatabaseName = DatabaseUtils.GetDataBaseName(lbcss);

                    if (string.IsNullOrEmpty(_localBipDatabaseName))
                    {
                        _localBipDatabaseName = "WK.BIP20c";
                        Logger.Warn("WK.SOLLALOR.Setup can not parse \"LocalBipConnectionString\" config key value to take BIP local data base name. It takes \"WK.BIP20c\" like a default.");
                    }
                }

                return _localBipDatabaseName;
            }
        }

        private static ILog _logger = null;
        /// <summary>
        /// On first access, configures log4net from the application configuration and caches an
        /// ILog for this type. Static properties that run before Main's own configure call still
        /// get a configured logger.
        /// </summary>
        protected static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    XmlConfigurator.Configure();

                    _logger = LogManager.GetLogger(typeof(Setup));
                }

                return _logger;
            }
        }

        /// <summary>
        /// Private, so the only instance is the one Instance creates.
        /// </summary>
        private Setup() { }

        private static Setup _instance;
        /// <summary>
        /// Lazily creates the single instance on first read. Main calls DoSetup on it, so
        /// ConversionDictionary and _saveVersion belong to this one object.
        /// </summary>
        public static Setup Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Setup();
                }

                return _instance;
            }
        }

        #region private static Main function --------------------------------------------------------------
        /// <summary>
        /// Runs installation
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            // Load log4net configuration...
            XmlConfigurator.Configure();

            // Build a start parameters string
            string t = "";
            // The token after "-cap" is the new password, so it is logged as "*****". For "-cap
            // Secret1 -s", the logged line is "-cap ***** -s ".
            bool hideNextArgument = false;
            foreach (string i in args)
            {
                t += (hideNextArgument ? "*****" : i) + " ";
                // Set from the current token, so only the token that comes right after "-cap" is
                // masked.
                hideNextArgument = i == "-cap";
            }
            Logger.Debug(" > WK.SOLLALOR.Setup " + t);

            // Any exception that escapes DoSetup or its handlers is logged and printed here, and
            // the process exit code becomes -1800.
            try
            {
                // Check if setup runs in silent mode
                if (args.Contains("-s"))
                {
                    // Remove silent key to do not interpret it next time
                    SwitchSilentModeAndRemoveSilentModeParameter(ref args);
                }

                Initializer.DoNothing();

                // DoSetup returns 0 for help and simple operations, 10001 to 10006 for install and
                // upgrade outcomes, and negative values for handled failures.
                int setupReturnCode = Instance.DoSetup(args);

                Logger.Debug("Rezultat zwracany przez setup: " + setupReturnCode);

                Write("Rezultat zwracany przez setup: " + setupReturnCode);

                Environment.ExitCode = setupReturnCode;
            }
            catch (Exception e)
            {
                Logger.Fatal("Wystąpił nieokreślony błąd. Message: " + e.Message, e);
                Write("Wystąpił nieokreślony błąd.");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);

                // Reached only by exceptions that the handlers did not turn into their own return
                // codes, for example a bad -nv value read outside a handler's try block.
                Environment.ExitCode = -1800;
            }

            // Extra "Press any key" when not running in silent mode
            if (!runInSilentMode)
            {
                // A key is awaited only in interactive mode, so runs started with -s end without
                // blocking on console input.
                Console.WriteLine();
                Console.Write("...Naciśnij dowolny klawisz...");
                Console.ReadKey();
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Sets both this class's silent flag and Initializer's. It replaces the caller's array
        /// through ref, so DoSetup never sees "-s" as a switch or as a value following another
        /// switch.
        /// </summary>
        private static void SwitchSilentModeAndRemoveSilentModeParameter(ref string[] args)
        {
            // Setting silent mode to true
            runInSilentMode = true;
            Initializer.IsSilentModeOn = true;

            // Putting out the silent key
            List<string> tmp = new List<string>(args);
            // List.Remove removes only the first "-s". Any later "-s" token stays in the array.
            tmp.Remove("-s");
            args = tmp.ToArray();

            Logger.Debug("WK.SOLLALOR.Setup został uruchomiony w trybie \"silent\"(bez wypisywania komunikatów na konsolę)");
        }
        #endregion
        #region main setup start logic -------------------------------------------------------------------------
        /// <summary>
        /// Picks exactly one action. The first matching switch in the fixed order below wins,
        /// whatever its position on the command line. Contains looks at whole tokens anywhere in
        /// args, so "-i -u users.txt" runs the user import, not the install. -u, -l, -ext and -clv
        /// are checked before the application type and behave the same for SOLLALOR and BIP. With
        /// no recognised switch, help is printed and 0 is returned.
        /// </summary>
        private int DoSetup(string[] args)
        {
            // Must run before any FormatLogin call, because the -u import reads
            // ConversionDictionary and would otherwise find it null.
            InitConversionDictionary();
            // Flag used later to print help(it is only set when -d switch is first or first-with-addition-parameters-switch)
            bool backslashD = false;

            // *********************************************************************
            // Handling parameters...
            // *********************************************************************

            #region Check basic switches: -u, -l, -ext, -clv
            // -u -------------------------------------------------------------------
            // Import users from file
            if (args.Contains("-u")) // FIRST AND ON PARAMETER ONLY for import session...
            {
                // Import users function
                return InterpretAddUsersFromFile(args);
            }

            // -l -------------------------------------------------------------------
            // Refresh Lucene index
            if (args.Contains("-l")) // FIRST AND ON PARAMETER ONLY for import session...
            {
                // Lucene index refresh function
                return InterpretInitLucene();
            }

            // -ext -------------------------------------------------------------------
            // Get documents list with files with specified extension
            if (args.Contains("-ext")) // FIRST AND ON PARAMETER ONLY for import session...
            {
                // Get documents list with files with specified extension
                return InterpretGetDocumentsListWithFilesWithExtension(args);
            }

            // -clv -------------------------------------------------------------------
            // check if new GARRIZA version can be installed
            if (args.Contains("-clv")) // FIRST AND ON PARAMETER ONLY for import session...
            {
                // Check if new GARRIZA version can be installed
                return InterpretCheckNewGarrizaVersion(args);
            }
            #endregion Check basic switches: -u, -l, -ext, -clv

            // *********************************************************************
            // In case of WK.SOLLALOR20
            if (CurrentApplication.Type == ApplicationType.SOLLALOR)
            {
                // The application type comes from the configuration, not from the switches, so the
                // same command line does different work under SOLLALOR and BIP.
                Logger.Debug("Wykryto typ aplikacji: \"SOLLALOR\"(informacja z pliku konfiguracyjnego)...");
                Write("Wykryto typ aplikacji: \"SOLLALOR\"(informacja z pliku konfiguracyjnego)...");

                #region Check SOLLALOR specific switches
                // -pwf  -------------------------------------------------------------------
                // Fix database
                if (args.Contains("-pwf"))
                {
                    // -pwf always returns 0, because FixTalreRixDatabase catches and only prints
                    // its errors.
                    FixTalreRixDatabase();
                    return 0;
                }

                // -b  -------------------------------------------------------------------
                // Drop and reinstall BIP
                if (args.Contains("-b"))
                {
                    // Set before the drop. If the drop fails, its -1900 is returned and no
                    // databases are created. Otherwise the create result, such as 10001 or -1300,
                    // becomes the exit code.
                    _saveVersion = true;
                    int dropBipRetCode = InterpretDropBipDatabase(args);
                    if (dropBipRetCode != 0) return dropBipRetCode;
                    return InterpretCreateBipDatabases(args);
                }

                // -d  -------------------------------------------------------------------
                // Drop SOLLALOR20
                if (args.Contains("-d"))
                {
                    // -d returns only when the drop fails. Otherwise the run continues to the switches below, so "-d -i"
                    // drops and then recreates the SOLLALOR database.
                    int dropSollalorRetCode = InterpretDropSollalorDatabase(args);
                    if (dropSollalorRetCode != 0) return dropSollalorRetCode;

                    // Flag used later to print help
                    backslashD = true;
                }

                // -i  -------------------------------------------------------------------
                // Create new database, create user, grants and fill tables with data
                if (args.Contains("-i"))
                {
                    // Returns InitializeSOLLALOR's code, which is 10001, 10002, 10003, 10004 or
                    // 10006, or -1500 when that call throws.
                    return InterpretCreateSollalorDatabase(args);
                }

                // -ov  -------------------------------------------------------------------
                if (args.Contains("-ov")) // First AND ON specified parameter
                {
                    // Returns 10002 after an update attempt, 10005 when -ov is below 2.1.4, or
                    // -1700 on any exception, including a missing or unparsable -ov value.
                    return InterpretUpdateSollalorDatabase(args);
                }

                // -cap  -------------------------------------------------------------------
                if (args.Contains("-cap")) // First AND ON specified parameter
                {
                    // Returns 0 even when the password fails validation, because
                    // ChangeSysAdminPassword only prints that case. -1600 comes only from an
                    // exception.
                    return InterpretChangeAdminPassword(args);
                }

                // -h  -------------------------------------------------------------------
                if (args.Contains("-h")) // Show help
                {
                    ShowSollalorSetupHelp(args);
                    return 0;
                }

                // Print help only if we dont print it wcalking on -d
                if (!backslashD)
                    ShowSollalorSetupHelp(args);
                #endregion Check SOLLALOR specific switches    
            }
            // *********************************************************************
            // In case of WK.BIP20
            else if (CurrentApplication.Type == ApplicationType.BIP)
            {
                // In this branch -d, -i and -ov each return at once, so "-d -i" under BIP only
                // drops the databases and creates nothing.
                Logger.Debug("Wykryto typ aplikacji: \"BIP\"(informacja z pliku konfiguracyjnego)...");
                Write("Wykryto typ aplikacji: \"BIP\"(informacja z pliku konfiguracyjnego)...");

                #region Check BIP specific switches
                // -d  -------------------------------------------------------------------
                if (args.Contains("-d")) // First and on for drop session
                {
                    // Returns 0 or -1900. Unlike the SOLLALOR branch, nothing runs after the drop.
                    return InterpretDropBipDatabase(args);
                }

                // -i  -------------------------------------------------------------------
                if (args.Contains("-i")) // First and on for initialization
                {
                    // Returns InitializeBIP's result, which is 10001 to 10006, or -1300 when it
                    // throws.
                    return InterpretCreateBipDatabases(args);
                }

                // -ov  -------------------------------------------------------------------
                if (args.Contains("-ov")) // First and on for upgrade
                {
                    return InterpretUpdateBipDatabase(args);
                }

                // -h  -------------------------------------------------------------------
                if (args.Contains("-h")) // Show help
                {
                    ShowBipSetupHelp(args);
                    return 0;
                }
                // Reached when none of -d, -i, -ov or -h is present. The method still returns 0
                // below.
                ShowBipSetupHelp(args);

                #endregion
            }
            // *********************************************************************
            else ShowSollalorSetupHelp(args);

            // Parotection from idiots
            return 0;
        }

        /// <summary>
        /// Tworzy bazę danych o wskazanej nazwie
        /// </summary>
        /// <param name="databaseName">Nazwa bazy danych do utworzenia</param>
        public void CreateDatabase(string databaseName)
        {
            // Connects with the raw, server-level connection string, because the target database
            // does not exist yet. It makes sure rootPath\Data exists, then issues CREATE DATABASE.
            // Every failure is logged, printed and rethrown unchanged.
            try
            {
                Logger.Debug("START > CreateDatabase(string databaseName): databaseName = " + databaseName);
                Write("Poczatek funkcji tworzacej baze danych o nazwie \"" + databaseName + "\"");

                string dataBaseName = databaseName;
                // The raw connection string is used, not the main one, so that the connection can
                // open before the database exists.
                string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);

                // HidePassword keeps the password out of both the log and the console.
                Logger.Debug("ConnectionString: " + HidePassword(connectionString));
                Write("Dane polaczenia z baza danych: " + HidePassword(connectionString));

                string rootPath = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY);

                Logger.Debug("RootPath: " + rootPath);
                Write("Katalog główny SOLLALOR/BIP: " + rootPath);

                DirectoryInfo di = new DirectoryInfo(Path.Combine(rootPath, "Data"));

                // The Data folder under the root path is created if missing. AttachSOLLALORTestDatabase
                // expects its .mdf and .ldf files there.
                if (!di.Exists)
                {
                    Logger.Debug("CreateDirectory: " + di.FullName);
                    Write("Stworzenie folderu: " + di.FullName);

                    di.Create();
                }

                SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                try
                {
                    // Polish_CS_AS is SQL Server's case-sensitive, accent-sensitive Polish
                    // collation, so text comparisons in the new database treat "A" and "a", and
                    // "a" and "ą", as different. A name such as a]b becomes [a]]b].
                    string createQuery = " CREATE DATABASE [" + EscapeSqlIdentifier(dataBaseName) + "] COLLATE Polish_CS_AS";
                    SqlCommand cmd = new SqlCommand(createQuery, conn);

                    Logger.Debug("Create database query: " + cmd.CommandText);
                    Write("Wykonanie zapytania: " + cmd.CommandText);

                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Closes the connection whether or not CREATE succeeded. If Open itself fails,
                    // the outer catch handles it.
                    conn.Close();
                }

                Logger.Debug("END > CreateDatabase(string databaseName): databaseName = " + databaseName);
                Write("Koniec funkcji tworzacej baze danych o nazwie \"" + databaseName + "\". Funkcja zakonczyla dzialanie bez bledow krytycznych");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                Write("Wystąpił problem podczas tworzenia bazy danych o nazwie \"" + databaseName + "\". Błąd: " + ex.Message);
                // The bare throw keeps the original stack trace for the callers that wrap this
                // method.
                throw;
            }
        }

        /// <summary>
        /// Usuwa bazę danych o wskazanej nazwie
        /// </summary>
        /// <param name="databaseName">Nazwa bazy danych do usunięcia</param>
        public void DropDatabase(string databaseName)
        {
            // Runs two statements on one server-level connection: it forces single-user mode, then
            // drops the database. Errors are logged, printed and rethrown.
            try
            {
                Logger.Debug("START > DropDatabase(string databaseName): databaseName = " + databaseName);
                Write("Początek funkcji usuwającej bazę danych o nazwie \"" + databaseName + "\"");

                string dataBaseName = databaseName;
                string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);

                Logger.Debug("ConnectionString: " + HidePassword(connectionString));
                Write("Dane połączenia z bazą danych: " + HidePassword(connectionString));

                SqlConnection conn = new SqlConnection(connectionString);

                try
                {
                    conn.Open();

                    // WITH ROLLBACK IMMEDIATE rolls back and disconnects every other session on
                    // the database, so that DROP is not blocked by open connections. If the DROP
                    // then fails, the database stays in SINGLE_USER mode until someone changes it.
                    string multiUserModeQuery = "ALTER DATABASE [" + EscapeSqlIdentifier(dataBaseName) + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                    SqlCommand multiUserModeCmd = new SqlCommand(multiUserModeQuery, conn);

                    Logger.Debug("Alter database query: " + multiUserModeCmd.CommandText);
                    Write("Wykonanie zapytania: " + multiUserModeCmd.CommandText);

                    multiUserModeCmd.ExecuteNonQuery();

                    // The brackets and doubled "]" keep a name containing spaces, dots or "]" as
                    // one identifier. "ELDETEC.SOLLALOR20" becomes [ELDETEC.SOLLALOR20].
                    string dropQuery = "DROP DATABASE [" + EscapeSqlIdentifier(dataBaseName) + "]";
                    SqlCommand cmd = new SqlCommand(dropQuery, conn);

                    Logger.Debug("Drop database query" + cmd.CommandText);
                    Write("ykonanie zapytania: " + cmd.CommandText);

                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }

                Logger.Debug("END > DropDatabase(string databaseName): databaseName = " + databaseName);
                Write("Koniec funkcji usuwającej bazę danych o nazwie \"" + databaseName + "\". Usunięcie zakonczone bez bledow krytycznych.");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                Write("Wystąpił problem z usuwaniem bazy danych o nazwie \"" + databaseName + "\". Błąd: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Wypełnia bazę danych wszystkimi potrzebnymi danymi stosując zapytania mechanizmu SMO
        /// </summary>
        /// <param name="databaseName">Nazwa bazy danych do wypełnienia danymi</param>
        public void FillDatabase(string databaseName)
        {
            // Prepends a USE statement and a GO separator to the SQL script file, then sends the
            // whole text through SMO so that the GO batches are honoured. Any failure is logged,
            // printed and rethrown.
            Logger.Debug("START > FillDatabase(string databaseName): databaseName = " + databaseName);
            Write("Poczatek funkcji wypełniającej baze danych o nazwie \"" + databaseName + "\" danymi");

            try
            {
                StringBuilder sql = new StringBuilder();

                // The USE batch makes every later batch in the script run against databaseName.
                // For "ELDETEC.X" the text starts with "USE [ELDETEC.X]", then "GO" on the next
                // line.
                sql.AppendLine("USE [" + EscapeSqlIdentifier(databaseName) + "]");
                sql.AppendLine("GO");
                sql.AppendLine();
                // DatabaseScriptName was built from Environment.CurrentDirectory when the class
                // was loaded, so the script is read relative to the working directory, not to the
                // executable's folder.
                sql.Append(File.ReadAllText(DatabaseScriptName));

                string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);

                // sometimes there is needed a profrmatted ConnectionString, to do that we need to use static metod ::
                connectionString = DatabaseUtils.AddDataBaseNameToConnectionString(connectionString, databaseName);

                Logger.Debug("ConnectionString: " + HidePassword(connectionString));
                Write("Dane polaczenia z baza danych: " + HidePassword(connectionString));

                SqlConnection conn = new SqlConnection(connectionString);

                // This is a non-standart way to call SQL from .NET Framework application!!!
                // We must use this mechanizm because SQL used to create database contains "GO" statement
                // which does not work using standart way to call SQL from .NET Framework application.
                // Its also unspossible to get SQL result like the roa rows count.
                ServerConnection smoConn = new ServerConnection(conn);

                try
                {
                    // Opening connection using standart way and using SMO mechanizm
                    conn.Open();
                    smoConn.Connect();

                    Logger.Debug("Update database query: \n" + sql);
                    Write("Wykonanie zapytania: " + sql);

                    // The full script is sent in one call. SMO splits it on GO and runs each batch
                    // in order on the same connection.
                    smoConn.ExecuteNonQuery(sql.ToString());
                }
                finally
                {
                    // Disconnecting from SMO ...
                    smoConn.Disconnect();
                    // ... and from standart DB connection
                    conn.Close();
                }

                Logger.Debug("END > FillDatabase(string databaseName): databaseName = " + databaseName);
                Write("Koniec funkcji wypełniającej baze danych o nazwie \"" + databaseName + "\" danymi");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                Write("Wystąpił problem z wypełnianiem bazy danych o nazwie \"" + databaseName + "\" danymi. Błąd: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Refreshes Lucene index on the action file system.
        /// </summary>
        public void RefreshLuceneIndex()
        {
            // Passes the work straight to Initializer. The -l handler wraps it and turns any
            // exception into -1200.
            Initializer.CreateLuceneIndex();
        }

        /// <summary>
        /// Initializes SOLLALOR by crating and filling database, user and grants
        /// </summary>
        public int InitializeSOLLALOR(string[] args)
        {
            #region NEW, up from version 1.3.1
            // Check if database already exists
            if (!DatabaseUtils.DatabaseExistByName(PrimarySollalorDatabaseName))
            {
                #region Run clear installation 
                // Database does not exist - nastąpi tworzenie nowej bazy danych,
                // dodawanie do niej użytkowników, nadawanie im uprawnień, oraz
                // wypełnienie ich określonymi danymi na wstępie instalacji

                // 1. STWORZENIE NOWEJ BAZY DANYCH
                try
                {
                    // When the SOLLALOR database is missing, this method creates it, runs the
                    // script, initializes and saves the version, then returns 10001. When the
                    // database exists, it compares versions instead and returns 10003, 10004,
                    // 10006 or 10002. A failure during creation or filling is rethrown and becomes
                    // -1500 in the caller.
                    Logger.Debug("Nastapi próba stworzenia nowej bazy danych");
                    Write("Nastąpi próba stworzenia nowej bazy danych");
                    CreateDatabase(PrimarySollalorDatabaseName);
                    Logger.Debug("Próba stworzenia nowej bazy danych zakończona powodzeniem");
                    Write("Próba stworzenia nowej bazy danych zakończona powodzeniem");
                }
                catch (Exception e)
                {
                    // try extract outer exception message
                    Logger.Fatal(e.Message, e);
                    // The wrapping exception is only logged. The bare throw rethrows the original
                    // e, so callers see the underlying SQL message.
                    var ex = new Exception("Nie można stworzyć pliku bazy danych. Plik może już istnieć.", e);
                    Logger.Fatal(ex.Message, ex);
                    throw;
                }

                try
                {
                    // 2. WYPEŁNIENIE BAZY DANYCH DANYMI
                    Logger.Debug("Nastapi próba wypełnienia bazy danymi");
                    Write("Nastąpi próba wypełnienia bazy danymi");

                    // Fill with data
                    FillDatabase(PrimarySollalorDatabaseName);

                    Logger.Debug("Próba wypełnienia bazy danymi zakończona powodzeniem");
                    Write("Próba wypełnienia bazy danymi zakończona powodzeniem");

                    // 3. INICJALIZACJA SOLLALOR'A
                    Logger.Debug("Nastapi próba inicjalizacji");
                    Write("Nastąpi próba inicjalizacji");

                    Initializer.Initialize();

                    Logger.Debug("Próba inicjalizacji zakończona powodzeniem");
                    Write("Próba inicjalizacji zakończona powodzeniem");

                    // 4. ZAPISANIE WERSJI SOLLALOR'A
                    WaitAndSaveVersion(args);
                }
                catch (Exception e)
                {
                    Logger.Fatal(e.Message, e);
                    Write("Błąd podczas inicjalizacji bazy danych. MESSAGE: " + e.Message);
                    throw;
                }
                #endregion Run clear installation
            }
            else
            {
                #region Run upgrade
                // Database exist - uruchomiony zostanie proces uaktualnienia: nastąpi sprawdzenie
                // czy wersja bazy jest inna od wersji instalatora, oraz jeśli trzeba dokona się
                // aktualizacja bazy do wersji zgodnej z bieżącym instalatorem.

                Write("Baza o nazwie \"" + PrimarySollalorDatabaseName + "\" już istnieje. Nastąpi próba automatycznej konwersji.");
                // Upgrade path: nothing is created, and the outcome depends on the version stored
                // in the database compared with the installer's version.
                Logger.Info("Baza o nazwie \"" + PrimarySollalorDatabaseName + "\" już istnieje. Nastąpi próba automatycznej konwersji.");

                // Get installed database version
                Version oldVersion;
                try
                {
                    Logger.Debug("CALL > Updater.Updater.GetInstalledDatabaseVersion(false);");
                    oldVersion = Updater.Updater.GetInstalledDatabaseVersion();
                    Logger.Debug("FINISH > Updater.Updater.GetInstalledDatabaseVersion(false): return \"" + oldVersion + "\"");
                }
                catch
                {
                    // Whenever detect database version below 2.3.0, then please fix database by use WK.SOLLALOR.Fix.exe application
                    Logger.Debug("Can not get version from database! Installed database version is older then 2.3.0.");
                    // Every error while reading the stored version ends up here. It is logged only
                    // at debug level, and the method returns 10003 without rethrowing.
                    return 10003;
                }

                // Get current version
                Logger.Debug("CALL > GetCurrentSollalorVersion(false, args)");
                // Taken from the -nv token when present, otherwise from the configured version.
                Version newVersion = GetCurrentSollalorVersion(args);
                Logger.Debug("FINISH > GetCurrentSollalorVersion(false, args): return \"" + newVersion + "\"");

                // Version.Equals compares all four components, and an unset component is -1. So
                // new Version("2.3") does not equal 2.3.0, and it also compares as lower than
                // 2.3.0.
                if (newVersion.Equals(oldVersion))
                {
                    Logger.Debug("Current version[" + newVersion + "] == Old version[" + oldVersion + "]");
                    return 10004;
                }
                // A database newer than the installer is left unchanged, and the method returns
                // 10006.
                if (newVersion < oldVersion)
                {
                    Logger.Debug("");
                    return 10006;
                }
                else
                {
                    // UPDATE !!!
                    Logger.Debug("CALL > Updater.Updater.Update(oldVersion, GetCurrentSollalorVersion(false, args), true);");
                    // Update's return value is ignored here. Whatever follows, the version row is
                    // saved and 10002 is returned, unless Update throws.
                    Updater.Updater.Update(oldVersion, GetCurrentSollalorVersion(args), runInSilentMode);

                    // Saving new version branch
                    Logger.Debug("CALL > WaitAndSaveVersion(args);");
                    WaitAndSaveVersion(args);
                    return 10002;
                }
                #endregion Run upgrade
            }
            #endregion NEW, up from version 1.3.1

            // Reached only after the fresh-install branch, because the upgrade branch returns on
            // every path.
            return 10001;
        }

        /// <summary>
        /// Updates SOLLALOR system from version to version.
        /// </summary>
        public void UpdateSOLLALOR(string[] args)
        {
            // Requires an existing SOLLALOR database. The source version comes from the token
            // after "-ov", and the target comes from "-nv" or the configuration.
            if (!DatabaseUtils.DatabaseExistByName(PrimarySollalorDatabaseName))
            {
                throw new ApplicationException("Error: Nie jest podpieta zadna baza danych");
            }

            // Pobranie aktualnej wersji bazy danych i instalatora
            string strOldVersion = GetTextAfterText("-ov", args);
            Version oldVersion = null;
            try
            {
                // A missing token gives new Version(null), which throws, as does text such as
                // "abc". Both cases are rethrown as ApplicationException with a readable message.
                oldVersion = new Version(strOldVersion);
            }
            catch
            {
                throw new ApplicationException("Error: nie poprawny format wersji '" + strOldVersion + "'");
            }

            string strNewVersion = GetTextAfterText("-nv", args);
            // A malformed -nv value throws here without being wrapped. The caller's catch still
            // turns it into -1700.
            Version newVersion = string.IsNullOrEmpty(strNewVersion) ? GetCurrentSollalorVersion(args) : new Version(strNewVersion);

            // Any different version, lower or higher, goes to Updater.Update. Only equal versions
            // are refused.
            if (oldVersion != newVersion)
            {
                Logger.Debug("> Próba aktualizacji z wersji " + oldVersion + " do wersji " + newVersion);
                Write("> Próba aktualizacji z wersji " + oldVersion + " do wersji " + newVersion);

                // Nastąpi aktualizacja bazy SOLLALOR
                Updater.Updater.Update(oldVersion, newVersion, runInSilentMode);
            }
            else
            {
                Logger.Debug("> Podano dwie takie same wersje(" + oldVersion + ", " + newVersion + "), a aktualizator wymaga różnych wersji.");
                Write("> Podano dwie takie same wersje(" + oldVersion + ", " + newVersion + "), a aktualizator wymaga różnych wersji.");
                // Returns normally, so the caller still reports success, saves the version and
                // returns 10002.
                return;
            }
        }

        /// <summary>
        /// Function deletes SOLLALOR databases
        /// </summary>
        public void DeleteSOLLALORDatabase()
        {
            // A missing database is not treated as an error, so -d on a machine without the
            // database still returns 0 from its handler.
            try
            {
                Logger.Debug("START > DeleteSOLLALORDatabase()");
                Write("Początek funkcji usuwajacej bazę danych SOLLALOR-a");
                
                if (DatabaseUtils.DatabaseExistByName(PrimarySollalorDatabaseName))
                {
                    Logger.Debug("SOLLALOR database exists. Function will try to delete it.");
                    Write("Baza danych SOLLALOR-a istnieje. Nastąpi próba jej usunięcia.");
                    DropDatabase(PrimarySollalorDatabaseName);
                    Logger.Debug("SOLLALOR database deleted.");
                    Write("Baza danych SOLLALOR-a została usunięta.");
                }
                else
                {
                    Logger.Debug("SOLLALOR database not exists so no need to delete it.");
                    Write("Baza danych SOLLALOR-a nie istnieje, więc nie ma potrzeby jej usuwania.");
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message, ex);
                Write("Wystąpił problem z usuwaniem bazy danych SOLLALOR-a. Błąd: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Attaches rootPath\Data\name.mdf and name_log.ldf with sp_attach_db under a fixed
        /// database name. It does this only when the primary SOLLALOR database does not exist, and
        /// does nothing otherwise.
        /// </summary>
        public void AttachSOLLALORTestDatabase(string name)
        {
            if (!DatabaseUtils.DatabaseExistByName(PrimarySollalorDatabaseName))
            {
                string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);
                string rootPath = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY);

                DirectoryInfo di = new DirectoryInfo(Path.Combine(rootPath, "Data"));

                if (!di.Exists)
                {
                    di.Create();
                }

                SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // EscapeSqlLiteral doubles single quotes so each path stays one N'' literal. A
                // name such as a'b becomes a''b inside the quotes.
                string createQuery = " EXEC sp_attach_db @dbname = 'WK.SOLLALOR20', " +
                                     "  @filename1 = N'" + EscapeSqlLiteral(rootPath) + "\\Data\\" + EscapeSqlLiteral(name) + ".mdf', " +
                                     "  @filename2 = N'" + EscapeSqlLiteral(rootPath) + "\\Data\\" + EscapeSqlLiteral(name) + "_log.ldf'";
                SqlCommand cmd = new SqlCommand(createQuery, conn);

                cmd.ExecuteNonQuery();

                conn.Close();
            }
        }

        /// <summary>
        /// Shows help message for WK.SOLLALOR.Setup
        /// </summary>
        /// <param name="args"></param>
        public void ShowSollalorSetupHelp(string[] args)
        {
            // Prints the SOLLALOR switch list. Every line goes through Write, so silent mode
            // prints nothing.
            Write("Pomoc");
            Write("");
            Write("    |  Brak parametru powoduje wyświetlenie pomocy.");
            Write("");
            Write("-h  |  Wyświetlenie pomocy.");
            Write("");
            Write("-s  |  Uruchomienie w trybie \"silent\", czyli bez wypisywania komunikatów");
            Write("       na konsolę.");
            Write("");
            Write("-l  |  Stworzenie lub odświeżenie indeksu Lucene na podstawie podpiętej");
            Write("       bazy danych.");
            Write("");
            Write("-d  |  Usunięcie baz danych SOLLALOR-a. Program nie uprzedza użytkownika");
            Write("       ani nie pyta go o potwierdzenie decyzji o usunięciu bazy.");
            Write("       Parametr dodatkowy, można łączyć z parametrem -i.");
            Write("");
            Write("-i  |  Stworzenie nowej bazy danych oraz inicjalizacja SOLLALOR-a.");
            Write("       Jeżeli instalatorwykryje istniejącą już bazę danych SOLLALOR-a");
            Write("       to nastąpi próba zaktualizowania do nowej wersji.");
            Write("");
            Write("-b  |  Skasowanie istniejących baz danych BIP-a oraz ponowne ich stworzenie.");
            Write("       Inicjalizacja BIP-a.");
            Write("");
            Write("-u  |  Zaimportowanie użytkowników do bazy danych ze wskazanego pliku.");
            Write("       Wymagany format użytkownika w pliku to: login;imię;nazwisko;e-mail;.");
            Write("       Wymagane są wszystkie cztery pola opisujące użytkownika.");
            Write("");
            Write("-cap NewPassword    |  Zmiana hasła administratora systemowego SOLLALOR na hasło");
            Write("                       podane w wymaganym parametrze. Podczas pierwszego");
            Write("                       logowania administratora zostanie wymuszona zmiana");
            Write("                       hasła.");
            Write("");
            Write("-ext FileExtension  |  Wyciąga z bazy GARRIZA wszystkie dokumenty mające plik");
            Write("                       z podanym rozszerzeniem. Mechanizm szuka w treści aktu");
            Write("                       jak też w załącznikach.");
            Write("");
            Write("-clv NewGarrizaVersion AppRoot  |  Po wywołaniu sprawdza czy nowa wersja może");
            Write("                               zostać zainstalowana. Parametr");
            Write("                               'NewGarrizaVersion' to parametr obowiązkowy");
            Write("                               zawierający sprawdzaną wersję GARRIZA.");
            Write("                               Parametr 'AppRoot' jest opcjonalny ale");
            Write("                               potrzebny gdy WK.SOLLALOR.Setup.exe nie jest ");
            Write("                               odpalany ze ścieżki po zainstalowaniu i");
            Write("                               powinien wskazywać na root aplikacji, której");
            Write("                               licencję chce się sprawdzić");
            Write("");
        }


        /// <summary>
        /// Initializes BIP by crating and filling database, user and grants
        /// </summary>
        public int InitializeBIP(string[] args)
        {
            // *****************
            // 1. Collecting connection strings from config file for 3 BIP databases(primary, secondary, local)
            // *****************
            List<string> bipConnectionStrings = DatabaseUtils.CollectBipConnectionStrings();

            // Walks the BIP connection strings in the order CollectBipConnectionStrings returns
            // them. Missing databases are created, filled, initialized and get a version row. The
            // first existing database takes the upgrade path and returns from the method, so later
            // strings are not visited. For example, if the first database is missing and the
            // second exists, the first is created, the second is upgraded, and 10002 comes back.
            foreach (string cs in bipConnectionStrings)
            {
                // Get database name for current data base connection string
                string dbName = DatabaseUtils.GetDataBaseName(cs);

                // Check if current database exist
                if (DatabaseUtils.DataBaseExist(cs))
                {
                    Write("Baza o nazwie [" + dbName + "] już istnieje. Nastąpi próba automatycznej konwersji.");
                    Logger.Info("Baza o nazwie [" + dbName + "] już istnieje. Nastąpi próba automatycznej konwersji.");

                    // Try to initialize database by name
                    try
                    {
                        Logger.Debug("Nastapi próba inicjalizacji bazy [" + dbName + "]");
                        Write("Nastapi próba inicjalizacji bazy [" + dbName + "]");

                        // Points Initializer at this database before the version read and the
                        // update below.
                        Initializer.SetConnectionString(cs);

                        Logger.Debug("Próba inicjalizacji bazy [" + dbName + "] zakończona powodzeniem");
                        Write("Próba inicjalizacji bazy [" + dbName + "] zakończona powodzeniem");
                    }
                    catch (Exception ex)
                    {
                        Logger.Fatal("Error during setting orm database to [" + dbName + "]" + ex.Message, ex);
                        Write("Błąd podczas zmiany bazy danych dla ORM-a na [" + dbName + "]");
                        throw;
                    }

                    // Get installed database version
                    Version oldVersion;
                    try
                    {
                        oldVersion = Updater.Updater.GetInstalledDatabaseVersion();
                    }
                    catch (Exception ex)
                    {
                        // A failed version read returns 10003 at once, including after earlier
                        // databases in the loop were already created.
                        Logger.Fatal(ex.Message, ex);
                        // Database version before 2.3.1 -> setup can not read this informaion from table
                        // because in that version table with informations about version has different schema
                        return 10003;
                    }

                    // Get current version
                    Version newVersion = GetCurrentSollalorVersion(args);

                    // Compare versions
                    if (newVersion.Equals(oldVersion))
                    {
                        // Equal versions return 10004 without touching the remaining connection
                        // strings.
                        return 10004;
                    }
                    if (newVersion < oldVersion)
                    {
                        return 10006;
                    }

                    Logger.Debug("Nastapi próba aktualizacji bazy [" + dbName + "] z wersji '" + oldVersion + "' do wersji '" + newVersion + "'");
                    Write("Nastapi próba aktualizacji bazy [" + dbName + "] z wersji '" + oldVersion + "' do wersji '" + newVersion + "'");

                    // Update when versions are not equal: returns true when update was successful, false in other case.
                    bool runUpdate = Updater.Updater.Update(oldVersion, GetCurrentSollalorVersion(args), true);

                    Logger.Debug("Próba aktualizacji bazy [" + dbName + "] z wersji '" + oldVersion + "' do wersji '" + newVersion + "' zakończona bez błedów krytycznych");
                    Write("Próba aktualizacji bazy [" + dbName + "] z wersji '" + oldVersion + "' do wersji '" + newVersion + "' zakończona bez błedów krytycznych");

                    // Saving new version branch
                    Logger.Debug("CALL > WaitAndSaveVersion(args);");
                    // The overload without a connection string writes a version row to every
                    // collected BIP connection string, not only this one.
                    WaitAndSaveVersion(args);

                    return 10002;
                }

                try
                {
                    Logger.Debug("Try to create database [" + dbName + "]");
                    Write("Próba stworzenia bazy: [" + dbName + "]");

                    // Try to create database by name
                    CreateDatabase(dbName);

                    Logger.Debug("Próba stworzenia bazy danych [" + dbName + "] zakończona powodzeniem");
                    Write("Próba stworzenia bazy danych [" + dbName + "] zakończona powodzeniem.");
                }
                catch (Exception e)
                {
                    Logger.Fatal("Error during creating database: [" + dbName + "]! Message: " + e.Message, e);
                    throw;
                }

                try
                {
                    // 2. WYPEŁNIENIE BAZY DANYCH DANYMI
                    Logger.Debug("Nastapi próba wypełnienia bazy [" + dbName + "] danymi");
                    Write("Nastapi próba wypełnienia bazy [" + dbName + "] danymi");

                    // Fill current database with data
                    FillDatabase(dbName);

                    Logger.Debug("Próba wypełnienia bazy [" + dbName + "] danymi zakończona powodzeniem");
                    Write("Próba wypełnienia bazy [" + dbName + "] danymi zakończona powodzeniem");

                    // 3. INICJALIZACJA WYPEŁNIONEJ DANYCH BAZY
                    Logger.Debug("Nastapi próba inicjalizacji bazy [" + dbName + "]");
                    Write("Nastapi próba inicjalizacji bazy [" + dbName + "]");

                    // Initialize current database
                    Initializer.Initialize(cs);

                    Logger.Debug("Próba inicjalizacji bazy [" + dbName + "] zakończona powodzeniem");
                    Write("Próba inicjalizacji bazy [" + dbName + "] zakończona powodzeniem");

                    // 4. ZAPISANIE WERSJI SOLLALOR'A
                    Logger.Debug("Nastapi próba zapisania wersji w bazie [" + dbName + "]");
                    Write("Nastapi próba zapisania wersji w bazie [" + dbName + "]");

                    // Save SOLLALOR version number in table for every database
                    WaitAndSaveVersion(args, cs);

                    Logger.Debug("Próba zapisania wersji w bazie [" + dbName + "] zakończona powodzeniem");
                    Write("Próba zapisania wersji w bazie [" + dbName + "] zakończona powodzeniem");
                }
                catch (Exception e)
                {
                    Logger.Fatal("Błąd podczas inicjalizacji bazy danych [" + dbName + "]. MESSAGE: " + e.Message, e);
                    Write("Błąd podczas inicjalizacji bazy danych [" + dbName + "]. MESSAGE: " + e.Message);
                    throw;
                }
            }

            // Reached when no collected database existed and each one was created, or when the
            // list was empty.
            return 10001;
        }

        /// <summary>
        /// Updates BIP system from version to version.
        /// </summary>
        public void UpdateBIP(string[] args)
        {
            // Check if all BIP databases exist
            if (!DatabaseUtils.DatabaseExistByName(PrimaryBipDatabaseName))
            {
                // UpdateBIP needs all three BIP databases. The first missing one is logged and
                // thrown as ApplicationException, which the caller turns into -1700.
                Logger.Fatal("Error: Pierwsza baza danych BIP[" + PrimaryBipDatabaseName + "] nie istnieje");
                throw new ApplicationException("Error: Pierwsza baza danych BIP[" + PrimaryBipDatabaseName + "] nie istnieje");
            }

            if (!DatabaseUtils.DatabaseExistByName(SecondaryBipDatabaseName))
            {
                Logger.Fatal("Error: Druga baza danych BIP[" + SecondaryBipDatabaseName + "] nie istnieje");
                throw new ApplicationException("Error: Druga baza danych BIP[" + SecondaryBipDatabaseName + "] nie istnieje");
            }

            if (!DatabaseUtils.DatabaseExistByName(LocalBipDatabaseName))
            {
                Logger.Fatal("Error: Lokalna baza danych BIP[" + LocalBipDatabaseName + "] nie istnieje");
                throw new ApplicationException("Error: Lokalna baza danych BIP[" + LocalBipDatabaseName + "] nie istnieje");
            }

            // Parse old version of database and new one
            string strOldVersion = GetTextAfterText("-ov", args);
            Version oldVersion = null;
            try
            {
                oldVersion = new Version(strOldVersion);
            }
            catch (Exception ex)
            {
                Logger.Fatal("Error: nie poprawny format wersji '" + strOldVersion + "'; Message: " + ex.Message, ex);
                throw new ApplicationException("Error: nie poprawny format wersji '" + strOldVersion + "'");
            }

            // Unlike UpdateSOLLALOR, the target comes from GetCurrentSollalorVersion, so -nv or the
            // configured version decides it.
            Version newVersion = GetCurrentSollalorVersion(args);

            // Unlike UpdateSOLLALOR, the order matters here. For example, 2.1.4 < 2.2.0 updates,
            // equal versions only print a message, and a lower target throws.
            if (oldVersion < newVersion)
            {
                Logger.Debug("> Próba aktualizacji baz danych BIP z wersji " + oldVersion + " do wersji " + newVersion);
                Write("> Próba aktualizacji baz danych BIP z wersji " + oldVersion + " do wersji " + newVersion);

                Updater.Updater.Update(oldVersion, newVersion, runInSilentMode);
            }
            else if (oldVersion == newVersion)
            {
                Logger.Debug("> Podano dwie takie same wersje(" + oldVersion + ", " + newVersion + "), a aktualizator wymaga różnych wersji.");
                Write("> Podano dwie takie same wersje(" + oldVersion + ", " + newVersion + "), a aktualizator wymaga różnych wersji.");
            }
            else
            {
                Logger.Fatal("New version must be grater then old version! Old version = '" + oldVersion + "', New version = '" + newVersion + "'");
                throw new ApplicationException("Nowa wersja musi być większa od starej wersji! Old version = '" + oldVersion + "', New version = '" + newVersion + "'");
            }
        }

        /// <summary>
        /// Checks and drops the primary, secondary and local databases in that order, and skips any
        /// that are absent. An exception from DropDatabase stops the remaining drops and reaches
        /// InterpretDropBipDatabase, which returns -1900.
        /// </summary>
        public void DeleteBIPDatabases()
        {
            // CHECK, DELETE PRIMARY BIP DATABASE:
            Logger.Debug("Check if primary BIP database exists(" + PrimaryBipDatabaseName + ")");
            Write("Sprawdzenie czy pierwsza baza danych dla BIP-a istnieje");
            if (DatabaseUtils.DatabaseExistByName(PrimaryBipDatabaseName))
            {
                Logger.Debug("Try to delete primary BIP database (" + PrimaryBipDatabaseName + ")");
                Write("Nastąpi próba usunięcia pierwszej bazy danych BIP-a (" + PrimaryBipDatabaseName + ")");
                DropDatabase(PrimaryBipDatabaseName);
            }
            // CHECK, DELETE SECONDARY BIP DATABASE:
            Logger.Debug("Check if secondary BIP database exists(" + SecondaryBipDatabaseName + ")");
            Write("Sprawdzenie czy druga baza danych dla BIP-a istnieje");
            if (DatabaseUtils.DatabaseExistByName(SecondaryBipDatabaseName))
            {
                Logger.Debug("Try to delete secondary BIP database (" + SecondaryBipDatabaseName + ")");
                Write("Nastąpi próba usunięcia drugiej bazy danych BIP-a (" + SecondaryBipDatabaseName + ")");
                DropDatabase(SecondaryBipDatabaseName);
            }
            // CHECK, DELETE LOCAL BIP DATABASE:
            Logger.Debug("Check if local BIP database exists(" + LocalBipDatabaseName + ")");
            Write("Sprawdzenie czy lokalna baza danych dla BIP-a istnieje");
            if (DatabaseUtils.DatabaseExistByName(LocalBipDatabaseName))
            {
                Logger.Debug("Try to delete local BIP database (" + LocalBipDatabaseName + ")");
                Write("Nastąpi próba usuniecia lokalnej bazy danych BIP-a (" + LocalBipDatabaseName + ")");
                DropDatabase(LocalBipDatabaseName);
            }
        }

        /// <summary>
        /// Shows help message for WK.BIP.Setup
        /// </summary>
        /// <param name="args"></param>
        public void ShowBipSetupHelp(string[] args)
        {
            // Shorter help for the BIP type. Like the SOLLALOR help, it prints nothing in silent
            // mode.
            Write("Pomoc");
            Write("");
            Write("    |  Brak parametru powoduje wyświetlenie pomocy.");
            Write("-h  |  Wyświetlenie pomocy.");
            Write("-l  |  Stworzenie lub odświeżenie indeksu Lucene na podstawie podpiętej bazy danych.");
            Write("-i  |  Stworzenie nowej bazy danych oraz inicjalizacja BIP-a. Jeżeli instalator wykryje istniejącą już bazę danych BIP-a to nastąpi próba zaktualizowania do nowej wersji.");
            Write("-d  |  Usunięcie baz danych BIP-a. Program nie uprzedza użytkownika ani nie pyta go o potwierdzenie decyzji o usunięciu bazy. Parametr dodatkowy, można łączyć z parametrem -i.");
            Write("-u  |  Zaimportowanie użytkowników do bazy danych ze wskazanego pliku. Wymagany format użytkownika w pliku to: login;imię;nazwisko;e-mail;. Wymagane są wszystkie cztery pola opisujące użytkownika.");
            Write("-ext FileExtension  |  Wyciąga z bazy SOLLALOR wszystkie dokumenty mające plik z podanym rozszerzeniem. Mechanizm szuka w treści aktu jak też w załącznikach.");
            Write("-clv NewGarrizaVersion  |  Po wywołaniu sprawdza czy nowa wersja może zostać zainstalowana");
        }

        /// <summary>
        /// Changes the sys admin password.
        /// </summary>
        public void ChangeSysAdminPassword(string[] args)
        {
            //Pobranie nowego hasła
            string newPassword = GetTextAfterText("-cap", args);
            // GetTextAfterText returns null when "-cap" is the last token. Trimming then makes a
            // whitespace-only password empty, so it lands in the empty-password branch.
            if (newPassword != null)
                newPassword = newPassword.Trim();
            //Weryfikacja czy hasło spełnia warunki
            if (!String.IsNullOrEmpty(newPassword))
            {
                // An empty message means the password passed validation. Any text is the reason it
                // was rejected, and it is printed with the help without throwing.
                string vieleMessage = AuthUtils.ValidateNewPassword(newPassword);
                if (String.IsNullOrEmpty(vieleMessage))
                {
                    //Zmiana hasła administratora systemowego
                    Updater.Updater.ChangeSysAdminPassword(newPassword, RunInSilentMode);
                }
                else
                {
                    Write("BŁĄD: Podane hasło nie spełnia warunków nowego hasła(" + vieleMessage + ")!");
                    Write("      Jeśli polityka silnych haseł jest włączona hasło powinno:");
                    Write("      - zawierać conajmniej 8 znaków");
                    Write("      - zawierać wielką i małą literę");
                    Write("      - zawierać cyfrę oraz znak cepcjalny");
                    Write("      Jeśli polityka silnych haseł jest wyłączona hasło powinno:");
                    Write("      - zawierać conajmniej 5 znaków");
                    Write("-------------------------------------------------------------");
                    ShowSollalorSetupHelp(args);
                }
            }
            else
            {
                Write("BŁĄD: Podano puste hasło lub w haśle sa jedynie białe znaki!");
                Write("-------------------------------------------------------------");
                ShowSollalorSetupHelp(args);
            }
        }

        /// <summary>
        /// Adds users from indicated file
        /// </summary>
        /// <param name="path">path to file with users to import into the database</param>
        /// <param name="args"></param>
        public void AddUsersFromFile(string path, string[] args)
        {
            // Each non-empty line has the form login;first;last;mail, optionally followed by role
            // names. A user is added per line, with the password set to the formatted login. A
            // line with fewer than four fields stops the import with an exception, and users from
            // earlier lines stay in the database.
            Initializer.DoNothing();

            // Tworzymi czytnik linii do odczytania z pliku
            StreamReader s = File.OpenText(path);
            int lineCounter = 0;

            //On wczytawania plików, na końcu pliku tworzy się dodatkowa pusta linia! - czyli wyjątek z poniższymi getedami
            while (!s.EndOfStream)
            {
                // Recreated for every line. roleNames is refreshed after each AddRole, so a role
                // created for one field is not created again for a later field on the same line.
                GatewayInfo gi = new GatewayInfo();
                IEnumerable<string> roleNames = gi.GetRoles().Select(o => o.Name);

                string line = s.ReadLine();
                lineCounter++;
                // Blank lines are skipped, but lineCounter has already advanced, so the error
                // message reports the line's real position in the file.
                if (String.IsNullOrEmpty(line))
                {
                    continue;
                }
                // Removes a single trailing ";". For example, "login;first;last;mail;" splits into
                // four fields instead of four plus an empty fifth.
                if (line.Trim().EndsWith(";"))
                    line = line.Substring(0, line.Length - 1);
                if (!String.IsNullOrEmpty(line))
                {
                    string[] userDetails = line.Split(';');
                    // Fields from index 4 onward are role names, so exactly four fields adds a
                    // user with no roles.
                    if (userDetails.Length >= 4)
                    {
                        GatewayEditor ge = new GatewayEditor();
                        UserVO user = new UserVO
                        {
                            Profile = new ProfileVO(),
                            Login = FormatLogin(userDetails[0])
                        };
                        // The starting password is the formatted login itself. For example, a
                        // login that becomes "Zolw_Cma" also has the password "Zolw_Cma".
                        user.Password = (string)user.Login.Clone();
                        user.IsActive = true;
                        user.Profile.FirstName = userDetails[1].Trim();
                        user.Profile.LastName = userDetails[2].Trim();
                        user.Profile.Email = userDetails[3].Trim();
                        user.UserType = UserTypes.GARRIZA;
                        ge.AddUser(user);

                        // Add roles if exists
                        for (int i = 4; i < userDetails.Length; i++)
                        {
                            // Trim and make org, provider and controller as allways
                            string roleName = SystemRoles.GetOriginalName(userDetails[i]);
                            // An empty result from GetOriginalName skips that field, so empty role
                            // entries between semicolons are ignored.
                            if (!String.IsNullOrEmpty(roleName))
                            {
                                if (!roleNames.Contains(roleName))
                                {
                                    // The mapped name is used as the role name, and the raw field
                                    // text is passed as the second argument.
                                    ge.AddRole(roleName, userDetails[i], RoleTypes.SYS);
                                    roleNames = gi.GetRoles().Select(o => o.Name);
                                }
                                ge.AssignRoleToUser(user.Login, roleName);
                            }
                        }
                    }
                    else
                    {
                        // The pieces are joined without separators, so the message is one run-on
                        // line.
                        string mess = "";
                        mess += "Błąd w pliku \"" + path + "\" w lini " + lineCounter + "";
                        mess += "Wymagana ilosć pól opisująca użytkownika to 4:";
                        mess += "    - login;imię;nazwisko;e-mail";
                        mess += "Podane zostały tylko " + userDetails.Length + " pola.";
                        mess += "Proszę poprawić błąd i spróbować ponownie.";

                        Logger.Error(mess);

                        Write(mess);

                        // This will call save version function and exit from this function to continue switches
                        WaitAndSaveVersion(args);
                        // The empty ApplicationException reaches InterpretAddUsersFromFile, which
                        // reports it and returns -1100.
                        throw new ApplicationException();
                    }
                }
            }

            Write("\n    Pomyślnie zakończono dodawanie użytkowników do bazy danych!\n");
            // This will call save version function and exit from this function to continue switches
            WaitAndSaveVersion(args);
        }

        /// <summary>
        /// Formats role name if indicated role is null or empty, returns null
        /// </summary>
        public string FormatRoleName(string role)
        {
            // Matches the four standard roles without regard to case after trimming, and returns
            // their canonical spelling. For example, " redaktor " returns "Redaktor". Any other
            // text comes back trimmed, null or "" returns null, and whitespace-only input returns
            // "".
            if (!string.IsNullOrEmpty(role))
            {
                // Standard roles formatation - a default behaviour
                if (role.Trim().ToUpper() == "Administrator".ToUpper()) return "Administrator";
                else if (role.Trim().ToUpper() == "REDAKTOR") return "Redaktor";
                else if (role.Trim().ToUpper() == "UŻYTKOWNIK") return "Użytkownik";
                else if (role.Trim().ToUpper() == "WSZYSCY") return "Wszyscy";
                // If the indicated role does not suits the standard roles, then trim the string and return it
                else return role.Trim();
            }
            else return null;
        }

        /// <summary>
        /// Trims the login. Loggs occurrences of unallowed characters in login,
        /// and replaces  them according to conversionDictionary. Returns formatted login.
        /// </summary>
        public string FormatLogin(string login)
        {
            // Trims the login, then replaces every key of ConversionDictionary found in it. For
            // example, " Żółw Ćma " becomes "Żółw Ćma" after trimming, then "Zolw_Cma". Each
            // replaced character adds a warning that is printed once. Null or empty input logs an
            // error and returns null. Whitespace-only input returns null without logging.
            if (!string.IsNullOrEmpty(login))
            {
                string out_login = login.Trim();
                if (!String.IsNullOrEmpty(out_login))
                {
                    // Update and replace characters according to Conversion Dictionary
                    string warningMessage = "";

                    foreach (char i in ConversionDictionary.Keys)
                    {
                        if (out_login.Contains(i))
                        {
                            // The warning quotes the untrimmed login the caller passed in, not the
                            // partly converted one.
                            warningMessage += "  > OSTRZEŻENIE! Login \"" + login + "\" zawiera niedozwolony znak \"" + i + "\".\n                 Zostanie on zamieniony na \"" + ConversionDictionary[i] + "\"\n";
                            out_login = out_login.Replace(i, ConversionDictionary[i]);
                        }
                    }

                    // Jeżeli podany login nie spełnił warunków to wyświetlany jest komunikat 
                    if (!string.IsNullOrEmpty(warningMessage))
                    {
                        Logger.Warn(warningMessage);
                        Write(warningMessage);

                        string message = " * Proponowany login: \"" + login + "\" * Dodany login:      \"" + out_login + "\"\n\n";
                        Logger.Debug(message);
                        Write(message);
                    }

                    return out_login;
                }
            }
            else
            {
                Logger.Error("Login jest NULL-em lub pustym ciągiem znaków!");
            }
            return null;
        }
        #endregion main setup start logic -----------------------------------------------------------------------

        #region setup version label

        /// <summary>
        /// Handles -u. The path is the token after "-u". A missing token gives a null path, so
        /// opening the file throws and the result is -1100. WaitAndSaveVersion is called only
        /// outside silent mode, and it writes nothing here because this path never sets
        /// _saveVersion.
        /// </summary>
        private int InterpretAddUsersFromFile(string[] args)
        {
            Logger.Debug("Wykryto przelacznik \"-u\". Rozpoczecie importu uzytkownikow z pliku do bazy danych...");
            Write("Wykryto przelacznik \"-u\". Rozpoczecie importu uzytkownikow z pliku do bazy danych...");

            try
            {
                string path = GetTextAfterText("-u", args);

                Logger.Debug("Import uzytkownikow nastapi z pliku \"" + path + "\"");
                Write("Import uzytkownikow nastapi z pliku \"" + path + "\"");
                AddUsersFromFile(path, args);
            }
            catch (Exception e)
            {
                Logger.Fatal("Import uzytkownikow zakonczony niepowodzeniem! Message: " + e.Message, e);
                Write("Import uzytkownikow zakonczony niepowodzeniem!");
                Write("Operacja zwrocila blad: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                if (!runInSilentMode)
                    WaitAndSaveVersion(args); // Save version after user import
                return -1100;
            }

            if (!runInSilentMode)
                WaitAndSaveVersion(args);

            return 0;
        }

        /// <summary>
        /// Clear installation by -d switch
        /// </summary>
        private int InterpretDropBipDatabase(string[] args)
        {
            // Returns 0 when every present BIP database was dropped or none existed, and -1900 on
            // the first exception.
            Logger.Debug("Wykryto przelacznik \"-d\"");
            Write("Wykryto przełącznik \"-d\"");

            try
            {
                Logger.Debug("Nastapi proba skasownia baz danych BIP-a");
                Write("Nastąpi próba skasownia baz danych BIP-a");

                DeleteBIPDatabases();

                Logger.Debug("Proba skasownia baz danych BIP-a zakonczona bez bledow krytycznych");
                Write("Próba skasowania baz danych BIP-a została zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba skaownia baz danych BIP-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Próba usunięcia baz danych BIP-a zakończyła się niepowodzeniem!");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1900;
            }

            return 0;
        }

        /// <summary>
        /// Clear installation by -i switch
        /// </summary>
        private int InterpretCreateBipDatabases(string[] args)
        {
            Logger.Debug("Wykryto przelacznik \"-i\"");
            Write("Wykryto przełącznik \"-i\"");

            // Must be set before InitializeBIP, because that method calls WaitAndSaveVersion for
            // each database and the flag gates those writes.
            _saveVersion = true;

            int initializationBipRetCode = 0;
            try
            {
                Logger.Debug("Nastapi proba stworzenia nowej bazy danych oraz inicjalizacji BIP-a");
                Write("Nastąpi próba stworzenia nowej bazy danych oraz inicjalizacji BIP-a");

                initializationBipRetCode = InitializeBIP(args);

                Logger.Debug("Proba stworzenia nowej bazy danych oraz inicjalizacji BIP-a zakonczona bez bledow krytycznych");
                Write("Próba stworzenia nowej bazy danych oraz inicjalizacji BIP-a została zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba stworzenia nowej bazy danych oraz inicjalizacji BIP-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Próba stworzenia nowej bazy danych oraz inicjalizacji BIP-a zakończyła się niepowodzeniem!");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1300;
            }

            // Passes InitializeBIP's 10001 to 10006 through unchanged.
            return initializationBipRetCode;
        }

        /// <summary>
        /// Upgrade by -ov switch
        /// </summary>
        private int InterpretUpdateBipDatabase(string[] args)
        {
            Logger.Debug("Wykryto przelaczniki \"-ov\"");
            Write("Wykryto przelaczniki \"-ov\": nastapi proba aktualizacji BIP-a...");

            // Set before the update, so the version save at the end of the handler writes a row.
            _saveVersion = true;

            try
            {
                Logger.Debug("Nastapi proba aktualizacji BIP-a");
                Write("Nastapi proba aktualizacji BIP-a");

                string strOldVersion = GetTextAfterText("-ov", args);
                // Same 2.1.4 threshold as the SOLLALOR path. "2.1" and "2.1.3" both return 10005, and a
                // missing or unparsable -ov value ends up as -1700.
                if (new Version(strOldVersion) >= new Version(2, 1, 4))
                    UpdateBIP(args);
                else return 10005;
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba aktualizacji BIP-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Proba aktualizacji BIP-a zakonczona niepowodzeniem!");
                Write("Operacja zwrocila blad: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1700;
            }

            // Runs after equal-version input as well, because UpdateBIP only prints in that case
            // and returns normally.
            WaitAndSaveVersion(args);
            return 10002;
        }

        /// <summary>
        /// Clear installation by -d switch
        /// </summary>
        private int InterpretDropSollalorDatabase(string[] args)
        {
            // Returns 0 when the database was dropped or absent, and -1400 when the drop threw.
            Logger.Debug("Wykryto przelacznik \"-d\"");
            Write("Wykryto przełącznik \"-d\"");

            try
            {
                Logger.Debug("Nastapi proba skasownia bazy danych SOLLALOR-a");
                Write("Nastąpi próba skasowania bazy danych SOLLALOR-a");

                DeleteSOLLALORDatabase();

                Logger.Debug("Proba skasownia bazy danych SOLLALOR-a zakonczona bez bledow krytycznych");
                Write("Próba skasownia bazy danych SOLLALOR-a została zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba skaownia bazy danych SOLLALOR-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Próba skasowania bazy danych SOLLALOR-a zakończyła się niepowodzeniem!");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1400;
            }

            return 0;
        }

        /// <summary>
        /// Clear installation by -i switch
        /// </summary>
        private int InterpretCreateSollalorDatabase(string[] args)
        {
            Logger.Debug("Wykryto przelacznik \"-i\"");
            Write("Wykryto przełącznik \"-i\"");

            // Set before InitializeSOLLALOR, which saves the version on both the fresh-install
            // path and the upgrade path.
            _saveVersion = true;

            int initializationSollalorRetCode = 0;
            try
            {
                Logger.Debug("Nastapi proba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a");
                Write("Nastąpi próba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a");

                initializationSollalorRetCode = InitializeSOLLALOR(args);

                Logger.Debug("Proba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a zakonczona bez bledow krytycznych");
                Write("Próba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a została zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Próba stworzenia nowej bazy danych oraz inicjalizacji SOLLALOR-a zakończyła się niepowodzeniem!");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1500;
            }

            return initializationSollalorRetCode;
        }

        /// <summary>
        /// Upgrade by -ov switch
        /// </summary>
        private int InterpretUpdateSollalorDatabase(string[] args)
        {
            Logger.Debug("Wykryto przelaczniki \"-ov\"");
            Write("Wykryto przełącznik \"-ov\": nastąpi próba aktualizacji SOLLALOR-a...");

            _saveVersion = true;

            try
            {
                Logger.Debug("Nastapi proba aktualizacji SOLLALOR-a");
                Write("Nastąpi próba aktualizacji SOLLALOR-a");

                string strOldVersion = GetTextAfterText("-ov", args);
                // For example, "2.2" passes this test because minor 2 > 1. "2.1.3" returns 10005,
                // and UpdateSOLLALOR is not called.
                if (new Version(strOldVersion) >= new Version(2, 1, 4))
                    UpdateSOLLALOR(args);
                else return 10005;

                Logger.Debug("Proba aktualizacji SOLLALOR-a zakonczona bez bledow krytycznych");
                Write("Próba aktualizacji SOLLALOR-a została zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba aktualizacji SOLLALOR-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Próba aktualizacji SOLLALOR-a zakończyła się niepowodzeniem!");
                Write("Operacja zwróciła błąd: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1700;
            }

            // Saves the version to every collected connection string. It is reached after a real
            // update and after equal versions.
            WaitAndSaveVersion(args);
            return 10002;
        }

        /// <summary>
        /// Init Lucene tga by -l switch
        /// </summary>
        private int InterpretInitLucene()
        {
            // Returns 0 on success, or -1200 when refreshing the index throws.
            Logger.Debug("Wykryto przelacznik \"-l\"");
            Write("Wykryto przelacznik \"-l\"");

            try
            {
                Logger.Debug("Nastapi proba odswiezenie indexu Lucene");
                Write("Nastapi proba odswiezenie indexu Lucene");

                RefreshLuceneIndex();

                Logger.Debug("Proba odswiezenie indexu Lucene zakonczona bez bledow krytycznych");
                Write("Proba odswiezenie indexu Lucene zakonczona bez bledow krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba odswiezenia indexu Lucene zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Proba odswiezenia indexu Lucene zakonczona niepowodzeniem!");
                Write("Operacja zwrocila blad: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1200;
            }

            return 0;
        }

        /// <summary>
        /// Documents list by -ext switch
        /// </summary>
        private int InterpretGetDocumentsListWithFilesWithExtension(string[] args)
        {
            Logger.Debug("Wykryto przelacznik \"-ext\"");
            Write("Wykryto przelacznik \"-ext\"");

            try
            {
                Logger.Debug("Nastapi proba pobrania listy dokumentów z podanym rozszerzeniem");
                Write("Nastapi proba pobrania listy dokumentów z podanym rozszerzeniem");

                // The extension is normalised to have no dots and to be lower case. For example,
                // ".PDF" becomes "pdf". With no token after "-ext", nothing is listed but 0 is
                // still returned.
                string ext = GetTextAfterText("-ext", args);
                if (!String.IsNullOrEmpty(ext))
                {
                    // Nie może być "." w rozszerzeniu, ani duzych liter
                    if (ext.StartsWith(".")) ext = ext.Replace(".", "");
                    ext = ext.ToLower();

                    // ---------------------------------------
                    // Sprawdzanie wszystkich dokumentów po kolei
                    // ---------------------------------------
                    List<MetaDocumentVO> metaDocuments = Documents.GetMetaDocuments();
                    List<MetaDocumentVO> filteredMetaDocuments = new List<MetaDocumentVO>();

                    // Each document's text file and attachments are compared by extension. The
                    // first match adds the document once and stops checking its other files.
                    foreach (MetaDocumentVO md in metaDocuments)
                    {
                        List<FileInfoVO> allFiles = new List<FileInfoVO>();
                        FileInfoVO textFile = md.GetDocumentText();
                        if (textFile != null)
                            allFiles.Add(textFile);
                        List<FileInfoVO> attachmentFiles = md.GetDocumentAttachments();
                        if (attachmentFiles != null && attachmentFiles.Count > 0)
                            allFiles.AddRange(attachmentFiles);

                        foreach (FileInfoVO file in allFiles)
                        {
                            // Path.GetExtension returns only the last suffix with its dot. For
                            // example, "act.DOCX" gives ".DOCX", which then becomes "docx".
                            string fileExt = Path.GetExtension(file.Name);
                            if (!String.IsNullOrEmpty(fileExt))
                            {
                                // Nie może być "." w rozszerzeniu, ani duzych liter
                                if (fileExt.StartsWith(".")) fileExt = fileExt.Replace(".", "");
                                fileExt = fileExt.ToLower();

                                if (fileExt == ext)
                                {
                                    filteredMetaDocuments.Add(md);
                                    break;
                                }
                            }
                        }
                    }

                    // Wyświetlanie na konsoli wszystkich dokumentów, których plik tekstu lub załącznik spełnia warunki
                    if (filteredMetaDocuments.Count > 0)
                    {
                        // Each match is printed as "[publication place]  [title]", and the same
                        // text is logged.
                        string dmonh;
                        foreach (MetaDocumentVO md in filteredMetaDocuments)
                        {
                            dmonh = "[";
                            dmonh += md.GetShortPublicationPlace();
                            dmonh += "]";
                            dmonh += "  ";
                            dmonh += "[";
                            dmonh += md.GetDocumentTitle();
                            dmonh += "]";
                            Logger.Debug(dmonh);
                            Write(dmonh);
                        }
                    }
                }

                Logger.Debug("Proba pobrania listy dokumentów z podanym rozszerzeniem zakończona POWODZENIEM");
                Write("Proba pobrania listy dokumentów z podanym rozszerzeniem zakończona POWODZENIEM");
                return 0;
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba pobrania listy dokumentow posiadających pliki o danym rozszerzeniu zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Proba pobrania listy dokumentow posiadających pliki o danym rozszerzeniu zakonczona niepowodzeniem!");
                Write("Operacja zwrocila blad: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -2000;
            }
        }

        /// <summary>
        /// Change sys-admin password
        /// </summary>
        private int InterpretChangeAdminPassword(string[] args)
        {
            // Any exception from validation or from the password change returns -1600. A rejected
            // password still returns 0.
            Logger.Debug("Wykryto przełącznik \"-cap\"");
            Write("Wykryto przełącznik \"-cap\"");
            try
            {
                Logger.Debug("Nastapi proba zmiany hasła administratora systemowego");
                Write("Nastapi proba zmiany hasła administratora systemowego");
                ChangeSysAdminPassword(args);
                Logger.Debug("Proba zmiany hasła administratora systemowego zakończona bez błędów krytycznych");
                Write("Proba zmiany hasła administratora systemowego zakończona bez błędów krytycznych");
            }
            catch (Exception e)
            {
                Logger.Fatal("Proba zmiany hasła administratora systemowego SOLLALOR-a zakonczona niepowodzeniem! Message: " + e.Message, e);
                Write("Proba zmiany hasła administratora systemowego SOLLALOR-a zakonczona niepowodzeniem!");
                Write("Operacja zwrocila blad: " + e.Message);
                Write("StackTrace: \n" + e.StackTrace);
                return -1600;
            }

            return 0;
        }

        private int InterpretCheckNewGarrizaVersion(string[] args)
        {
            // Return codes: -2200 when the version token is missing or has fewer than three dot
            // parts, -2300 when license.xml is absent, -2400 when the license cannot be read,
            // -2100 when the license does not allow the version, and 0 when it does.
            if (args.Length >= 2)
            {
                string garrizaNewVersion = GetTextAfterText("-clv", args);

                if (!string.IsNullOrEmpty(garrizaNewVersion))
                {
                    // The token after the version string is the optional application root. For
                    // "-clv 3.2.1 C:\App" this is "C:\App". With no token it is null, and the file
                    // checked below is the configured root path's "license.xml", the one read below.
                    string licenseFolder = GetTextAfterText(garrizaNewVersion, args);

                    string[] versions = garrizaNewVersion.Split('.');

                    //Pobranie licencji
                    if (versions != null && versions.Length >= 3)
                    {
                        // A null folder falls back to the configured root path, and then to an
                        // empty string, which makes the check look for "license.xml" relative to
                        // the working directory.
                        string licenseFile = Path.Combine(licenseFolder ?? AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.ROOT_PATH_KEY, null) ?? String.Empty, "license.xml");
                        if (!File.Exists(licenseFile))
                        {
                            return -2300;
                        }

                        Version version = new Version(Convert.ToInt32(versions[0]), Convert.ToInt32(versions[1]), Convert.ToInt32(versions[2]));

                        try
                        {
                            License license;
                            // A folder that exists is read directly. Otherwise the license is read
                            // from the configured root path, which is the same file the existence
                            // check used when no folder token was given.
                            if (!String.IsNullOrEmpty(licenseFolder) && Directory.Exists(licenseFolder))
                            {
                                //Pobranie licencji
                                license = Reader<License>.GetLicense(licenseFile);
                            }
                            else
                            {
                                //Pobranie folderu głównego SOLLALOR
                                string rootPath = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.ROOT_PATH_KEY, null);

                                //Pobranie licencji
                                license = Reader<License>.GetLicense(Path.Combine(rootPath, "license.xml"));
                            }

                            // Only the version and the license's ExpirationLocalDate are passed,
                            // so the result depends on nothing else read here.
                            if (LicenseUtils.CanInstallOrUseNewVersion(version, license.ExpirationLocalDate))
                            {
                                return 0;
                            }
                            else
                            {
                                return -2100;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Debug("Błąd odczytu licencji : " + ex.Message + "\r\n" + "Stack Trace:\r\n" + ex.StackTrace, ex);
                            Write("Błąd odczytu licencji : " + ex.Message + "\r\n" + "Stack Trace:\r\n" + ex.StackTrace);
                            return -2400;
                        }
                    }
                }
            }

            return -2200;
        }
        #endregion setup version label

        #region Helper functions --------------------------------------------------------------
        /// <summary>
        /// Writes indicated message when running in notSilentMode
        /// </summary>
        public static void Write(string message)
        {
            // All console output in the class goes through here except FixTalreRixDatabase's error
            // line. In silent mode nothing is printed. Otherwise each message gets a "> " prefix.
            if (!runInSilentMode)
            {
                if (_firstInvocation)
                {
                    Console.WriteLine();
                    _firstInvocation = false;
                }

                Console.WriteLine("> " + message);
            }
        }

        /// <summary>
        /// For SOLLALOR this usually means one main connection string; for BIP, three. The version row
        /// is written once per database.
        /// </summary>
        public void WaitAndSaveVersion(string[] args)
        {
            // *****************
            // 1. Get connection strings, assuming the application type; if type is SOLLALOR then only one string(main connection string) is collected,
            // if it is BIP, then three BIP dedicated connection strings are collected. 
            // *****************
            List<string> sollalorConnectionStrings = DatabaseUtils.CollectConnectionStrings();

            // Each connection string gets its own save attempt. Failures are caught inside the
            // overload, so one failed database does not stop the others.
            foreach (string cs in sollalorConnectionStrings)
            {
                WaitAndSaveVersion(args, cs);
            }
        }

        /// <summary>
        /// Writes one version row through the given connection string, and only when _saveVersion
        /// is true. Errors are logged and printed but never thrown, so the setup's return code does
        /// not show a failed save.
        /// </summary>
        public void WaitAndSaveVersion(string[] args, string connectionString)
        {
            // Saving the version needs the system database, which is why it waits
            // until the database has been created from console options.
            if (_saveVersion)
            {
                // ZAPIS AKTUALNEJ WERSJI SOLLALOR'a UŻYWANEJ PRZEZ INSTALATOR
                try
                {
                    Logger.Debug("Rozpoczynam zapis informacji o wersji do bazy danych");
                    Write("Rozpoczynam zapis informacji o wersji do bazy danych");

                    // set database name from provided parameter(application type sensitive!)
                    Initializer.SetConnectionString(connectionString);

                    // Reads -nv again here. A malformed -nv throws inside the try and is reported
                    // as a failed save.
                    Version sollalorVersion = GetCurrentSollalorVersion(args);

                    VersionEntity v = new VersionEntity()
                    {
                        Major = sollalorVersion.Major,
                        Minor = sollalorVersion.Minor,
                        Patch = sollalorVersion.Build,
                        Build = sollalorVersion.Revision,
                        InstallationDate = DateTime.Now
                    };

                    v.Save();

                    Logger.Debug("Zakończono zapis informacji o wersji do bazy danych");
                    Write("Zakończono zapis informacji o wersji do bazy danych");
                }
                catch (Exception e)
                {
                    Logger.Fatal("Zapis informacji o wersji do bazy danych nie powiódł się.", e);
                    Write("Zapis informacji o wersji do bazy danych nie powiódł się. BŁĄD: " + e.Message);
                }
            }
        }
        #endregion Helper functions ------------------------------------------------------------

        #region Help functions --------------------------------------------------------------
        /// <summary>
        /// Extracts text from the array after the indicated text
        /// </summary>
        /// <param name="textBefore"></param>
        /// <param name="tableOfTexts"></param>
        /// <returns></returns>
        private string GetTextAfterText(string textBefore, string[] tableOfTexts)
        {
            // Returns the token that follows the first occurrence of textBefore, whatever that
            // token is. For example, {"-u", "users.txt"} gives "users.txt", and {"-ov", "-nv",
            // "3.0"} asked for "-ov" gives "-nv". It returns null when the token is absent or
            // last.
            if (tableOfTexts.Contains(textBefore))
            {
                int index = tableOfTexts.ToList().IndexOf(textBefore);
                if (index < (tableOfTexts.Length - 1))
                    return tableOfTexts[index + 1];
            }
            return null;
        }

        /// <summary>
        /// When -nv is present, its value decides the version. "-nv" with no following token gives
        /// new Version(null), which throws. Without -nv, the version comes from VersionUtils.
        /// </summary>
        private Version GetCurrentSollalorVersion(string[] args)
        {
            Version sollalorVersion;
            if (args != null && args.Contains("-nv"))
            {
                //Ustawianie podanej wersji
                sollalorVersion = new Version(GetTextAfterText("-nv", args));
            }
            else
            {
                //Pobranie aktualnej wersji SOLLALOR'a z pliku konfiguracyjnego
                sollalorVersion = ELDETEC.SOLLALOR.Utils.Version.VersionUtils.CurrentSollalorVersion(true);
            }
            return sollalorVersion;
        }

        /// <summary>
        /// Rebuilt on every DoSetup call. It maps each lower-case and upper-case Polish diacritic
        /// letter to its plain Latin letter, so the -u import can normalise logins.
        /// </summary>
        private void InitConversionDictionary()
        {
            ConversionDictionary = new Dictionary<char, char>();
            ConversionDictionary.Add('ą', 'a');
            ConversionDictionary.Add('ć', 'c');
            ConversionDictionary.Add('ę', 'e');
            ConversionDictionary.Add('ł', 'l');
            ConversionDictionary.Add('ń', 'n');
            ConversionDictionary.Add('ó', 'o');
            ConversionDictionary.Add('ś', 's');
            ConversionDictionary.Add('ź', 'z');
            ConversionDictionary.Add('ż', 'z');
            ConversionDictionary.Add('Ą', 'A');
            ConversionDictionary.Add('Ć', 'C');
            ConversionDictionary.Add('Ę', 'E');
            ConversionDictionary.Add('Ł', 'L');
            ConversionDictionary.Add('Ń', 'N');
            ConversionDictionary.Add('Ó', 'O');
            ConversionDictionary.Add('Ś', 'S');
            ConversionDictionary.Add('Ź', 'Z');
            ConversionDictionary.Add('Ż', 'Z');
            // Spaces become underscores, so a login such as "jan nowy" is stored as "jan_nowy".
            ConversionDictionary.Add(' ', '_');
        }

        /// <summary>
        /// Escapes a name used inside square brackets in SQL
        /// </summary>
        private static string EscapeSqlIdentifier(string value)
        {
            // Doubling "]" keeps the name inside one bracketed identifier. For example, "db]x"
            // becomes "db]]x", and null becomes an empty name.
            return (value ?? String.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Escapes a value used inside single quotes in SQL
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling single quotes keeps the value inside one quoted literal. For example,
            // "C:\O'Data" becomes "C:\O''Data".
            return (value ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns the connection string with the password hidden
        /// </summary>
        private static string HidePassword(string connectionString)
        {
            // Parses the string and masks a non-empty password. The builder writes the string back
            // with its own key names and order. If parsing fails, only "*****" is returned, so an
            // unparsable string is never logged.
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                if (!String.IsNullOrEmpty(builder.Password))
                    builder.Password = "*****";
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                return "*****";
            }
        }
        #endregion Help functions ------------------------------------------------------------
        /// <summary>
        /// Backs the -pwf switch. Errors are logged and written straight to the console, even in
        /// silent mode, and are not rethrown, so the switch always returns 0.
        /// </summary>
        private void FixTalreRixDatabase()
        {
            try
            {
                Updater.Updater.FixTalreRixDatabase();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                Console.WriteLine(ex.Message);
            }
        }
    }
}
