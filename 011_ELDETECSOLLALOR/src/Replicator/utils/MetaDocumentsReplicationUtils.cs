/*
 * Keeps a SQL Server side table holding, for each document Id, one searchable text and one text of
 * file GUIDs. The table is created on demand and dropped as a whole. AddDocumentMetaData creates
 * the table if it is missing, joins the FullText, Keywords and Title entries of the document's
 * dictionary into one string, and writes one row. GetDocumentsMetaData and GetDocumentMetaDataById
 * read rows back as MetaDocumentInfo objects, and return empty or null when the connection string
 * is empty or the table is absent. Clean drops the table, so the next insert starts from an empty,
 * newly created table. Each call opens its own connection, and SQL failures are logged and
 * rethrown.
 */
using log4net;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Database;

namespace ELDETEC.SOLLALOR.Replicator.utils
{
    /// <summary>
    /// Stateless static helpers. The only shared member is the lazily created logger, so calls need
    /// no setup beyond a valid connection string.
    /// </summary>
    public class MetaDocumentsReplicationUtils
    {
        /// <summary>
        /// Used only for existence checks. It must match the table name written literally into each
        /// query below, or the checks and the SQL would disagree.
        /// </summary>
        private const string DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME = "DocumentsMetaDataIndexedInLucene";
        /// <summary>
        /// The table has no key or unique constraint, so the same Id can be inserted more than
        /// once. The readers below deal with such duplicates. The NOT NULL columns mean both text
        /// values must be non-null on insert.
        /// </summary>
        private const string CREATE_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_QUERY =
                        "CREATE TABLE DocumentsMetaDataIndexedInLucene\r\n" +
                        "(\r\n" +
                        "    [Id] [bigint] NOT NULL,\r\n" +
                        "    [MetaDataIndexedInLuceneText] [text] NOT NULL,\r\n" +
                        "    [AllFilesGuidsText] [text] NOT NULL\r\n" +
                        ");";
        /// <summary>
        /// Drops the table's schema together with all its rows, not just the rows.
        /// </summary>
        private const string DELETE_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_QUERY = "DROP TABLE DocumentsMetaDataIndexedInLucene;";
        private const string INSERT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_QUERY =
                        "INSERT INTO DocumentsMetaDataIndexedInLucene ([Id], [MetaDataIndexedInLuceneText], [AllFilesGuidsText]) " +
                        "VALUES (@Id, @DocumentsMetaData, @AllFilesGuidsText);";
        /// <summary>
        /// ORDER BY sorts by Id only. Rows that share an Id come back in no fixed order among
        /// themselves.
        /// </summary>
        private const string SELECT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_QUERY = "SELECT [Id], [MetaDataIndexedInLuceneText], [AllFilesGuidsText] FROM DocumentsMetaDataIndexedInLucene ORDER BY [Id];";
        private const string SELECT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_BY_DOCUMENT_ID_QUERY = "SELECT [Id], [MetaDataIndexedInLuceneText], [AllFilesGuidsText] FROM DocumentsMetaDataIndexedInLucene WHERE [Id] = @Id ORDER BY [Id];";

        /// <summary>
        /// Stays null until Logger is first read.
        /// </summary>
        private static ILog _logger = null;

