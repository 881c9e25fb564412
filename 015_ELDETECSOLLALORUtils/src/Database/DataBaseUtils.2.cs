using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using log4net;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Enums;

namespace ELDETEC.SOLLALOR.Utils.DataBase
{
  /// <summary>
  /// Helpers that edit and parse connection strings by plain text splitting on ';' and '=', plus
  /// flag handling on the local BIP database.
  /// </summary>
  public class DataBaseUtils
  {
    #region fields

    private static ILog _logger = null;
    
    #endregion

    #region constaints

    public const string BD_NAME_KEY = "Initial Catalog";
    public const string BD_SOURCE_KEY = "Data Source";

    #endregion

    #region properties
    
    private static ILog Logger
    {
      get
      {
        if (_logger == null)
        {
          _logger = LogManager.GetLogger(typeof(DataBaseUtils));
        }

        return _logger;
      }
    }
    #endregion

    /// <summary>
    /// Metoda dodaje do stringa pełnego połączenia z bazą danych nazwę bazy danych
    /// </summary>
    public static string AddDataBaseNameToConnectionString(string connectionString, string dataBaseName)
    {
      return AddParamToConnectionString(connectionString, BD_NAME_KEY, dataBaseName);
    }

    /// <summary>
    /// Metoda dodaje dowolyny parametr do stringa pelnego połączenia z bazą danych wraz z jego wartością
    /// Jeżeli podano pusty string jako "paramName" lub "paramValue" metoda odda "connectionString"
    /// Jeżeli podano pusty string jako "connectionString" metoda odda string.Empty
    /// </summary>
    /// <param name="connectionString"> Pełny string połączenia z bazą danych. Do niego zostanie dodany parametr.</param>
    /// <param name="paramName">Nazwa parametru.</param>
    /// <param name="paramValue">Wartość parametru.</param>
    public static string AddParamToConnectionString(string connectionString, string paramName, string paramValue)
    {
      if (!string.IsNullOrEmpty(connectionString))
      {
        if (!string.IsNullOrEmpty(paramName))
        {
          if (!string.IsNullOrEmpty(paramValue))
          {
            // Appends without checking for an existing key, so a string that already names a
            // catalog ends up with two entries.
            string result = (string)connectionString.Clone();

            // Adds a separator so "Data Source=x" plus name "db" gives "Data Source=x;Initial
            // Catalog=db".
            if (!connectionString.EndsWith(";"))
              result += ";";

            result = result + paramName + "=" + paramValue;

            return result;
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
    /// Metoda sprawdza czy dana baza danych istnieje na podanym serwerze SQL
    /// Nazwa tej bazy danych jest wyciągana z pełnego stringa połączenia z bazą danych.
    /// Stringi: pełnego połączenia z bazą danych i połączenia z serwerem są różne!
    /// W pełnym połączeniu z bazą danych musi być definicja bazy danych!
    /// W połączeniu z serwerem bazy danych NIE MUSI być definicja bazy danych!
    /// </summary>
    /// <param name="connectionString">Pełny string połączenia z bazą danych. Wykorzystany zostanie jako połączenie z serwerem 
    /// a nazwa bazy danych zostanie wyciągnięta z tego stringa.</param>
    public static bool DataBaseExist(string connectionString)
    {
      // The server string has the catalog removed so opening the connection does not depend on the
      // database it is checking for.
      return DataBaseExist(GetServerConnectionData(connectionString), GetDataBaseName(connectionString));
    } // end DataBaseExist()

    /// <summary>
    /// Metoda sprawdza czy wskazana baza danych istnieje na serwerze.
    /// Stringi: pełnego połączenia z bazą danych i połączenia z serwerem są różne!
    /// W połączeniu z serwerem bazy danych NIE MUSI być definicja bazy danych!
    /// </summary>
    /// <param name="dataBaseServerConnectionString">String połączenia z serwerem baz danych (NIE POJEDYŃCZĄ BAZĄ)</param>
    /// <param name="dataBaseName">Nazwa bazy danych</param>
    public static bool DataBaseExist(string dataBaseServerConnectionString, string dataBaseName)
    {
      string serverName = GetConnectionStringParam(dataBaseServerConnectionString, BD_SOURCE_KEY);

      Logger.Debug("Check if data base [" + dataBaseName + "] exists on server [" + serverName + "]");

      // Any exception, including a failed login or unreachable server, is logged and reported as
      // "does not exist".
      var connection = new SqlConnection(dataBaseServerConnectionString);

      try
      {
        connection.Open();

        // The name is passed as a parameter rather than concatenated; null is sent as an empty
        // name, which matches no database.
        var command = new SqlCommand("SELECT * FROM sysdatabases WHERE name=@name", connection);
        command.Parameters.AddWithValue("@name", (object)dataBaseName ?? string.Empty);

        SqlDataReader reader = command.ExecuteReader();
        if (reader.HasRows)
        {
          Logger.Debug("Data base [" + dataBaseName + "] exists on server [" + serverName + "]");

          return true;
        }
        
        Logger.Debug("Data base [" + dataBaseName + "] don't exists on server [" + serverName + "]");

        return false;
      }
      catch (Exception exc)
      {
        Logger.Warn("Data base [" + dataBaseName + "] don't exists on server [" + serverName + "] or there are problems to connect to the database server.");

        Logger.Warn(exc.Message, exc);

        return false; // dla tego rodzaju błędu
      }
      finally
      {
        connection.Close();
      }
    } // end DataBaseExist()

    /// <summary>
    /// Sprawdza czy baza istnieje na serwerze o wskazanym w pliku konfiguracyjnym parametrze
    /// o kluczu RAW_CONNECTION_STRING_KEY - do uzyskania nazwy serwera
    /// </summary>
    /// <param name="databaseName">Nazwa bazy danych</param>
    public static bool DatabaseExistByName(string databaseName)
    {
      // Throws when the raw connection string key is missing from app settings.
      string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.RAW_CONNECTION_STRING_KEY);

      return DataBaseExist(connectionString, databaseName);
    } // end DatabaseExistByName()

    /// <summary>
    /// Zwraca nazwę bazy danych wyjmując ją z pełnego stringa połączenia z bazą danych.
    /// </summary>
    /// <param name="connectionString">Pełny string połączenia z bazą danych.</param>
    public static string GetDataBaseName(string connectionString)
    {
      return GetConnectionStringParam(connectionString, BD_NAME_KEY);
    } // end GetDataBaseName()

    /// <summary>
    /// Zwraca stirng służący do połączenia z serwerem baz danych,
    /// czyli podany string bez parametru "Initial Catalog".
    /// </summary>
    public static string GetServerConnectionData(string connectionString)
    {
      // Drops every segment whose text contains "Initial Catalog" anywhere, key or value. Each
      // kept segment gets a trailing ';', so "A=1;Initial Catalog=db" gives "A=1;".
      if (!string.IsNullOrEmpty(connectionString))
      {
        string[] paramValues = connectionString.Split(';');

        if (paramValues != null && paramValues.Length > 0)
        {      
          string result = string.Empty;

          foreach (string param in paramValues)
          {
            if (!param.Contains(BD_NAME_KEY))
            {
              result = result + param + ";";
            }   
          }

          return result;
        }
      }

      // Reached only for null or empty input, where it returns an empty string.
      return GetConnectionStringParam(connectionString, BD_SOURCE_KEY);
    } // end GetServerConnectionData()

    /// <summary>
    /// Rozkłada podany string na pary klucz-wartość i zwraca interesującą nas wartość.
    /// </summary>
    public static string GetConnectionStringParam(string connectionString, string paramKey)
    {
      // Matches by substring, so the first segment containing the key wins even if it is a value;
      // a segment with more than one '=' yields an empty string.
      if (!string.IsNullOrEmpty(connectionString) && !string.IsNullOrEmpty(paramKey))
      {
        string[] paramValues = connectionString.Split(';');

        if (paramValues != null && paramValues.Length > 0)
        {
          foreach (string param in paramValues)
          {
            if (param.Contains(paramKey))
            {
              string[] keyAndValue = param.Split('=');

              if (keyAndValue != null && keyAndValue.Length == 2)
                return keyAndValue[1].Trim();
              
              break;
            }
          }
        }
      }

      return string.Empty;
    } // end GetConnectionStringParam()

    /// <summary>
    /// Returns an empty list for any application type other than SOLLALOR or BIP.
    /// </summary>
    public static List<string> CollectConnectionStrings()
    {
      var result = new List<string>();

      if (CurrentApplication.Type == ApplicationType.SOLLALOR)
      {
        result.AddRange(CollectSollalorConnectionStrings());
      }
      else if (CurrentApplication.Type == ApplicationType.BIP)
      {
        result.AddRange(CollectBipConnectionStrings());
      }

      return result;
    }

    public static List<string> CollectSollalorConnectionStrings()
    {
      var result = new List<string>();

      // Throws when the main key is missing; a blank value gives an empty list.
      string main = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY).Trim();

      if (!string.IsNullOrEmpty(main))
      {
        result.Add(main);
      }

      return result;
    }

    /// <summary>
    /// Order is primary, secondary, local; blank or missing entries are skipped.
    /// </summary>
    public static List<string> CollectBipConnectionStrings()
    {
      var result = new List<string>();

      string primary = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY, string.Empty).Trim();
      
      if (!string.IsNullOrEmpty(primary))
      {
        result.Add(primary);
      }

      string secondary = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY, string.Empty).Trim();

      if (!string.IsNullOrEmpty(secondary))
      {
        result.Add(secondary);
      }

      string local = AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, string.Empty).Trim();

