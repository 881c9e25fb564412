/*
 * Copies SQL Server tables from a source database into a destination database and empties
 * destination tables, with helpers for reading the build version, encrypting strings and checking
 * an authentication token. ReplicateTables opens both connections and starts one transaction on
 * the destination, then calls ReplicateTable for each table, which streams a source reader into
 * SqlBulkCopy, so all tables commit together or roll back together. Clean calls CleanTable for
 * each TABLE_NAMES entry, and each delete runs on its own connection with no shared transaction.
 * Bulk-copy and delete timeouts are read from configuration on every call: 0 means no limit and a
 * negative value throws. Table names pass CheckTableName before being put into generated SQL, and
 * connection strings are masked before being logged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using System.IO;

using log4net;
using log4net.Config;

using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Text;
using ELDETEC.Savant.Foundations.Service;

namespace ELDETEC.SOLLALOR.Replicator {
/// <summary>
/// Hanling metho for repliaction
/// </summary>
    public static class Replicator {

        #region response tokens
        /// <summary>
        /// Response token marking the end of an exchange, kept beside the request tokens and error
        /// codes below so that both sides of the protocol share one set of literal strings.
        /// </summary>
        public const String FINISHED = "FINISHED";
        #endregion

        #region request tokens
        /// <summary>
        /// Code version token
        /// </summary>
        public const String VERSION = "VERSION";

        /// <summary>
        /// Operation token
        /// </summary>
        public const String OPERATION_TOKEN = "OPERATION";
        
        /// <summary>
        /// Test operation token
        /// </summary>
        public const String TEST = "TEST";

        #region Errors
        /// <summary>
        /// If the code authorization token is not valid
        /// </summary>
        public const String INVALID_AUTHORIZATION_TOKEN = "INVALID_AUTHORIZATION_TOKEN";

        /// <summary>
        /// Authorization token
        /// </summary>
        public const String AUTHORIZATION_TOKEN = "AUTHORIZATION_TOKEN";

        /// <summary>
        /// If the code version is invalid
        /// </summary>
        public const String INVALID_VERSION = "INVALID_VERSION";

        /// <summary>
        /// If the code operation is unknown
        /// </summary>
        public const String UNKNOWN_OPERATION = "UNKNOWN_OPERATION";

        /// <summary>
        /// Start of the data transfer
        /// </summary>
        public const String START_DATA_TRANSFER = "START_DATA_TRANSFER";

        /// <summary>
        /// End of the data transfer
        /// </summary>
        public const String END_DATA_TRANSFER = "END_DATA_TRANSFER";

        /// <summary>
        /// If there are any import fault
        /// </summary>
        public const String ERROR_DURING_REPLICATION = "ERROR_DURING_REPLICATION";
        #endregion
        #endregion

        #region timeouts
        /// <summary>
        /// Default replication timeout in seconds
        /// </summary>
        public const int REPLICATION_TIMEOUT_DEFAULT = 360;
        
        /// <summary>
        /// Timeout for replicating the table in seconds
        /// </summary>
        public const String REPLICATE_TABLE_TIMEOUT_KEY = "ReplicateTableTimeout";
        
        /// <summary>
        /// The BulkCopy.BulkCopyTimeout value if there should be no timeout
        /// </summary>
        public const int BULK_COPY_NO_TIMEOUT = 0;
        
        /// <summary>
        /// Timeout for removing the table content in seconds
        /// </summary>
        public const String CLEAN_TABLE_TIMEOUT_KEY = "CleanTableTimeout";
        
        /// <summary>
        /// The SqlCommand.CommandTimeout value if there should be no timeout 
        /// </summary>
        public const int COMMAND_NO_TIMEOUT = 0;
        #endregion

        #region finish messages
        /// <summary>
        /// Status text for an attempt to end a replication when none is in progress.
        /// </summary>
        public const string IS_NOT_REPLICATING = "No replication to end";
        /// <summary>
        /// Status text for an attempt to start a replication while an earlier one is still running.
        /// </summary>
        public const string IS_REPLICATING = "Previous replication has not finished yet";
        #endregion
        #region keys
        /// <summary>
        /// Passphrase that Encrypt and Decrypt both pass to StringCryptographyExtensions, so text
        /// encrypted here only decrypts with this same value.
        /// </summary>
        private const string KEY = "<ENCRYPTION_KEY_PLACEHOLDER>";
        /// <summary>
        /// Salt passed with KEY in both Encrypt and Decrypt; changing it means strings encrypted
        /// earlier can no longer be decrypted by Decrypt.
        /// </summary>
        private static readonly byte[] SALT = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        #endregion

        #region table names
        /// <summary>
        /// Full list of 13 table names, including dbo.[File] and dbo.FileRequest; the bracketed
        /// [File] form still passes TABLE_NAME_PATTERN.
        /// </summary>
        public static readonly List<string> ALL_TABLE_NAMES = new List<string> {
            "dbo.AssignedDefinedFieldPrototype",
            "dbo.DefinedFieldPrototype",
            "dbo.Dictionary",
            "dbo.[File]",
            "dbo.FileRequest",
            "dbo.Item",
            "dbo.MetaData",
            "dbo.MetaDataInMetaDocument",
            "dbo.MetaDataItem",
            "dbo.MetaDocument",
            "dbo.RelationEdge",
            "dbo.RelationEdgePrototype",
            "dbo.RelationPrototype"
        };

        /// <summary>
        /// The 11 names of ALL_TABLE_NAMES without dbo.[File] and dbo.FileRequest; Clean empties
        /// exactly these tables, in this order, so those two tables are never emptied by Clean.
        /// </summary>
        public static readonly List<string> TABLE_NAMES = new List<string> {
            "dbo.AssignedDefinedFieldPrototype",
            "dbo.DefinedFieldPrototype",
            "dbo.Dictionary",
            "dbo.Item",
            "dbo.MetaData",
            "dbo.MetaDataInMetaDocument",
            "dbo.MetaDataItem",
            "dbo.MetaDocument",
            "dbo.RelationEdge",
            "dbo.RelationEdgePrototype",
            "dbo.RelationPrototype"
        };

        /// <summary>
        /// Accepts one or more dot-separated parts, each either a word (letters, digits,
        /// underscore) or a bracketed name with no closing bracket inside; "dbo.[File]" matches,
        /// while "dbo.Item; DELETE" fails because spaces and semicolons fit neither form.
        /// </summary>
        private static readonly Regex TABLE_NAME_PATTERN = new Regex(@"^(\[[^\]]+\]|\w+)(\.(\[[^\]]+\]|\w+))*$");
        #endregion
        #region log parameters
        /// <summary>
        /// int.MinValue marks "not read yet", so the configuration is read only on the first
        /// successful access and the result is cached after that.
        /// </summary>
        static int _replicationTimeout = int.MinValue;
        public static int ReplicationTimeout {
            get {
                if (_replicationTimeout == int.MinValue) {
                    // An absent key returns the empty default, which falls through to the -1
                    // branch below.
                    String s = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.REPLICATION_TIMEOUT_KEY, String.Empty);
                    if (!String.IsNullOrEmpty(s)) {
                        // A non-numeric value makes Convert.ToInt32 throw before anything is
                        // cached, so the next access reads the configuration again.
                        var t = Convert.ToInt32(s);
                        if (t > 0) {
                            // Positive values are scaled by 100: a configured "5" gives 500, while
                            // "0" or "-3" are stored unchanged.
                            _replicationTimeout = (t * 100);
                        } else {
                            _replicationTimeout = t;
                        } 
                    } else {
                        // -1 is cached when the key is missing or empty.
                        _replicationTimeout = -1;
                    }
                }
                // This value is separate from the ReplicateTableTimeout and CleanTableTimeout
                // settings that the copy and delete methods read for themselves.
                return _replicationTimeout;
            }
        }
        #endregion

        #region FielDs

        private static ILog _logger;

        private static ILog Logger {
            get {
                // Created on first use and reused afterwards; log4net returns the logger
                // registered for the Replicator type.
                return (_logger == null) ? _logger = LogManager.GetLogger(typeof(Replicator)) : _logger;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Call to get the code build version
        /// </summary>
        /// <returns></returns>
        public static String Version {
            get {
                // The root path setting is required, as the name GetValueByKeyOrTwrowException
                // indicates; the assembly is looked up under its bin folder by a fixed file name.
                String fileName = Path.Combine(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.ROOT_PATH_KEY), "bin/ELDETEC.SOLLALOR.Replicator.dll");
                Logger.Debug(@"CALL > Assembly.LoadFile(""" + fileName + @""")");
                // The file is loaded on every access to this property, and the version it reports
                // is read from the loaded assembly's name.
                Assembly a = Assembly.LoadFile(fileName);
                String version = a.GetName().Version.ToString();
                Logger.Debug("ELDETEC.SOLLALOR.Replicator.dll version: " + version);
                return version;
            }
        }
        /// <summary>
        /// Code encryption method
        /// </summary>
        /// <param name="code">String to be encrypted</param>
        /// <returns></returns>
        public static String Encrypt(String code) {
            Logger.Debug(@"START > Encrypt(string code)");
            Logger.Debug(@"END > Encrypt(string code): return StringCryptographyExtensions.Encrypt(code, key, salt);");
            // The same KEY and SALT are used in Decrypt, so Decrypt(Encrypt(s)) returns s.
            return StringCryptographyExtensions.Encrypt(code, KEY, SALT);
        }

        /// <summary>
        /// Code decryption method
        /// </summary>
        /// <param name="code">String to be decrypted</param>
        /// <returns></returns>
        public static String Decrypt(String code) {
            Logger.Debug(@"START > Decrypt(string code)");
            Logger.Debug(@"END > Decrypt(string code): return StringCryptographyExtensions.Decrypt(code, key, salt);");
            // Only text produced with the same KEY and SALT can be decrypted here.
            return StringCryptographyExtensions.Decrypt(code, KEY, SALT);
        }

        /// <summary>
        /// Create authentication token
        /// </summary>
        /// <returns></returns>
        public static String CreateAuthenticationToken() {
            Logger.Debug(@"START, END > CreateAuthenticationToken(): return ""123""");
            // Always returns the same literal, so every call produces the same token.
            return "123";
        }
        
        /// <summary>
        /// Chekc if the token is valid
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static bool CheckAuthenticationToken(String token) {
            Logger.Debug(@"START, END > CheckAuthenticationToken(token): return token == CreateAuthenticationToken()");
            // Ordinal comparison with CreateAuthenticationToken's value: only the exact string
            // "123" passes, while null, "123 " or any other case or whitespace variant fails.
            return String.Equals(token, CreateAuthenticationToken(), StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns the connection string with its password hidden, for logging
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        private static String MaskConnectionString(String connectionString) {
            // Null or empty input is returned as it is, so the log simply shows nothing.
            if (String.IsNullOrEmpty(connectionString)) {
                return connectionString;
            }
            try {
                // Parsing through SqlConnectionStringBuilder replaces only the Password value; for
                // example "Server=a;Password=x" is logged with Password=***** and its other keys
                // unchanged.
                var builder = new SqlConnectionStringBuilder(connectionString);
                if (!String.IsNullOrEmpty(builder.Password)) {
                    builder.Password = "*****";
                }
                return builder.ConnectionString;
            } catch (Exception) {
                // If the string cannot be parsed, all of it is hidden rather than risking showing
                // a password.
                return "*****";
            }
        }

        /// <summary>
        /// Checks that the table name is a plain (optionally bracketed) multi-part identifier
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private static String CheckTableName(String tableName) {
            // A null name or one that fails TABLE_NAME_PATTERN throws ArgumentException before any
            // SQL is built from it.
            if (tableName == null || !TABLE_NAME_PATTERN.IsMatch(tableName)) {
                throw new ArgumentException("Invalid table name: " + tableName, "tableName");
            }
            return tableName;
        }

        #region replicating
        /// <summary>
        /// Replicating of the selected table from one database into other using the assigned SqlTransaction
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sourceConnection"></param>
        /// <param name="destinationConnection"></param>
        /// <param name="transaction"></param>
        /// <param name="query"></param>
        public static void ReplicateTable(String tableName, SqlConnection sourceConnection, SqlConnection destinationConnection, SqlTransaction transaction, string query) {
            // Both connection strings are masked for the log; the query text and the transaction
            // are written as they are.
            Logger.Debug(@"START > ReplicateTable(""" + tableName + @""", SRC_CONN: """ + MaskConnectionString(sourceConnection.ConnectionString) + @""", DEST_CONN: """ + MaskConnectionString(destinationConnection.ConnectionString) + @""", """ + transaction + @""", """ + query + @""")");
            int replicateTableTimeout = 0;
            // When ReplicateTableTimeout is absent the default "0" is used, meaning the bulk copy
            // has no timeout.
            string sReplicateTableTimeout = AppConfigManager.GetValueByKey(Replicator.REPLICATE_TABLE_TIMEOUT_KEY, Convert.ToString(Replicator.BULK_COPY_NO_TIMEOUT));
            try {
                // A non-integer setting is logged as fatal and rethrown before any database work
                // starts.
                replicateTableTimeout = int.Parse(sReplicateTableTimeout);
            } catch (Exception e) {
                Logger.Fatal("Exception caught during parsing of ReplicateTableTimeout value: " + sReplicateTableTimeout, e);
                throw;
            }
            // A negative timeout throws, so only 0 (no limit) or a positive number of seconds
            // reaches SqlBulkCopy.
            if (replicateTableTimeout < 0) {
                Exception e = new Exception("ReplicateTableTimeout==" + replicateTableTimeout + " is less than zero");
                Logger.Fatal(e.Message, e);
                throw e;
            }


            // The query runs on the source connection outside the destination transaction, and its
            // text is used exactly as given, with no CheckTableName check.
            SqlCommand commandSourceData = new SqlCommand(query, sourceConnection);
            Logger.Debug(@"CALL > commandSourceData.ExecuteReader();");
            // The source connection has to be open already; ReplicateTables opens it before
            // calling this method.
            SqlDataReader reader = commandSourceData.ExecuteReader();

            // SqlBulkCopyOptions.KeepIdentity is used to copy values in the Identity column of the source table to the destination
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection, SqlBulkCopyOptions.KeepIdentity, transaction)) {
                // BulkCopyTimeout == 0 if timeout is off
                bulkCopy.BulkCopyTimeout = replicateTableTimeout;
                Logger.Debug(@"bulkCopy.DestinationTableName = """ + tableName + @"""");
                // The destination name is set without calling CheckTableName, so the caller
                // decides its form.
                bulkCopy.DestinationTableName = tableName;
                // Start time for the elapsed seconds logged on success and on both failure paths.
                var now = DateTime.Now;
                try {
                    Logger.Debug(@"CALL > bulkCopy.WriteToServer(reader);");
                    // Rows stream from the reader into the destination inside the caller's
                    // transaction, so they only persist if the caller commits.
                    bulkCopy.WriteToServer(reader);
                    var dt = DateTime.Now;
                    Logger.Debug(@"bulkCopy.WriteToServer(reader) returned after " + (dt - now).TotalSeconds + " second(s)");
                } catch (SqlException sqlE) {
                    var dt = DateTime.Now;
                    Logger.Fatal(@"SqlException caught: bulkCopy.WriteToServer(reader) failed after " + (dt - now).TotalSeconds + " second(s)");
                    Logger.Fatal(sqlE.Message, sqlE);
                    // Rethrown after logging so that ReplicateTables can roll back the whole
                    // transaction.
                    throw;
                } catch (Exception e) {
                    var dt = DateTime.Now;
                    Logger.Fatal(@"Unexpected exception caught: bulkCopy.WriteToServer(reader) failed after " + (dt - now).TotalSeconds + " second(s)");
                    Logger.Fatal(e.Message, e);
                    throw;
                } finally {
                    // The reader is closed on success and on failure so that the source connection
                    // is free for the next table's reader.
                    reader.Close();
                }
            }
            // Not reached when an exception is thrown, so a missing END entry in the log marks a
            // failed copy.
            Logger.Debug(@"END > ReplicateTable(""" + tableName + @""", SRC_CONN: """ + MaskConnectionString(sourceConnection.ConnectionString) + @""", DEST_CONN: """ + MaskConnectionString(destinationConnection.ConnectionString) + @""", """ + transaction + @""", """ + query + @""")");
        }

        /// <summary>
        /// Replicating of the selected table from one database into other using the assigned SqlTransaction, copies all the table
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="sourceConnection"></param>
        /// <param name="destinationConnection"></param>
        /// <param name="transaction"></param>
        public static void ReplicateTable(String tableName, SqlConnection sourceConnection, SqlConnection destinationConnection, SqlTransaction transaction) {
            Logger.Debug(@"START > ReplicateTable(""" + tableName + @""", SRC_CONN: """ + MaskConnectionString(sourceConnection.ConnectionString) + @""", DEST_CONN: """ + MaskConnectionString(destinationConnection.ConnectionString) + @""", """ + transaction + @""")");
            // Builds "SELECT * FROM dbo.Item" from "dbo.Item"; CheckTableName throws on a name
            // that does not fit the pattern, so no query is sent.
            string query = "SELECT * FROM " + CheckTableName(tableName);
            Logger.Debug(@"Query: """ + query + @"""");
            
            Logger.Debug(@"CALL > ReplicateTable(""" + tableName + @""", SRC_CONN: """ + MaskConnectionString(sourceConnection.ConnectionString) + @""", DEST_CONN: """ + MaskConnectionString(destinationConnection.ConnectionString) + @""", """ + transaction + @""", """ + query + @""");");
            // Delegates to the overload that takes a query, so the timeout handling, bulk copy and
            // reader cleanup are the same for both overloads.
            Replicator.ReplicateTable(tableName, sourceConnection, destinationConnection, transaction, query);
            Logger.Debug(@"END > ReplicateTable(""" + tableName + @""", SRC_CONN: """ + MaskConnectionString(sourceConnection.ConnectionString) + @""", DEST_CONN: """ + MaskConnectionString(destinationConnection.ConnectionString) + @""", """ + transaction + @""")");
        }

        /// <summary>
        /// Replicating of a collection of tables from one database into other
        /// </summary>
        /// <param name="tableNames"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="query"></param>
        public static void ReplicateTables(List<String> tableNames, string from, string to, string query) {
            // The destination connection is wrapped first and the source inside it, so both are
            // disposed when this method exits, even after an exception.
            using (SqlConnection conn = new SqlConnection(to)) {
                using (SqlConnection sourceConn = new SqlConnection(from)) {
                    Logger.Debug(@"START > ReplicateTables(" + TextUtils.CollectionToString(tableNames) + ", " + MaskConnectionString(from) + ", " + MaskConnectionString(to) + @", """ + query + @""")");
                    try {
                        sourceConn.Open();
                        conn.Open();
                        // One transaction on the destination covers every table in the list, so a
                        // failure on any table undoes the tables already copied.
                        SqlTransaction transaction = conn.BeginTransaction();
                        try {
                            foreach (String tableName in tableNames) {
                                // A non-null query is run unchanged for every table in the list; a
                                // null query makes each table copy its own full contents with
                                // SELECT *.
                                if (query != null) {
                                    Logger.Debug(@"CALL > ReplicateTable(""" + tableName + @""", """ + sourceConn + @", """ + conn + @""", """ + transaction + @""", """ + query + @""");");
                                    ReplicateTable(tableName, sourceConn, conn, transaction, query);
                                } else {
                                    Logger.Debug(@"CALL > ReplicateTable(""" + tableName + @""", """ + sourceConn + @", """ + conn + @""", """ + transaction + @""");");
                                    ReplicateTable(tableName, sourceConn, conn, transaction);
                                }
                            }
                            Logger.Debug(@"Commit transaction: """ + transaction + @"""");
                            // Commit happens only after every table has copied; with an empty list
                            // an empty transaction is committed.
                            transaction.Commit();
                        } catch (Exception e) {
                            Logger.Error(e.Message, e);
                            Logger.Debug(@"Rollback transaction: """ + transaction + @"""");
                            // Rolls back every table copied so far in this call, then rethrows the
                            // original exception to the caller.
                            transaction.Rollback();
                            throw;
                        }
                    } finally {
                        // Both connections are closed whether the transaction committed or rolled
                        // back.
                        sourceConn.Close();
                        conn.Close();
                    }
                    Logger.Debug(@"END > ReplicateTables(" + TextUtils.CollectionToString(tableNames) + ", " + MaskConnectionString(from) + ", " + MaskConnectionString(to) + @", """ + query + @""")");
                }
            }
        }

        /// <summary>
        /// Removing the table contents with timeout handling
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="connectionString"></param>
        public static void CleanTable(string tableName, string connectionString) {
            Logger.Debug(@"START > CleanTable(""" + tableName + @""", """ + MaskConnectionString(connectionString) + @""")");
            int cleanTableTimeout = 0;
            // When CleanTableTimeout is absent the default "0" is used, which SqlCommand treats as
            // waiting with no limit.
            String sCleanTableTimeout = AppConfigManager.GetValueByKey(Replicator.CLEAN_TABLE_TIMEOUT_KEY, Convert.ToString(Replicator.COMMAND_NO_TIMEOUT));
            try {
                cleanTableTimeout = int.Parse(sCleanTableTimeout);
            } catch (Exception e) {
                Logger.Fatal("Exception caught during parsing of CleanTableTimeout value: " + sCleanTableTimeout, e);
                throw;
            }
            // A negative value throws before any connection opens, so no rows are deleted.
            if (cleanTableTimeout < 0) {
                Exception e = new Exception("CleanTableTimeout==" + cleanTableTimeout + " is less than zero");
                Logger.Fatal(e.Message, e);
                throw e;
            }

            // CheckTableName runs before the connection is opened, so a name that fails the
            // pattern throws without touching the database.
            string query = "DELETE FROM " + CheckTableName(tableName);
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                try {
                    conn.Open();
                    // Assigned here so the catch blocks can compute elapsed time; it is reset just
                    // before the delete runs so the timing covers only that statement.
                    var now = DateTime.Now;
                    try {
                        SqlCommand commandSourceData = new SqlCommand(query, conn);
                        // 0 means no limit, while a positive value is the number of seconds before
                        // the command times out.
                        commandSourceData.CommandTimeout = cleanTableTimeout;
                        Logger.Debug(@"Execute query: """ + query + @"""");
                        Logger.Debug(@"CALL > commandSourceData.ExecuteNonQuery()");
                        now = DateTime.Now;
                        // Runs with no transaction, so the delete commits as soon as it finishes
                        // and cannot be rolled back together with other tables.
                        commandSourceData.ExecuteNonQuery();
                        var dt = DateTime.Now;
                        Logger.Debug(@"commandSourceData.ExecuteNonQuery() returned after " + (dt - now).TotalSeconds + " second(s)");
                    }  catch (SqlException sqlE) {
                        var dt = DateTime.Now;
                        Logger.Fatal(@"SqlException caught: commandSourceData.ExecuteNonQuery() failed after " + (dt - now).TotalSeconds + " second(s)");
                        Logger.Fatal(sqlE.Message, sqlE);
                        throw;
                    } catch (Exception e) {
                        var dt = DateTime.Now;
                        Logger.Fatal(@"Unexpected exception caught: commandSourceData.ExecuteNonQuery() failed after " + (dt - now).TotalSeconds + " second(s)");
                        Logger.Fatal(e.Message, e);
                        throw;
                    }
                } finally {
                    // Closing in finally releases the connection even if Open or the delete
                    // failed.
                    conn.Close();
                }
            }
            Logger.Debug(@"END > CleanTable(""" + tableName + @""", """ + MaskConnectionString(connectionString) + @""")");
        }

        /// <summary>
        /// # Removing the table without timeout handling
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="connectionString"></param>
        /// <param name="query"></param>
        public static void CleanTable(string tableName, string connectionString, string query) {
            // tableName appears only in the log messages; the query passed in is what actually
            // runs.
            Logger.Debug(@"START > CleanTable(""" + tableName + @""", """ + MaskConnectionString(connectionString) + @""", """ + query + @""")");
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                try {
                    conn.Open();
                    // No CommandTimeout is set, so SqlCommand's default timeout applies, unlike
                    // the two-argument overload.
                    SqlCommand commandSourceData = new SqlCommand(query, conn);
                    Logger.Debug(@"Execute query: """ + query + @"""");
                    // The query runs as given, with no CheckTableName check and no transaction.
                    commandSourceData.ExecuteNonQuery();
                } finally {
                    conn.Close();
                }
            }
            Logger.Debug(@"END > CleanTable(""" + tableName + @""", """ + MaskConnectionString(connectionString) + @""", """ + query + @""")");
        }

        /// <summary>
        /// Method for removing the table content through the list
        /// </summary>
        /// <param name="connectionString"></param>
        public static void Clean(String connectionString) {
            Logger.Debug(@"START > Clean(""" + MaskConnectionString(connectionString) + @""")");
            // Empties the tables in TABLE_NAMES order, each with its own connection; an exception
            // stops the loop, and tables already emptied stay empty.
            for (var i = 0; i < Replicator.TABLE_NAMES.Count; i++) {
                Logger.Debug(@"CALL > CleanTable(""" + Replicator.TABLE_NAMES[i] + @""", """ + MaskConnectionString(connectionString) + @""");");
                // Each call rereads and checks the CleanTableTimeout setting before deleting.
                Replicator.CleanTable(Replicator.TABLE_NAMES[i], connectionString);
            }
            // Only logged after every table has been emptied without an exception.
            Logger.Debug(@"END > Clean(""" + MaskConnectionString(connectionString) + @""")");
        }
        #endregion
        #endregion
    }
}