        /// <summary>
        /// Creates the logger on first use and reuses it afterwards. There is no lock, so
        /// concurrent first calls may each call GetLogger.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                    _logger = LogManager.GetLogger(typeof(MetaDocumentsReplicationUtils));
                return _logger;
            }
        }

        /// <summary>
        /// Drops the table only if it exists, so calling it twice, or on a fresh database, does
        /// nothing the second time.
        /// </summary>
        public static void Clean(string databaseConnectionString)
        {
            Logger.Debug("START > Clean(string databaseConnectionString)");
            DeleteDocumentsMetaDataIndexedInLuceneIfExist(databaseConnectionString);
            Logger.Debug("END > Clean(string databaseConnectionString)");
        }
        
        /// <summary>
        /// document must not be null, because document.ID is read for the log message before any
        /// other work.
        /// </summary>
        public static void AddDocumentMetaData(MetaDocumentVO document, string databaseConnectionString)
        {
            Logger.Debug("START > AddDocumentMetaData(MetaDocumentVO document, string databaseConnectionString): document.ID = [" + document.ID + "]");
            InsertIntoFilesReplicationResultTable(document, databaseConnectionString);
            Logger.Debug("END > AddDocumentMetaData(MetaDocumentVO document, string databaseConnectionString)");
        }

        /// <summary>
        /// Returns an empty dictionary in three cases: the connection string is null or empty, the
        /// table does not exist, or the table has no rows. The empty-string check comes first, so
        /// the existence check never runs on an empty string.
        /// </summary>
        public static Dictionary<long, MetaDocumentInfo> GetDocumentsMetaData(string databaseConnectionString)
        {
            Logger.Debug("START > GetDocumentsMetaData(string databaseConnectionString)");
            if (!string.IsNullOrEmpty(databaseConnectionString) && DatabaseUtils.TableExistsInDatabase(databaseConnectionString, DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME))
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(databaseConnectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(SELECT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_QUERY, connection);
                        SqlDataReader dataReader = command.ExecuteReader();
                        // When HasRows is false, the using block is left without returning.
                        // Control falls through to the empty-dictionary return at the end of the
                        // method.
                        if (dataReader.HasRows)
                        {
                            Dictionary<long, MetaDocumentInfo> documentsMetaDatas = new Dictionary<long, MetaDocumentInfo>();
                            while (dataReader.Read())
                            {
                                // Keeps the first row read for each Id and ignores later
                                // duplicates. For example, two rows with Id 7 give one entry,
                                // holding whichever row arrived first.
                                if (!documentsMetaDatas.ContainsKey(dataReader.GetInt64(0)))
                                {
                                    // GetString is safe to call on columns 1 and 2 because the
                                    // schema declares both NOT NULL. Text columns come back as
                                    // .NET strings.
                                    documentsMetaDatas.Add(dataReader.GetInt64(0), new MetaDocumentInfo(dataReader.GetInt64(0), dataReader.GetString(1), dataReader.GetString(2)));
                                }
                            }
                            Logger.Debug("END > GetDocumentsMetaData(string databaseConnectionString): return documentsMetaDatas[documentsMetaDatas.Count = " + documentsMetaDatas.Count + "]");
                            return documentsMetaDatas;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs the error and then rethrows it unchanged, so callers still see the
                    // original exception.
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
            Logger.Debug("END > GetDocumentsMetaData(string databaseConnectionString): return EMPTY DICTIONARY");
            return new Dictionary<long, MetaDocumentInfo>();
        }

        /// <summary>
        /// Returns the matching row, or null when the connection string is empty, the table is
        /// missing or no row has that Id. A caller cannot tell these null cases apart.
        /// </summary>
        public static MetaDocumentInfo GetDocumentMetaDataById(long documentId, string databaseConnectionString)
        {
            Logger.Debug("START > GetDocumentMetaDataById(long documentId, string databaseConnectionString): documentId = " + documentId);
            if (!string.IsNullOrEmpty(databaseConnectionString) && DatabaseUtils.TableExistsInDatabase(databaseConnectionString, DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME))
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(databaseConnectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(SELECT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_BY_DOCUMENT_ID_QUERY, connection);
                        // The Id is passed as a typed BigInt parameter rather than joined into the
                        // SQL text.
                        SqlParameter parameter = new SqlParameter("@Id", SqlDbType.BigInt);
                        parameter.Value = documentId;
                        command.Parameters.Add(parameter);
                        SqlDataReader dataReader = command.ExecuteReader();
                        if (dataReader.HasRows)
                        {
                            // Returns on the first row it reads, so the loop acts as a single if.
                            // With duplicate Ids only one row is returned, and which one is not
                            // fixed.
                            while (dataReader.Read())
                            {
                                MetaDocumentInfo documentMetadata = new MetaDocumentInfo(dataReader.GetInt64(0), dataReader.GetString(1), dataReader.GetString(2));
                                // MetaDocumentInfo.ToString prints only the Id, so this log line
                                // never contains the stored texts.
                                Logger.Debug("END > GetDocumentMetaDataById(long documentId, string databaseConnectionString): return documentMetadata" + documentMetadata);
                                return documentMetadata;
                            }
                        }
                        Logger.Debug("END > GetDocumentMetaDataById(long documentId, string databaseConnectionString): return null;");
                        return null;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
            Logger.Debug("END > GetDocumentMetaDataById(long documentId, string databaseConnectionString): return null;");
            return null;
        }

        /// <summary>
        /// Called before every insert. Checking first avoids the error that CREATE TABLE raises
        /// when the table already exists.
        /// </summary>
        private static void CreateDocumentsMetaDataIndexedInLuceneTableIfNotExist(string connectionString)
        {
            Logger.Debug("START > CreateDocumentsMetaDataIndexedInLuceneTableIfNotExist(string connectionString)");
            if (!DatabaseUtils.TableExistsInDatabase(connectionString, DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME))
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(CREATE_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_QUERY, connection);
                        // ExecuteNonQuery returns -1 for DDL statements, so rowsAffected is only
                        // logged and never checked.
                        int rowsAffected = command.ExecuteNonQuery();
                        Logger.Debug("END > CreateDocumentsMetaDataIndexedInLuceneTableIfNotExist(string connectionString): rowsAffected = " + rowsAffected);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
            else
                Logger.Debug("END > CreateDocumentsMetaDataIndexedInLuceneTableIfNotExist(string connectionString): Table exists in database so app don't create it");
        }
                
        /// <summary>
        /// The existence check makes Clean idempotent, since DROP TABLE fails on a missing table.
        /// </summary>
        private static void DeleteDocumentsMetaDataIndexedInLuceneIfExist(string connectionString)
        {
            Logger.Debug("START > DeleteDocumentsMetaDataIndexedInLuceneIfExist(string connectionString)");
            if (DatabaseUtils.TableExistsInDatabase(connectionString, DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME))
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(DELETE_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_QUERY, connection);
                        int rowsAffected = command.ExecuteNonQuery();
                        Logger.Debug("END > DeleteDocumentsMetaDataIndexedInLuceneIfExist(string connectionString): rowsAffected = " + rowsAffected);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
            else
                Logger.Debug("END > DeleteDocumentsMetaDataIndexedInLuceneIfExist(string connectionString): Table don't exists so app don't have to delete it");
        }

        /// <summary>
        /// Ensures the table exists, checks again and inserts one row. If the table is still
        /// missing after the create step, it logs a warning and writes nothing, without throwing.
        /// </summary>
        private static void InsertIntoFilesReplicationResultTable(MetaDocumentVO document, string databaseConnectionString)
        {
            Logger.Debug("START > InsertIntoFilesReplicationResultTable(MetaDocumentVO document, string databaseConnectionString): document.ID = " + document.ID);
            CreateDocumentsMetaDataIndexedInLuceneTableIfNotExist(databaseConnectionString);

            if (DatabaseUtils.TableExistsInDatabase(databaseConnectionString, DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_TABLE_NAME))
            {
                try
                {
                    using (SqlConnection connection = new SqlConnection(databaseConnectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(INSERT_DOCUMENTS_META_DATA_INDEXED_IN_LUCENE_QUERY, connection);

                        SqlParameter parameter = new SqlParameter("@Id", SqlDbType.BigInt);
                        parameter.Value = document.ID;
                        command.Parameters.Add(parameter);

                        // The value for this parameter is built in the steps below and assigned
                        // before the parameter is added to the command.
                        parameter = new SqlParameter("@DocumentsMetaData", SqlDbType.Text);                        

                        // Only the FullText, Keywords and Title entries of this dictionary are
                        // used. Any other keys are ignored.
                        Dictionary<string, string> documentIndex = document.ToLuceneTextWhitoutFiles();
                        string value = string.Empty;

                        // Each of the three entries is added with a trailing space, in the fixed
                        // order FullText, Keywords, Title. A missing key is logged. A key that is
                        // present but empty is skipped silently. Example: FullText "abc", no
                        // Keywords, Title "T" gives "abc T " before trimming.
                        if (documentIndex.ContainsKey("FullText") && !string.IsNullOrEmpty(documentIndex["FullText"]))
                            value = value + documentIndex["FullText"] + " ";
                        else if (!documentIndex.ContainsKey("FullText"))
                            Logger.Debug("documentIndex DO NOT CONTAINS key [FullText]");

                        if (documentIndex.ContainsKey("Keywords") && !string.IsNullOrEmpty(documentIndex["Keywords"]))
                            value = value + documentIndex["Keywords"] + " ";
                        else if (!documentIndex.ContainsKey("Keywords"))
                            Logger.Debug("documentIndex DO NOT CONTAINS key [Keywords]");

                        if (documentIndex.ContainsKey("Title") && !string.IsNullOrEmpty(documentIndex["Title"]))
                            value = value + documentIndex["Title"] + " ";
                        else if (!documentIndex.ContainsKey("Title"))
                            Logger.Debug("documentIndex DO NOT CONTAINS key [Title]");

                        // Trim drops the last trailing space, so the example above is stored as
                        // "abc T". If none of the three entries has a value, an empty string is
                        // stored, which still meets the NOT NULL rule.
                        parameter.Value = value.Trim();
                        
                        command.Parameters.Add(parameter);

                        parameter = new SqlParameter("@AllFilesGuidsText", SqlDbType.Text);
                        // Stored as returned. A null here would break the NOT NULL column and the
                        // insert would throw into the catch below.
                        parameter.Value = document.GetAllFilesGuidsText();
                        command.Parameters.Add(parameter);

                        // One row is inserted per call, with no check for an existing row with the
                        // same Id.
                        int rowsAffected = command.ExecuteNonQuery();
                        Logger.Debug("END > InsertIntoFilesReplicationResultTable(MetaDocumentVO document, string databaseConnectionString): rowsAffected = " + rowsAffected);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.Message, e);
                    throw;
                }
            }
            else
                Logger.Warn("END > InsertIntoFilesReplicationResultTable(MetaDocumentVO document, string databaseConnectionString): Table DocumentsMetaDataIndexedInLucene does not exists! No inster made.");
        }
    }
    
    /// <summary>
    /// Plain data holder for one table row. Its fields are public and can be changed by callers.
    /// </summary>
    public class MetaDocumentInfo
    {
        public long Id;
        public string MetaDataIndexedInLuceneText;
        public string AllFilesGuidsText;

        /// <summary>
        /// Leaves Id at 0 and both strings null.
        /// </summary>
        public MetaDocumentInfo() { }

        /// <summary>
        /// Leaves AllFilesGuidsText null. The readers in this document always use the
        /// three-argument constructor instead.
        /// </summary>
        public MetaDocumentInfo(long id, string metaDataIndexedInLuceneText)
        {
            Id = id;
            MetaDataIndexedInLuceneText = metaDataIndexedInLuceneText;
        }

        public MetaDocumentInfo(long id, string metaDataIndexedInLuceneText, string allFilesGuidsText)
        {
            Id = id;
            MetaDataIndexedInLuceneText = metaDataIndexedInLuceneText;
            AllFilesGuidsText = allFilesGuidsText;
        }

        /// <summary>
        /// Shows only the Id, so logging an instance never writes its possibly large text fields.
        /// </summary>
        public override string ToString()
        {
            return "[DocumentId = " + Id + "]";
        }
    }
}
