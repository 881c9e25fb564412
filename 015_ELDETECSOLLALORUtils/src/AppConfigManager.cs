using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using log4net;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;

namespace ELDETEC.SOLLALOR.Utils
{
  /// <summary>
  /// Thin static wrapper over the app settings and config sections of the running application.
  /// </summary>
  public class AppConfigManager
  {
    #region fields

    private static ILog _logger = null;
    
    #endregion

    #region properties
    private static ILog Logger
    {
      get
      {
        if (_logger == null)
        {
          _logger = LogManager.GetLogger(typeof (AppConfigManager));
        }

        return _logger;
      }
    }
    #endregion

    /// <summary>
    /// Returns whatever object the section handler produces, or null when the section is absent;
    /// callers cast it themselves.
    /// </summary>
    public static Object GetSectionByName(string name)
    {
      return ConfigurationManager.GetSection(name);
    } // end GetSectionByName()

    /// <summary>
    /// Zwraca wartość parametru poprzez podanie klucza.
    /// </summary>
    /// <param name="key">Klucz parametru.</param>
    /// <returns>Warotość parametru.</returns>
    public static string GetValueByKey(string key)
    {
      if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
      {
        string configValue = ConfigurationManager.AppSettings[key];
        
        // Values of length zero or one are returned untrimmed, so a single space stays " ".
        if (configValue.Length > 1)
          configValue = configValue.Trim();

        return configValue;
        
      }

      // Null means the key is absent, which differs from a present but empty value.
      return null;
    } // end GetValueByKey()

    /// <summary>
    /// Zwraca wartość parametru poprzez podanie klucza lub podaną wartość domyślną.
    /// </summary>
    /// <param name="key">Klucz parametru.</param>
    /// <param name="defaultValue">Wartość domyślna parametru.</param>
    /// <returns>Warotość parametru.</returns>
    public static string GetValueByKey(string key, string defaultValue)
    {
      string result = GetValueByKey(key);

      if (result == null)
        result = defaultValue;

      return result;
    } // end GetValueByKey()

    /// <summary>
    /// Metoda usiłuje zwrócić wartość parametru poprzez podanie klucza
    /// W przypadku gdy parametru nie ma w AppSettings metoda wyrzuca wyjątek ConfigurationKeyNotFoundException
    /// </summary>
    /// <returns>Wartość parametru</returns>
    public static string GetValueByKeyOrTwrowException(string key)
    {
      // Only an absent key throws; a key present with an empty value is returned as empty.
      string result = GetValueByKey(key);
      
      if (result==null)
      {
        var exeption = new ConfigurationKeyNotFoundException(key);

        Logger.Fatal("GetValueByKeyOrTwrowException(string key) key == " + key + " > Exception: " + exeption.Message, exeption);

        throw exeption;
      }

      return result;
    } // end GetValueByKeyOrTwrowException()

    public static String[] GetAllParamKeys()
    {
      return ConfigurationManager.AppSettings.AllKeys;
    } // end GetAllParamKeys()

    /// <summary>
    /// Pozwala ustawić poprzez podanie klucza wartość
    /// </summary>
    public static void SetValueByKey(string key, string val)
    {
      try
      {
        System.Configuration.Configuration cfg = WebConfigurationManager.OpenWebConfiguration(HttpContext.Current.Request.ApplicationPath);
        AppSettingsSection asRe = cfg.AppSettings;

        // Throws when the key is not already in the file's appSettings; only existing keys can be
        // updated.
        asRe.Settings[key].Value = val;

        cfg.Save(ConfigurationSaveMode.Modified);
        // Reloads appSettings from disk so later reads match the saved file.
        ConfigurationManager.RefreshSection(SollalorConfigSectionsNames.APP_SETTINGS_SECTION_NAME);
      }
      catch (Exception e)
      {
        Logger.Fatal("SetValueByKey(string key, string val) key == " + key + ", val == " + val + " > Exception: " + e.Message, e);

        throw e;
      }
    } // end SetValueByKey()
    
  }
}
