/*
 * Exposes the application's connection strings as static properties backed by configuration keys.
 * Each getter reads its key through AppConfigManager on every access, and nothing is cached in
 * this class. Only MainConnectionString can be written; BipSideReplicator sets it to the primary
 * or secondary BIP string to switch the database in use.
 */
using log4net;
using ELDETEC.SOLLALOR.Utils.Configuration;

namespace ELDETEC.SOLLALOR.Service
{
    public static class ConnectionString
    {
        #region Fields

        /// <summary>
        /// Created on first use by the Logger property.
        /// </summary>
        private static ILog _logger = null; 

        #endregion
        #region Properties

        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(ConnectionString));
                }
                return _logger;
            }
        }

        public static string PrimaryBipConnectionString
        {
            get
            {
                string value = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY);
                Logger.Debug("Read PrimaryBipConnectionString");

                return value;
            }
        }

        public static string SecondaryBipConnectionString
        {
            get
            {
                string value = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY);
                Logger.Debug("Read SecondaryBipConnectionString");

                return value;
            }
        }

        /// <summary>
        /// Reads and writes share the same key, so a value set here is what the next get asks
        /// AppConfigManager for. Reads are logged at Debug and writes at Info.
        /// </summary>
        public static string MainConnectionString
        {
            get
            {
                string value = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
                Logger.Debug("Read MainConnectionString");

                return value;
            }
            set
            {
                Logger.Info("Write MainConnectionString");
                AppConfigManager.SetValueByKey(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY, value);
            }
        }

        /// <summary>
        /// Not used by the replicator, which works only with the primary, secondary and main
        /// strings.
        /// </summary>
        public static string LocalBipConnectionString
        {
            get
            {
                string value = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY);
                Logger.Debug("Read LocalBipConnectionString");

                return value;
            }
        } 
        #endregion

    }
}