      if (!string.IsNullOrEmpty(local))
      {
        result.Add(local);
      }

      return result;
    }

    /// <summary>
    /// True when at least one row carries the 'BipClean' marker, whatever its value column holds.
    /// </summary>
    public static bool IsBipDatabaseClenNeeded()
    {
      string commandText = "SELECT [TestField2] FROM [dbo].[TestTable] WHERE [TestField1] = 'BipClean';";

      // A missing key gives an empty connection string, which fails at Open and is rethrown.
      string bipConnectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      var sqlConnection = new SqlConnection(bipConnectionString);

      try
      {
        sqlConnection.Open();
        var command = new SqlCommand(commandText, sqlConnection);

        SqlDataReader reader = null;

        try
        {
          reader = command.ExecuteReader();

          return reader.HasRows;
        }
        finally
        {
          if (reader != null)
            reader.Close();
        }
      }
      catch (Exception exc)
      {
        Logger.Fatal(exc.Message, exc);
        throw exc;
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    /// <summary>
    /// Inserts a new marker row on every call, so repeated calls add duplicates.
    /// </summary>
    public static bool TurnOnBipDatabaseClean()
    {
      string commandText = "INSERT INTO [dbo].[TestTable] ([TestField1], [TestField2], [TestField3]) VALUES ('BipClean', 'true', '');";

      string bipConnectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      var sqlConnection = new SqlConnection(bipConnectionString);

      try
      {
        sqlConnection.Open();
        var command = new SqlCommand(commandText, sqlConnection);

        int result = command.ExecuteNonQuery();

        return result == 1;
      }
      catch (Exception exc)
      {
        Logger.Fatal(exc.Message, exc);
        throw exc;
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    /// <summary>
    /// Deletes the marker rows only, and returns true only when exactly one row was removed;
    /// zero or several marker rows give false even though they were cleared.
    /// </summary>
    public static bool TurnOffBipDatabaseclean()
    {
      string commandText = "DELETE FROM [dbo].[TestTable] WHERE [TestField1] = 'BipClean';";

      string bipConnectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? "").Trim();

      var sqlConnection = new SqlConnection(bipConnectionString);

      try
      {
        sqlConnection.Open();
        var command = new SqlCommand(commandText, sqlConnection);

        int result = command.ExecuteNonQuery();

        return result == 1;
      }
      catch (Exception exc)
      {
        Logger.Fatal(exc.Message, exc);
        throw exc;
      }
      finally
      {
        sqlConnection.Close();
      }
    }
  }
}
