/*
 * Copies data from the main database into a remote PSI database, using an HTTP handshake with the
 * configured BIP page to open and close each transfer. A run in UpdateBip is either called
 * directly or started once by the timer that RequestBipUpdate restarts. It sends TEST, then
 * START_DATA_TRANSFER, and uses the decrypted reply as the PSI connection string. It then cleans
 * tables, copies the configured tables, reconciles file rows, and ends with END_DATA_TRANSFER or
 * ERROR_DURING_REPLICATION, which clears that string. Every request carries a token, operation and
 * version, and each reply is decrypted and searched for error markers, which become exceptions.
 * All state is static and shared: statuses, connection string, request timestamp and cached delay.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Timers;
using log4net;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.VO.Enums;
using System.Data.SqlClient;

namespace ELDETEC.SOLLALOR.Replicator
{
    /// <summary>
    /// This class allows connection to PSI and replication data to PSI database
    /// 
    /// Active if the BIP address parameter is set in the configuration
    /// </summary>
    public static class SollalorSideReplicator
    {
        /// <summary>
        /// Logged, and returned by UpdateBip and TestBipConnection when Enabled is false, so
        /// callers can compare against it.
        /// </summary>
        public const string BIP_DISABLED = "Disabled";
        /// <summary>
        /// Added to the configured address after its slashes are trimmed; see BipAddress.
        /// </summary>
        public const string BIP_REQUESTS_PAGE = "/Bip.aspx";

        /// <summary>
        /// Created only by the static constructor, and only when the application type is SOLLALOR
        /// and a BIP address is configured; otherwise it stays null. Its Elapsed handler stops it
        /// first, so a started timer fires once rather than repeatedly.
        /// </summary>
        private static readonly System.Timers.Timer TIMER;

        /// <summary>
        /// Cleared by the static constructor when no BIP address is configured; RequestBipUpdate,
        /// UpdateBip, SecondsTillNextBipUpdate and TestBipConnection check it first.
        /// </summary>
        public static bool Enabled = true;

        /// <summary>
        /// Delay in milliseconds, read once from configuration and cached; the configured value is
        /// in seconds. A positive value is multiplied by 1000, so "30" gives 30000. Zero and
        /// negatives are kept as they are, so -1 stays -1 and RequestBipUpdate can treat it as no
        /// scheduled update. A non-numeric value makes Convert.ToInt32 throw on every access,
        /// because the cache is never filled.
        /// </summary>
        public static int BipUpdateDelay
        {
            get
            {
                if (_bipUpdateDelay == int.MinValue)
                {
                    string delay = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.BIP_UPDATE_DELAY_KEY);
                    int delayNum = Convert.ToInt32(delay);
                    if (delayNum > 0)
                    {
                        _bipUpdateDelay = (delayNum * 1000);
                    }
                    else
                    {
                        _bipUpdateDelay = delayNum;
                    }
                }
                return _bipUpdateDelay;
            }
        }

        /// <summary>
        /// int.MinValue marks the delay as not yet loaded; BipUpdateDelay replaces it on first
        /// read.
        /// </summary>
        private static int _bipUpdateDelay = int.MinValue;
        /// <summary>
        /// Set when RequestBipUpdate starts the timer; SecondsTillNextBipUpdate measures the
        /// remaining wait from it.
        /// </summary>
        static DateTime _requestStarted;
        static ILog _logger;

        /// <summary>
        /// Supplies the documents whose file fields decide which file rows the PSI database should
        /// hold.
        /// </summary>
        public delegate List<MetaDocumentVO> GetDocuments(FilterCarrierVO filter);

        /// <summary>
        /// Must be assigned before an update run reaches SendMissingData. Invoking it while null
        /// throws NullReferenceException, which UpdateBip records as a failed run.
        /// </summary>
        private static GetDocuments _getDocumentsInstance;

        public static GetDocuments GetDocumentsInstance
        {
            get { return _getDocumentsInstance; }
            set { _getDocumentsInstance = value; }
        }

        /// <summary>
        /// Written by the constructor, HttpConnection and UpdateBip. UpdateBip also reads it as a
        /// signal: the connection check counts as failed when it changed this value.
        /// </summary>
        private static string _lastUpdateStatus;

        public static string LastUpdateStatus
        {
            get { return _lastUpdateStatus; }
            private set { _lastUpdateStatus = value; }
        }

        /// <summary>
        /// Set by HttpConnection to the connected string once a response arrives, or to the
        /// connection-error string when the request fails; TestBipConnection returns it.
        /// </summary>
        private static string _connectionStatus;

        public static string ConnectionStatus
        {
            get { return _connectionStatus; }
            private set { _connectionStatus = value; }
        }

        #region Properties
        /// <summary>
        /// Read from configuration on every access, and throws if the main connection string key is
        /// missing.
        /// </summary>
        private static string SollalorConnectionString
        {
            get
            {
                return AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
            }
        }

        /// <summary>
        /// Holds the decrypted reply to START_DATA_TRANSFER, which serves as the PSI connection
        /// string. It is non-null only between StartDataTransfer and EndDataTransfer, so
        /// CleanTables, SendData and SendMissingData must run inside that window.
        /// </summary>
        private static string _bipConnectionString;

        private static string BipConnectionString
        {
            get { return _bipConnectionString; }
            set { _bipConnectionString = value; }
        }

        /// <summary>
        /// Read on every access. Slashes are trimmed from both ends before the page is added, so
        /// "x/y/" and "x/y" both become "x/y/Bip.aspx".
        /// </summary>
        private static string BipAddress
        {
            get
            {
                string ret = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.BIP_ADDRESS_KEY);
                ret = ret.Trim('/') + BIP_REQUESTS_PAGE;
                return ret;
            }
        }

        /// <summary>
        /// Created lazily; the static constructor's first log call creates it.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(SollalorSideReplicator)));
            }
        }
        #endregion

        #region static constructor
        /// <summary>
        /// Runs once, on first use of the class, and sets nothing up outside the SOLLALOR
        /// application type. Exceptions from the startup connection test are logged and swallowed,
        /// because an exception escaping a static constructor leaves the type unusable for the rest
        /// of the process.
        /// </summary>
        static SollalorSideReplicator()
        {
            Logger.Debug("START > SollalorSideReplicator()");
            if (CurrentApplication.Type == ApplicationType.SOLLALOR)
            {
                Logger.Debug("Application type = SOLLALOR");
                // Looked up with an empty default, so a missing key disables replication instead
                // of throwing.
                if (!string.IsNullOrEmpty(AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.BIP_ADDRESS_KEY, string.Empty)))
                {
                    Logger.Debug("BIP address is set");
                    TIMER = new System.Timers.Timer();
                    TIMER.Elapsed += TimerElapsed;
                    Logger.Debug("LastUpdateStatus = \"Nieznany\";");
                    LastUpdateStatus = "Nieznany";

                    Logger.Debug("CALL > CheckConnection()");
                    try
                    {
                        // false keeps the library's default request timeouts, so a startup test
                        // against an unreachable server does not wait up to six hours.
                        CheckConnection(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message, ex);
                    }
                }
                else
                {
                    Enabled = false;
                }

                if (Enabled)
                    Logger.Debug("Replikator jest włączony: " + Enabled);
                else
                    Logger.Debug("Replikator jest wyłączony: " + Enabled);
            }
            Logger.Debug("END > SollalorSideReplicator()");
        }
        #endregion

        #region private static void CheckForErrors(string response)
        /// <summary>
        /// Searches the decrypted reply for known server error markers and throws a plain Exception
        /// whose message is the marker. The checks run in the order shown, so a reply containing
        /// two markers reports the first. The exception is not caught in HttpConnection and reaches
        /// its caller.
        /// </summary>
        private static void CheckForErrors(string response)
        {
            Logger.Debug("START > CheckForErrors(response)");
            if (response.Contains("Previous replication has not finished yet"))
            {
                Logger.Error("END > CheckForErrors(): ERROR = \"Previous replication has not finished yet\"");
                throw new Exception("Previous replication has not finished yet");
            }

            if (response.Contains("No replication to end"))
            {
                Logger.Error("END > CheckForErrors(): ERROR = \"No replication to end\"");
                throw new Exception("No replication to end");
            }

            if (response.Contains("INVALID_VERSION"))
            {
                Logger.Error("END > CheckForErrors(): ERROR = \"INVALID_VERSION\"");
                throw new Exception("INVALID_VERSION");
            }

            if (response.Contains("INVALID_AUTHORIZATION_TOKEN"))
            {
                Logger.Error("END > CheckForErrors(): ERROR = \"INVALID_AUTHORIZATION_TOKEN\"");
                throw new Exception("INVALID_AUTHORIZATION_TOKEN");
            }

            if (response.Contains("ERROR_DURING_REPLICATION"))
            {
                Logger.Error("END > CheckForErrors(): ERROR = \"ERROR_DURING_REPLICATION\"");
                throw new Exception("ERROR_DURING_REPLICATION");
            }
            Logger.Debug("END > CheckForErrors(response): NO ERRORS");
        }
        #endregion

        #region private static void CleanTables()
        /// <summary>
        /// Passes the PSI connection string to Replicator.Clean, so it needs an open data transfer.
        /// </summary>
        private static void CleanTables()
        {
            Logger.Debug("START > CleanTables()");
            Logger.Debug("CALL > Replicator.Clean(BipConnectionString)");
            Replicator.Clean(BipConnectionString);
            Logger.Debug("END > CleanTables()");
        }
        #endregion

        #region private static void SendData()
        /// <summary>
        /// Copies the tables in Replicator.TABLE_NAMES from the main connection to the PSI
        /// connection with a null filter argument. UpdateBip runs it after CleanTables.
        /// </summary>
        private static void SendData()
        {
            Logger.Debug("START > SendData()");
            Logger.Debug("CALL > Replicator.ReplicateTables(\"" + Replicator.TABLE_NAMES + "\", SollalorConnectionString, BipConnectionString, null)");
            Replicator.ReplicateTables(Replicator.TABLE_NAMES, SollalorConnectionString, BipConnectionString, null);
            Logger.Debug("END > SendData()");
        }
        #endregion
        
        #region private static void SendMissingData()
        /// <summary>
        /// Reconciles the PSI [File] table with the files that published documents reference. It
        /// collects IDs on both sides, copies rows whose IDs are referenced but absent from PSI,
        /// and deletes PSI rows that no document references. For example, referenced {A, B} against
        /// PSI {B, C} copies A and deletes C.
        /// </summary>
        private static void SendMissingData()
        {
            Logger.Debug("START > SendMissingData()");
            
            List<Guid> psiFileIDs = new List<Guid>();
            List<Guid> garrizaFileIDs = new List<Guid>();

            Logger.Debug("Get File IDs from PSI: BEGIN");
            using (SqlConnection conn = new SqlConnection(BipConnectionString))
            {
                try
                {
                    conn.Open();

                    Logger.Debug("CALL > commandSourceData = new SqlCommand(\"SELECT ID FROM [File]\", \"" + conn + "\")" );
                    SqlCommand commandSourceData = new SqlCommand("SELECT ID FROM [File]", conn);

                    Logger.Debug("CALL > commandSourceData.ExecuteReader()");
                    // Each ID must be a non-null uniqueidentifier; a DBNull or any other type
                    // makes the Guid cast throw, which aborts the whole run through UpdateBip's
                    // error path. The reader is closed together with the connection.
                    SqlDataReader reader = commandSourceData.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            Logger.Debug(((Guid)reader["ID"]).ToString());
                            psiFileIDs.Add((Guid)reader["ID"]);
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            Logger.Debug("Get File IDs from PSI: END");

            Logger.Debug("Get File IDs from GARRIZA: BEGIN");
            // Only published SollalorDocument documents count. Files attached to any other document kind are
            // treated as absent from the main database.
            FilterCarrierVO fc = new FilterCarrierVO()
            {
                Kinds = new List<MetaDocumentTypeVO>() {new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument) },
                BipPublished = new List<bool>() { true }
            };

            Logger.Debug("FilterCarrierVO = " + fc);

            // Calls the assigned delegate; see GetDocumentsInstance.
            List<MetaDocumentVO> msgsToReplicate = GetDocumentsInstance(fc);
            Logger.Debug("Number of documents: " + msgsToReplicate.Count);
            foreach (MetaDocumentVO mdVo in msgsToReplicate)
            {
                // Only fields of type File or FileList carry files. Their Value is cast to a
                // list of file descriptors, which is assumed to be non-null.
                foreach (var field in mdVo.Fields)
                {
                    if (field.AssignedDefinedField.Prototype.Type == DefinedFieldType.File ||
                        field.AssignedDefinedField.Prototype.Type == DefinedFieldType.FileList)
                    {
                        foreach (FileInfoVO fileInfoVo in (List<FileInfoVO>)field.Value)
                        {
                            Logger.Debug("Add file with ID = " + fileInfoVo.ID);
                            garrizaFileIDs.Add(fileInfoVo.ID);
                        }
                    }
                }
            }
            Logger.Debug("Get File IDs from GARRIZA: END");


            // Except returns distinct values, so a file referenced by several documents appears
            // only once in either list.
            List<Guid> ListDifferentFileIdLBDPSI = garrizaFileIDs.Except(psiFileIDs).ToList();
            List<Guid> ListDifferentFileIdPSILBD = psiFileIDs.Except(garrizaFileIDs).ToList();

            Logger.Debug("Send files to PSI: BEGIN");
            if (ListDifferentFileIdLBDPSI.Count > 0)
            {
                // Builds one OR chain over all missing IDs, braces included. For two IDs A and B
                // the text is "SELECT * FROM [File] WHERE  ID='{A}' OR  ID='{B}'". The Count check
                // above keeps the WHERE clause from being empty.
                StringBuilder sqlReplicateFilesQuery = new StringBuilder(@"SELECT * FROM [File] WHERE ");
                for (int i = 0; i < ListDifferentFileIdLBDPSI.Count; i++)
                {
                    sqlReplicateFilesQuery.Append(@" ID='{" + ListDifferentFileIdLBDPSI[i].ToString() + "}'");
                    if (i != ListDifferentFileIdLBDPSI.Count - 1)
                    {
                        sqlReplicateFilesQuery.Append(" OR ");
                    }
                }
                Logger.Debug("CALL > Replicator.ReplicateTables(new List<string>() { \"dbo.[File]\" }, SollalorConnectionString, BipConnectionString, \"" + sqlReplicateFilesQuery + "\");");
                // The built query goes in the filter argument, where SendData passes null.
                Replicator.ReplicateTables(new List<string>() { "dbo.[File]" }, SollalorConnectionString, BipConnectionString, sqlReplicateFilesQuery.ToString());
            }
            Logger.Debug("Send files to PSI: END");

            Logger.Debug("Delete files from PSI: BEGIN");
            if (ListDifferentFileIdPSILBD.Count > 0)
            {
                // The same OR chain as above, written as a DELETE statement and run through
                // Replicator.CleanTable on the PSI connection.
                StringBuilder sqlDeleteFilesFromPSI = new StringBuilder(@"DELETE FROM [File] WHERE ");
                for (int i = 0; i < ListDifferentFileIdPSILBD.Count; i++)
                {
                    sqlDeleteFilesFromPSI.Append(@" ID='{" + ListDifferentFileIdPSILBD[i].ToString() + "}' ");
                    if (i != ListDifferentFileIdPSILBD.Count - 1)
                    {
                        sqlDeleteFilesFromPSI.Append(" OR ");
                    }
                }
                Logger.Debug("CALL > Replicator.CleanTable(\"dbo.[File]\", BipConnectionString, \"" + Convert.ToString(sqlDeleteFilesFromPSI) + "\");");
                Replicator.CleanTable("dbo.[File]", BipConnectionString, sqlDeleteFilesFromPSI.ToString());
            }
            Logger.Debug("Delete files from PSI: BEGIN");

            Logger.Debug("END > SendMissingData()");
        }
        #endregion

        #region private static string HttpConnection(string operationToken, bool longTimeout = true)
        /// <summary>
        /// Sends one operation to the BIP page and returns its decrypted reply. A failed request
        /// sets both statuses to the connection-error string and returns null. A reply that cannot
        /// be read or decrypted sets LastUpdateStatus to the encryption-error string and returns
        /// null. A reply with a server error marker throws from CheckForErrors.
        /// </summary>
        private static string HttpConnection(string operationToken, bool longTimeout = true)
        {
            Logger.Debug("START > HttpConnection(string operationToken): operationToken == \"" + operationToken + "\"");

            StringBuilder address = new StringBuilder();
            address.Append(BipAddress);
            // CheckForErrors turns INVALID_AUTHORIZATION_TOKEN or INVALID_VERSION markers in the
            // reply into exceptions.
            address.Append("?AUTHORIZATION_TOKEN=" + Replicator.CreateAuthenticationToken());
            address.Append("&OPERATION=" + operationToken);
            address.Append("&VERSION=" + Replicator.Version);

            Logger.Debug("Request address = \"" + BipAddress + "\"");

            Stream answer;
            HttpWebRequest loHttp;
            try
            {
                Logger.Debug("CALL > loHttp = (HttpWebRequest)WebRequest.Create(\"" + BipAddress + "\")");
                loHttp = (HttpWebRequest)WebRequest.Create(address.ToString());

                if (longTimeout)
                {
                    // 6 * 60 * 60 * 1000 = 21,600,000 ms, which is six hours. It is applied to
                    // both the response timeout and the stream read timeout, so a long-running
                    // operation is not cut off by the default limits.
                    loHttp.ReadWriteTimeout = 6 * 60 * 60 * 1000;
                    loHttp.Timeout = 6 * 60 * 60 * 1000;
                }


                Logger.Debug("CALL > loHttp.GetResponse().GetResponseStream()");
                answer = loHttp.GetResponse().GetResponseStream();

                Logger.Debug("ConnectionStatus = \"Połączony\"");
                // Set once the response arrives, before the body is decrypted or checked, so a
                // connected status can sit alongside a failed update status.
                ConnectionStatus = "Połączony";
            }
            catch (Exception ex)
            {
                Logger.Fatal("BŁĄD > Błąd połączenia z PSI. Message: " + ex.Message, ex);
                Logger.Debug("ConnectionStatus = \"Błąd połączenia z PSI\"");
                ConnectionStatus = "Błąd połączenia z PSI";

                LastUpdateStatus = ConnectionStatus;
                Logger.Debug("END > HttpConnection(\"" + operationToken + "\")");
                return null;
            }


            if (answer != null)
            {
                string answerString;
                try
                {
                    StreamReader sr = new StreamReader(answer);
                    string answerEncrypted = sr.ReadToEnd();

                    Logger.Debug("CALL > Replicator.Decrypt(answer.ReadToEnd())");
                    answerString = Replicator.Decrypt(answerEncrypted);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    // A second attempt to read the body, made only for logging; its own failure is
                    // logged and ignored.
                    try
                    {
                        StreamReader sr = new StreamReader(answer);
                        Logger.Error("(Tresc: " + sr.ReadToEnd() + ", Operation: " + operationToken +  ") Message: " + ex.Message, ex);
                    }
                    catch (Exception ex2)
                    {
                        Logger.Fatal("(Tresc:<blad> Messgae: " + ex2.Message, ex2);
                    }

                    Logger.Debug("LastUpdateStatus = \"Błąd szyfrowania\"");
                    LastUpdateStatus = "Błąd szyfrowania";
                    return null;
                }

                Logger.Debug("CALL > CheckForErrors(answerString)");
                // Throws on a server error marker, so callers get an exception here rather than a
                // null return.
                CheckForErrors(answerString);
                Logger.Debug("END > HttpConnection(string operationToken): return answerString");
                return answerString;
            }
            else
            {
                Logger.Debug("END > HttpConnection(string operationToken): return NULL;[Response from server is NULL]");
                return null;
            }
        }
        #endregion

        #region private static void StartDataTransfer()
        /// <summary>
        /// Stores the reply to START_DATA_TRANSFER as the PSI connection string. A failed request
        /// stores null, and CheckConnectionToDatabase then reports it as unusable.
        /// </summary>
        private static void StartDataTransfer()
        {
            Logger.Debug("START > StartDataTransfer()");
            Logger.Debug("CALL > BipConnectionString = HttpConnection(\"START_DATA_TRANSFER\");");
            BipConnectionString = HttpConnection("START_DATA_TRANSFER");
            Logger.Debug("END > StartDataTransfer()");
        }
        #endregion

        #region private static void EndDataTransfer(string endMessage = "END_DATA_TRANSFER")
        /// <summary>
        /// Sends the closing operation and then clears the connection string. UpdateBip sends
        /// END_DATA_TRANSFER on success and ERROR_DURING_REPLICATION on failure. An error marker in
        /// the reply throws before the clearing line.
        /// </summary>
        private static void EndDataTransfer(string endMessage = "END_DATA_TRANSFER")
        {
            Logger.Debug("START > EndDataTransfer()");
            Logger.Debug("CALL > HttpConnection(\"" + endMessage + "\");");
            HttpConnection(endMessage);

            Logger.Debug("BipConnectionString = null;");
            BipConnectionString = null;
            Logger.Debug("END > EndDataTransfer()");
        }
        #endregion

        #region private static void CheckConnection()
        /// <summary>
        /// Sends the TEST operation and discards the reply; it acts only through the statuses and
        /// any exception.
        /// </summary>
        private static void CheckConnection(bool longTimeout = true)
        {
            Logger.Debug("START > CheckConnection()");
            Logger.Debug("CALL > HttpConnection(\"TEST\");");
            HttpConnection("TEST", longTimeout);
            Logger.Debug("END > CheckConnection()");
        }
        #endregion

        /// <summary>
        /// Returns true when a connection opens with the given string. Every exception is caught
        /// and gives false, so a null or malformed string also gives false. The using block closes
        /// the connection again.
        /// </summary>
        private static bool CheckConnectionToDatabase(string conn)
        {
            try
            {
                using (SqlConnection conn1 =new SqlConnection(conn))
                {
                    conn1.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #region private static void TimerElapsed(object sender, ElapsedEventArgs e)
        /// <summary>
        /// Runs on a thread-pool thread when the delay expires. Stopping first keeps the repeating
        /// timer from starting a second run while this one is in progress.
        /// </summary>
        private static void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Debug("START > TimerElapsed(object sender, ElapsedEventArgs e)");
            Logger.Debug("CALL > timer.Stop()");
            TIMER.Stop();

            Logger.Debug("CALL > UpdateBip();");
            UpdateBip();
            Logger.Debug("END > TimerElapsed(object sender, ElapsedEventArgs e)");
        }
        #endregion

        #region public static void RequestBipUpdate()
        /// <summary>
        /// Debounces updates: each call with a positive delay restarts the countdown, so a burst of
        /// calls ends in one run BipUpdateDelay milliseconds after the last call. A delay of -1
        /// does nothing, and any other non-positive value throws
        /// ConfigurationKeyWithWrongValueException.
        /// </summary>
        public static void RequestBipUpdate()
        {
            Logger.Debug("START > RequestBipUpdate()");

            if (Enabled)
            {
                if (BipUpdateDelay > 0)
                {
                    Logger.Debug("RequestBipUpdate: Enabled = true");
                    if (TIMER.Enabled)
                    {
                        TIMER.Stop();
                    }

                    Logger.Debug("timer.Interval = " + BipUpdateDelay);
                    // Stopping, setting Interval and starting again begins the full wait anew
                    // rather than continuing the old one.
                    TIMER.Interval = BipUpdateDelay;
                    Logger.Debug("timer.Interval = " + DateTime.Now.ToLocalTime());
                    _requestStarted = DateTime.Now;

                    Logger.Debug("CALL > timer.Start()");
                    TIMER.Start();
                }
                else if (BipUpdateDelay != -1)
                {
                    ConfigurationKeyWithWrongValueException ex = new ConfigurationKeyWithWrongValueException(SollalorConfigParamsKeys.BIP_UPDATE_DELAY_KEY,
                        Convert.ToString(BipUpdateDelay));
                    Logger.Fatal(ex.Message, ex);
                    throw ex;
                }
            }
            else
            {
                Logger.Debug(BIP_DISABLED);
            }
        }
        #endregion

        #region public static string UpdateBip()
        /// <summary>
        /// Runs one replication synchronously: TEST, START_DATA_TRANSFER, a PSI database check,
        /// then cleaning, copying, file sync and END_DATA_TRANSFER. Exceptions are caught and
        /// recorded in LastUpdateStatus rather than thrown to the caller.
        /// </summary>
        public static string UpdateBip()
        {
            Logger.Debug("START > UpdateBip()");

            if (Enabled)
            {
                Logger.Debug("LastUpdateStatus = \"Aktualizacja w toku\"");
                LastUpdateStatus = "Aktualizacja w toku";

                Logger.Debug("CALL > CheckConnection()");
                try
                {
                    // Uses the six-hour timeouts.
                    CheckConnection();
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                    LastUpdateStatus = "Błąd aktualizacji";
                }

                // On failure, HttpConnection or the catch above overwrite the in-progress status.
                // Any other value therefore means the server was unreachable or replied with an
                // error, and no transfer is started.
                if (LastUpdateStatus != "Aktualizacja w toku")
                {
                    Logger.Debug("END > UpdateBip(): LastUpdateStatus != \"Aktualizacja w toku\"");
                    return "Aktualizacja w toku";
                }

                try
                {
                    Logger.Debug("LastUpdateStatus = \"Aktualizacja w toku\"");
                    LastUpdateStatus = "Aktualizacja w toku";

                    Logger.Debug("CALL > StartDataTransfer()");
                    StartDataTransfer();

                    Logger.Debug("CALL > CheckConnectionToDatabase() - check connection to BIP database");
                    // Makes sure the connection string from the handshake is usable before any
                    // table is touched.
                    bool isConnectionEstablished = CheckConnectionToDatabase(BipConnectionString);
                    // Tells the server the run failed, which also clears BipConnectionString.
                    if (!isConnectionEstablished) 
                    {
                        //END DATA TRANSFER
                        EndDataTransfer("ERROR_DURING_REPLICATION");
                        LastUpdateStatus = "Błąd aktualizacji: brak możliwości połączenia z bazą PSI";
                        Logger.Debug("END > UpdateBIP(): Brak możliwości połączenia z bazą PSI");
                        return "Błąd: brak możliwości połączenia z bazą PSI";
                    }

                    // Errors in cleaning, copying or file sync are handled here. The server is
                    // told ERROR_DURING_REPLICATION, and the error is then passed on to the
                    // outer catch, which records the failed status. Failures in the handshake or
                    // the database check reach the outer catch directly.
                    try
                    {
                        Logger.Debug("CALL > CleanTables()");
                        CleanTables();

                        Logger.Debug("CALL > SendData");
                        SendData();

                        Logger.Debug("CALL > SendMissingData()");
                        SendMissingData();

                        Logger.Debug("CALL > EndDataTransfer()");
                        EndDataTransfer();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Error occured while data replication to PSI database: \r\n" + ex.Message);

                        //END DATA TRANSFER
                        Logger.Debug("CALL > EndDataTransfer(ERROR_DURING_REPLICATION)");
                        EndDataTransfer("ERROR_DURING_REPLICATION");
                        throw;
                    }

                    Logger.Debug("LastUpdateStatus = \"Aktualizacja zakończona pomyślnie\"");
                    // Reached only when every step, including END_DATA_TRANSFER, returned without
                    // throwing.
                    LastUpdateStatus =  "Sukces: Aktualizacja zakończona pomyślnie";
                }
                catch (Exception ex)
                {
                    Logger.Debug("LastUpdateStatus = \"Błąd aktualizacji\"");
                    LastUpdateStatus = "Błąd aktualizacji";
                    Logger.Fatal(ex.Message, ex);
                }
            }
            else
            {
               Logger.Debug("PSI Update Disabled");
            }

            Logger.Debug("END > UpdateBip()");
            // A run that reaches the end returns its outcome as recorded in LastUpdateStatus; a
            // disabled replicator returns BIP_DISABLED.
            return Enabled ? LastUpdateStatus : BIP_DISABLED;
        }
        #endregion

        public static void CleanBip()
        {
        }

        /// <summary>
        /// Returns the remaining wait in whole seconds, clamped at 0. It returns -1 when no
        /// positive delay is configured and 0 when disabled. The difference is cast to int before
        /// the integer division, so a 30000 ms delay with 12500 ms elapsed gives 17500 / 1000 = 17.
        /// </summary>
        public static int SecondsTillNextBipUpdate()
        {
            if (Enabled)
            {
                if (BipUpdateDelay > 0)
                {
                    int sinceDuration = (int)(BipUpdateDelay -
                        DateTime.Now.Subtract(_requestStarted).TotalMilliseconds) / 1000;
                    sinceDuration = sinceDuration < 0 ? 0 : sinceDuration;
                    return sinceDuration;
                }
                return -1;
            }
            return 0;
        }

        #region public static string TestBipConnection()
        /// <summary>
        /// Uses the six-hour timeouts, and a server error marker in the reply reaches the caller as
        /// an exception instead of a status.
        /// </summary>
        public static string TestBipConnection()
        {
            if (Enabled)
            {
                CheckConnection();
                return ConnectionStatus;
            }
            return BIP_DISABLED;
        }
        #endregion
    }
}
