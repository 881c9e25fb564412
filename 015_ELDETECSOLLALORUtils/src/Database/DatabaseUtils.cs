/*
 * Helpers for SQL Server connection strings and existence checks, built on SqlConnection and plain
 * ';'-separated string handling. GetDataBaseName and GetServerConnectionData split a connection
 * string into the catalog name and a catalog-free server string, which DataBaseExist(string)
 * passes to the two-argument overload that queries sysdatabases. Table and column checks query
 * INFORMATION_SCHEMA views, and ColumnExistsInTable builds on GetTableColumnNames. The Collect
 * methods read connection strings from configuration by application type, and the three BIP clean
 * methods maintain a flag row in TestTable over the local BIP connection. Every connection string
 * written to the log passes through HideSecrets first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using log4net;

using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.VO.Enums;


namespace ELDETEC.SOLLALOR.Utils.Database
{
	/// <summary>
	/// All members are static; the cached logger is the only state.
	/// </summary>
	public class DatabaseUtils
	{
	    /// <summary>
	    /// Keys are matched as plain substrings of each ';' segment, so spelling and case must
	    /// match the connection string exactly.
	    /// </summary>
	    private const string BD_NAME_KEY = "Initial Catalog";
		private const string BD_SOURCE_KEY = "Data Source";

    /// <summary>
    /// Looks the name up in the server-wide sysdatabases catalog, so it works from a connection
    /// that names no Initial Catalog.
    /// </summary>
    private const string BADABASE_EXISTS_SELECT = "SELECT * FROM sysdatabases WHERE name=@databaseName;";

    /// <summary>
    /// INFORMATION_SCHEMA is per database, so this sees only tables of the connection's current
    /// catalog, and the TABLE_TYPE filter leaves out views.
    /// </summary>
    private const string TABLE_EXISTAS_IN_DATABASE_SELECT = "SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME=@tableName;";

    /// <summary>
    /// Filters on table name only, so same-named tables in different schemas all add their columns;
    /// with no ORDER BY the row order is left to the server.
    /// </summary>
    private const string SELECT_TABLE_COLUMN_NAMES = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tableName;";

    private static ILog _logger = null;
    /// <summary>
    /// Created on first access and then reused.
    /// </summary>
    private static ILog Logger
    {
      get
      {
        if (_logger == null)
        {
          _logger = LogManager.GetLogger(typeof(DatabaseUtils));
        }
        return _logger;
      }
    }

    /// <summary>
    /// Used only for log text: reformats the string through SqlConnectionStringBuilder with any
    /// password replaced by asterisks. Null or empty input is returned as is, and input the builder
    /// rejects is replaced by a placeholder instead of being logged.
    /// </summary>
    private static string HideSecrets(string connectionString)
    {
      if (string.IsNullOrEmpty(connectionString))
        return connectionString;

      try
      {
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
        if (!string.IsNullOrEmpty(builder.Password))
          builder.Password = "*****";
        // The output is the builder's own rendering, so key names and their order may differ from
        // the input.
        return builder.ConnectionString;
      }
      catch (Exception)
      {
        return "[unparsable connection string]";
      }
    }

		/// <summary>
		/// Appends Initial Catalog=dataBaseName under the same empty-input rules as
		/// AddParamToConnectionString.
		/// </summary>
		public static string AddDataBaseNameToConnectionString(string connectionString, string dataBaseName)
		{
      return AddParamToConnectionString(connectionString, BD_NAME_KEY, dataBaseName);
		}

		/// <summary>
		/// Appends rather than replaces, so a key already present stays and the new pair follows
		/// it. Example: ("Data Source=srv", "Initial Catalog", "db") gives "Data Source=srv;Initial
		/// Catalog=db", and an input that already ends in ';' gets no second one. An empty
		/// connection string returns string.Empty; an empty name or value returns the input
		/// unchanged; each case is logged as an error.
		/// </summary>
		public static string AddParamToConnectionString(string connectionString, string paramName, string paramValue)
		{
      if (!String.IsNullOrEmpty(connectionString))
      {
        if (!String.IsNullOrEmpty(paramName))
        {
          if (!String.IsNullOrEmpty(paramValue))
          {
            string resultStr = (string)connectionString.Clone();

            if (!connectionString.EndsWith(";"))
              resultStr += ";";

            resultStr += paramName + "=" + paramValue;

            return resultStr;
          }
          else
          {
            Logger.Error("\"paramValue\" si NULL or EMPTY. Method return \"connectionString\" param value.");
            return connectionString;
          }
        }
        else
        {
          Logger.Error("\"paramName\" si NULL or EMPTY. Method return \"connectionString\" param value.");
          return connectionString;
        }
      }
      else
      {
        Logger.Error("\"connectionString\" si NULL or EMPTY. Method return string.Empty value.");
        return string.Empty;
      }
		}

    /// <summary>
    /// Returns false both when the table is missing and when opening or querying throws, so callers
    /// cannot tell the two apart; only the presence of a row is checked.
    /// </summary>
    public static bool TableExistsInDatabase(string connectionString, string tableName)
    {
      Logger.Debug("Check if table [" + tableName + "] exists on server [" + HideSecrets(connectionString) + "]");
      // Closed in the finally block on every path.
      SqlConnection connection = new SqlConnection(connectionString);

      try
      {
        connection.Open();
        
        // проверка наличия таблицы
        SqlCommand checkTableExistsSelectCommand = new SqlCommand(TABLE_EXISTAS_IN_DATABASE_SELECT, connection);

        SqlParameter tableNameParam = new SqlParameter("@tableName", SqlDbType.VarChar)
        {
          Value = tableName
        };

        checkTableExistsSelectCommand.Parameters.Add(tableNameParam);

        SqlDataReader checkTableExistsReader = checkTableExistsSelectCommand.ExecuteReader();

        if (checkTableExistsReader.HasRows)
        {
          Logger.Debug("Table [" + tableName + "] exists on server [" + HideSecrets(connectionString) + "]");
          return true;
        }
        else
        {
          Logger.Debug("Table [" + tableName + "] is empty can't get Data base version on server [" + HideSecrets(connectionString) + "]");
          return false;
        }
      }
      catch (Exception ex)
      {
        Logger.Warn("Table [" + tableName
          + "] don't exists.Data base is older than version 2.3.0 on server [" + HideSecrets(connectionString)
          + "] or there are problems to connect to the database server.");
        Logger.Warn(ex.Message, ex);
        return false;
      }
      finally
      {
        connection.Close();
      }
    }


    /// <summary>
    /// Example: "Data Source=srv;Initial Catalog=db;User ID=u" is checked as database "db" on "Data
    /// Source=srv;User ID=u;".
    /// </summary>
    public static bool DataBaseExist(string connectionString)
    {
      return DataBaseExist(GetServerConnectionData(connectionString), GetDataBaseName(connectionString));
    }

    /// <summary>
    /// Looks dataBaseName up in sysdatabases over dataBaseServerConnectionString. A missing
    /// database and any exception, such as a failed connection, both give false; the exception case
    /// is also logged as a warning.
    /// </summary>
    public static bool DataBaseExist(string dataBaseServerConnectionString, string dataBaseName)
    {
      Logger.Debug("Check if data base [" + dataBaseName + "] exists on server [" + HideSecrets(dataBaseServerConnectionString) + "]");
      SqlConnection connection = new SqlConnection(dataBaseServerConnectionString);

      try
      {
        connection.Open();
        SqlCommand checkTableExistsSelectCommand = new SqlCommand(BADABASE_EXISTS_SELECT, connection);
        SqlParameter tableNameParam = new SqlParameter("@databaseName", SqlDbType.VarChar)
          {
            Value = dataBaseName
          };

        checkTableExistsSelectCommand.Parameters.Add(tableNameParam);

        SqlDataReader checkTableExistsReader = checkTableExistsSelectCommand.ExecuteReader();

        if (checkTableExistsReader.HasRows)
        {
          Logger.Debug("Data base [" + dataBaseName + "] exists on server [" + HideSecrets(dataBaseServerConnectionString) + "]");
          return true;
        }
        else
        {
          Logger.Debug("Data base [" + dataBaseName + "] don't exists on server [" + HideSecrets(dataBaseServerConnectionString) + "]");
          return false;
        }
      }
      catch (Exception ex)
      {
        Logger.Warn("Data base [" + dataBaseName + "] don't exists on server ["
          + HideSecrets(dataBaseServerConnectionString) + "] or there are problems to connect to the database server.");
        Logger.Warn(ex.Message, ex);
        return false;
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// Uses the configured value under RAW_CONNECTION_STRING_KEY as the server connection passed to
    /// DataBaseExist.
    /// </summary>
    public static bool DatabaseExistByName(string databaseName)
    {
      string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);
      return DataBaseExist(connectionString, databaseName);
    }

    /// <summary>
    /// Returns null, never an empty list, in three cases: when either argument is null or empty,
    /// when the query yields no rows (unknown table), or when anything throws (logged as Fatal).
    /// Otherwise the names come in reader order.
    /// </summary>
    public static List<string> GetTableColumnNames(string connectionString, string tableName)
    {
      try
      {
        Logger.Debug("START > GetTableColumnNames(string connectionString, string tableName): connectionString == " + HideSecrets(connectionString) + ", tableName == " + tableName);
        if (!string.IsNullOrEmpty(connectionString) && !string.IsNullOrEmpty(tableName))
        {
          using (SqlConnection connection = new SqlConnection(connectionString))
          {
            connection.Open();

            SqlCommand getTableColumnsSelectCommand = new SqlCommand(SELECT_TABLE_COLUMN_NAMES, connection);
            SqlParameter tableNameParam = new SqlParameter("@tableName", SqlDbType.NVarChar)
            {
              Value = tableName
            };

            getTableColumnsSelectCommand.Parameters.Add(tableNameParam);

            SqlDataReader reader = getTableColumnsSelectCommand.ExecuteReader();

            // With no rows, control leaves the using block and reaches the argument checks below,
            // which log nothing because both arguments were set, so an unknown table returns null
            // with no error log.
            if (reader.HasRows)
            {
              List<string> columns = new List<string>();
              while (reader.Read())
              {
                columns.Add(reader.GetString(0));
              }
              Logger.Debug("END > GetTableColumnNames(string connectionString, string tableName): return columns[count=" + columns.Count + "]");
              return columns;
            }
          }
        }
        if (string.IsNullOrEmpty(connectionString))
          Logger.Error("END > GetTableColumnNames(string connectionString, string tableName): 'connectionString' can not be NULL or EMPTY");
        if (string.IsNullOrEmpty(tableName))
          Logger.Error("END > GetTableColumnNames(string connectionString, string tableName): 'tableName' can not be NULL or EMPTY");

        return null;
      }
      catch (Exception ex)
      {
        Logger.Fatal(ex.Message, ex);
        return null;
      }
    }

    /// <summary>
    /// List.Contains uses ordinal, case-sensitive equality, so "Id" does not match a column named
    /// "ID". Null or empty arguments and a null column list all give false.
    /// </summary>
    public static bool ColumnExistsInTable(string connectionString, string tableName, string columnName)
    {
      if (string.IsNullOrEmpty(connectionString) || string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(columnName))
        return false;
      
      List<string> columns = GetTableColumnNames(connectionString, tableName);
      if (columns != null && columns.Count>0)
      {
        return columns.Contains(columnName);
      }

      return false;
    }

    /// <summary>
    /// Returns the trimmed value of the Initial Catalog segment, or string.Empty when there is
    /// none.
    /// </summary>
    public static string GetDataBaseName(string connectionString)
    {
      return GetConnectionStringParam(connectionString, BD_NAME_KEY);
    }


    /// <summary>
    /// Rebuilds the string from every ';' segment that does not contain Initial Catalog, each
    /// followed by ';'. "Data Source=srv;Initial Catalog=db" gives "Data Source=srv;", while an
    /// input ending in ';' has an empty last segment and so ends in ";;".
    /// </summary>
    public static string GetServerConnectionData(string connectionString)
    {
      if (!string.IsNullOrEmpty(connectionString))
      {
        string[] areas = connectionString.Split(new char[] { ';' });
        // Split always returns at least one element, so this branch is taken for any non-empty
        // input.
        if (areas.Length > 0)
        {
          string result = string.Empty;

          foreach (string area in areas)
          {
            if (!area.Contains(BD_NAME_KEY))
            {
              result += area + ";";
            }
          }

          return result;
        }
      }
      // Reached only for null or empty input, where GetConnectionStringParam returns string.Empty.
      return GetConnectionStringParam(connectionString, BD_SOURCE_KEY);
    }

    /// <summary>
    /// Scans the ';' segments and takes the first whose text contains paramKey anywhere. If that
    /// segment splits on '=' into exactly two parts, the right part is returned trimmed; otherwise
    /// the scan stops and string.Empty is returned. Example: " Initial Catalog = db " gives "db",
    /// while a value that itself contains '=' gives string.Empty.
    /// </summary>
    public static string GetConnectionStringParam(string connectionString, string paramKey)
    {
      if (!string.IsNullOrEmpty(connectionString) && !string.IsNullOrEmpty(paramKey))
      {
        string[] areas = connectionString.Split(new char[] { ';' });
        if (areas.Length > 0)
        {
          foreach (string area in areas)
          {
            if (area.Contains(paramKey))
            {
              string[] items = area.Split(new char[] { '=' });
              if (items.Length == 2)
                return items[1].Trim();
              else
                break;
            }
          }
        }
      }
      return string.Empty;
    }

	  /// <summary>
	  /// Any application type other than SOLLALOR or BIP yields an empty list.
	  /// </summary>
	  public static List<string> CollectConnectionStrings()
	  {
	    List<string> connectionStrings = new List<string>();

	    if (CurrentApplication.Type == ApplicationType.SOLLALOR)
	    {
	      connectionStrings.AddRange(CollectSollalorConnectionStrings());
	    }
	    else if (CurrentApplication.Type == ApplicationType.BIP)
	    {
	      connectionStrings.AddRange(CollectBipConnectionStrings());
	    }

      return connectionStrings;
	  }

    /// <summary>
    /// Holds at most the trimmed main connection string; a value that is empty after trimming gives
    /// an empty list.
    /// </summary>
    public static List<string> CollectSollalorConnectionStrings()
    {
      List<string> connectionStrings = new List<string>();

      string mainConnectionString = AppConfigManager
          .GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY)
          .Trim();

      if (!string.IsNullOrEmpty(mainConnectionString))
      {
        connectionStrings.Add(mainConnectionString);
      }

      return connectionStrings;
    }

    /// <summary>
    /// Returns up to three trimmed strings in the order primary, secondary, local. A null result or
    /// a blank value is skipped, and equal strings are not merged.
    /// </summary>
    public static List<string> CollectBipConnectionStrings()
    {
      List<string> connectionStrings = new List<string>();

      string primaryConnectionString = (AppConfigManager
          .GetValueByKey(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY, null) ?? string.Empty)
          .Trim();

      if (!string.IsNullOrEmpty(primaryConnectionString))
      {
        connectionStrings.Add(primaryConnectionString);
      }

      string secondaryConnectionString = (AppConfigManager
          .GetValueByKey(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY, null) ?? string.Empty)
          .Trim();

      if (!string.IsNullOrEmpty(secondaryConnectionString))
      {
        connectionStrings.Add(secondaryConnectionString);
      }

      string localConnectionString = (AppConfigManager
          .GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? string.Empty)
          .Trim();

      if (!string.IsNullOrEmpty(localConnectionString))
      {
        connectionStrings.Add(localConnectionString);
      }

      return connectionStrings;
    }

    /// <summary>
    /// A flag row is any row whose TestField1 is 'BipClean'; TestField2 is selected but never read.
    /// </summary>
    private const string IS_BIP_CLEAN_NEEDED_SELECT = "SELECT [TestField2] FROM [dbo].[TestTable] WHERE [TestField1] = 'BipClean';";

    /// <summary>
    /// True if at least one flag row exists on the local BIP connection, whatever its value. Unlike
    /// the existence checks, failures are logged as Fatal and rethrown, including the failure to
    /// open when that setting is missing or blank.
    /// </summary>
    public static bool IsBipDatabaseCleanNeeded()
    {
      string connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      SqlConnection connection = new SqlConnection(connectionString);

      try
      {
        connection.Open();

        SqlCommand comand = new SqlCommand(IS_BIP_CLEAN_NEEDED_SELECT, connection);

        SqlDataReader reader = null;

        // The reader is closed in this inner finally before the outer finally closes the
        // connection.
        try
        {
          reader = comand.ExecuteReader();
          return reader.HasRows;
        }
        finally
        {
          if (reader != null)
            reader.Close();
        }
      }
      catch (Exception ex)
      {
        Logger.Fatal(ex.Message, ex);
        throw;
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// Adds a flag row without checking for an existing one, so each call adds another.
    /// </summary>
    private const string TURN_ON_BIP_CLEAN_INSERT = "INSERT INTO [dbo].[TestTable] ([TestField1], [TestField2], [TestField3]) VALUES ('BipClean', 'true', '');";

    /// <summary>
    /// True when the insert affected exactly one row; errors are logged as Fatal and rethrown.
    /// </summary>
    public static bool TurnOnBipDatabaseClean()
    {
      string connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      SqlConnection connection = new SqlConnection(connectionString);

      try
      {
        connection.Open();

        SqlCommand comand = new SqlCommand(TURN_ON_BIP_CLEAN_INSERT, connection);

        int recordsAffected = comand.ExecuteNonQuery();

        return (recordsAffected == 1);
      }
      catch (Exception ex)
      {
        Logger.Fatal(ex.Message, ex);
        throw;
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// This deletes the flag rows only. It returns true only when exactly one row was removed,
    /// so it returns false when there were duplicate flags or none.
    /// </summary>
    private const string TURN_OFF_BIP_CLEAN_DELETE = "DELETE FROM [dbo].[TestTable] WHERE [TestField1] = 'BipClean';";

    /// <summary>
    /// Uses the same local BIP connection and rethrowing error handling as the other flag methods.
    /// </summary>
    public static bool TurnOffBipDatabaseClean()
    {
      string connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      SqlConnection connection = new SqlConnection(connectionString);

      try
      {
        connection.Open();

        SqlCommand comand = new SqlCommand(TURN_OFF_BIP_CLEAN_DELETE, connection);
        
        int recordsAffected = comand.ExecuteNonQuery();

        return (recordsAffected == 1);
      }
      catch (Exception ex)
      {
        Logger.Fatal(ex.Message, ex);
        throw;
      }
      finally
      {
        connection.Close();
      }
    }

	}
}
