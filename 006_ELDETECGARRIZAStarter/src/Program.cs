/*
 * Reads a server root URL and a build timeout from the application config, checks that the server
 * answers a test call with exactly "OK", and only then asks it to build its cache. Main checks
 * both settings first, then runs TestGarrizaConnection and BuildGarrizaCache in that order. Both
 * go through CallUrl, which returns the response body or null. The config properties re-read and
 * log their setting on every access, and the logger is created once and shared.
 */
using System;
using System.Net;
using System.IO;
using System.Configuration;

namespace ELDETEC.GARRIZA.Starter
{
    class Program
    {
        public const String GARRIZA_TEST_CONNECTION_REQUEST = "TEST";
        public const String GARRIZA_TEST_CONNECTION_RESPONSE = "OK";

        public const String GARRIZA_BUILD_CACHE_REQUEST = "BUILD_CACHE";
        public const String GARRIZA_CACHE_BUIL_RESPONSE = "CACHE_BUILDED";
        public const String GARRIZA_CACHE_BUILD_ERROR_RESPONSE = "CACHE_BUILD_ERROR";

        public const String GARRIZA_ROOT_ADDRESS_KEY = "GarrizaRootAddress";
        public const String GARRIZA_BUILD_CACHE_TIMEOUT_KEY = "GarrizaBuidCacheTimeoutInMinutes";

        
        /// <summary>
        /// 240 * 60 * 1000 = 14,400,000 ms. It is used when the timeout key is missing, and always
        /// for the connection test.
        /// </summary>
        public const UInt64 GARRIZA_BUILD_CACHE_TIMEOUT_KEY_DEFAULT_VALUE = 240 * 60 * 1000; // default build cache timeout 4 hours in msec
        public const Int32 CALL_URL_TIMEOUT = 30 * 60 * 1000; // default timeout for call query in msec

        /// <summary>
        /// Returns null for a missing or empty setting, which Main treats as fatal. The value is
        /// read and logged again on every access, and TestGarrizaConnection reads it three times.
        /// </summary>
        public static String GarrizaRootAddress{
            get{
                String rootUrl = ConfigurationManager.AppSettings[GARRIZA_ROOT_ADDRESS_KEY];
                if (String.IsNullOrEmpty(rootUrl))
                {//GARRIZA address not exists in config file
                    Logger.Error("ELDETEC.GARRIZA.Starter.exe.config dos not contains param 'GarrizaRootAddress' or this param is empty!");
                    return null;
                }
                else
                {//GARRIZA rootAddress is in address
                    Logger.Debug("'GarrizaRootAddress : " + rootUrl);
                    return rootUrl;
                }
            }
        }

        /// <summary>
        /// Converts the configured minutes to milliseconds, or returns the four-hour default when
        /// the key is absent. Zero is the failure signal, so a configured "0" is rejected by Main
        /// exactly like a non-number.
        /// </summary>
        public static UInt64 GarrizaBuidCacheTimeout
        {
            get
            {
                String timeout = ConfigurationManager.AppSettings[GARRIZA_BUILD_CACHE_TIMEOUT_KEY];
                if (!String.IsNullOrEmpty(timeout))
                {//timeout exists in config
                    Int32 result;
                    if (Int32.TryParse(timeout, out result))
                    {//convert str to int succesed
                        // For example, "30" gives 30 * 60 * 1000 = 1,800,000 ms.
                        return (UInt64)(result * 60 * 1000);
                    }
                    else
                    {//convert str to int fails - invlaid config value
                        Logger.Error("'GarrizaBuidCacheTimeoutInMinutes' key has NOT NUMBER value. It should be, a number.");
                        return 0;
                    }
                }
                else
                {//timeout not exists in config
                    Logger.Warn("'GarrizaBuidCacheTimeoutInMinutes' not specified in config file, taken default value: " + GARRIZA_BUILD_CACHE_TIMEOUT_KEY_DEFAULT_VALUE + " miliseconds");
                    return GARRIZA_BUILD_CACHE_TIMEOUT_KEY_DEFAULT_VALUE;
                }
            }
        }

        private static log4net.ILog _logger = null;
        /// <summary>
        /// Created on first access and cached in _logger, so every method logs through the same
        /// instance.
        /// </summary>
        private static log4net.ILog Logger
        {
            get { 
                return _logger ??
                       (_logger = log4net.LogManager.GetLogger(typeof(Program))); 
            }
        }

        static void Main(String[] args)
        {
            // Must run before any logging so that messages reach the appenders defined in the
            // application config.
            log4net.Config.XmlConfigurator.Configure(); // configure log4net
            Logger.Debug("log4net Configured");

            // The address is checked before the timeout, so a config with both settings wrong
            // reports only the address.
            if (String.IsNullOrEmpty(GarrizaRootAddress))
            {//no GARRIZA address
                Logger.Error("No GARRIZA address defined('GarrizaRootAddress' key) in ELDETEC.GARRIZA.Starter.exe.config");
                Console.WriteLine("No GARRIZA address defined('GarrizaRootAddress' key) in ELDETEC.GARRIZA.Starter.exe.config");
            }
            else if (GarrizaBuidCacheTimeout == 0)
            {//no Buid cache timeout
                Logger.Error("Build cache has wrong value('GarrizaBuidCacheTimeoutInMinutes' key) in ELDETEC.GARRIZA.Starter.exe.config");
                Console.WriteLine("Build cache has wrong value('GarrizaBuidCacheTimeoutInMinutes' key) in ELDETEC.GARRIZA.Starter.exe.config");
            }
            else
            {//rootAddress is set
                // A false result ends the program after the console shows "Invalid", and no cache
                // build is attempted.
                if (TestGarrizaConnection())
                {//connection with GARRIZA is OK
                    BuildGarrizaCache();
                }
            }
        }

        /// <summary>
        /// Test connection with GARRIZA
        /// </summary>
        private static Boolean TestGarrizaConnection()
        {
            try
            {
                Logger.Debug("START > TestGarrizaConnection()");

                Logger.Debug("Check GARRIZA URL: " + GarrizaRootAddress);
                Console.WriteLine("Check GARRIZA URL: " + GarrizaRootAddress);
                // The test passes the fixed default timeout, not the configured one.
                var response = CallUrl(GarrizaRootAddress, GARRIZA_TEST_CONNECTION_REQUEST, GARRIZA_BUILD_CACHE_TIMEOUT_KEY_DEFAULT_VALUE);

                // This is an exact comparison, so a null body from a failed call, or any extra
                // text, counts as a failed connection.
                var result = (response == GARRIZA_TEST_CONNECTION_RESPONSE);
                Console.WriteLine("GARRIZA URL['" + GarrizaRootAddress + "']: " + (result ? "Valid" : "Invalid"));

                Logger.Debug("END > TestGarrizaConnection() : isConnectionOk = " + result);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Logger.Fatal("END > TestGarrizaConnection(): Error['"+ex.Message+"']\r\n", ex);
                // The rethrow lets the exception leave Main, so the program ends without
                // attempting the build.
                throw;
            }
        }

        private static void BuildGarrizaCache()
        {
            try
            {
                Logger.Debug("START > BuildGarrizaCache()");
                
                Console.WriteLine("Try to build GARRIZA cache");
                // The timeout is read from the config again here, and this is the only call that
                // uses the configured value.
                var response = CallUrl(GarrizaRootAddress, GARRIZA_BUILD_CACHE_REQUEST, GarrizaBuidCacheTimeout);
                
                // This is a substring match, unlike the exact match in the test, so extra text
                // around the marker is still success.
                if (response.Contains(GARRIZA_CACHE_BUIL_RESPONSE))
                {
                    Logger.Debug("GARRIZA cache builded: response['" + response + "']");
                    Console.WriteLine("GARRIZA cache builded");
                }
                else
                {
                    Logger.Error("GARRIZA cache NOT BUILDED: response['" + response + "']");
                    Console.WriteLine("GARRIZA cache NOT BUILDED. For details check GARRIZA log");
                }
                Logger.Debug("END > BuildGarrizaCache()");
            }
            catch (Exception ex)
            {
                Console.WriteLine("GARRIZA cache NOT BUILDED. For details check GARRIZA log. Error ocured: " + ex.Message);
                Logger.Fatal("END > BuildGarrizaCache(): Error - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Call url and return response string
        /// </summary>
        public static String CallUrl(String url, String callParamValue, UInt64 timeout = GARRIZA_BUILD_CACHE_TIMEOUT_KEY_DEFAULT_VALUE)
        {
            Logger.Debug("START > CallUrl(string url, string callParamValue, int timeout): url == " + url + ", callParamValue == " + callParamValue + ", timeout == " + timeout);

            // The second test also rejects a URL that is only whitespace.
            if (!String.IsNullOrEmpty(url) && !String.IsNullOrEmpty(url.Trim()))
            {//url is not empty
                url = url.Trim();
                if (!url.EndsWith("/"))
                    url += "/";
                url += "Starter.aspx?type=" + callParamValue;

                try
                {
                    Logger.Debug("Crate request");
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                    Logger.Debug("Set longer timeout for request");
                    // Convert.ToInt32 throws OverflowException for timeouts above Int32.MaxValue
                    // ms (about 24.8 days), and the catch below turns that into null.
                    request.Timeout = Convert.ToInt32(timeout);

                    Logger.Debug("Get response");
                    // GetResponse throws WebException on timeouts and non-success HTTP status
                    // codes, so those cases reach the catch block rather than the null check.
                    Stream responseStream = request.GetResponse().GetResponseStream();

                    Logger.Debug("Convert response to string");
                    if (responseStream != null)
                    {
                        var sr = new StreamReader(responseStream);
                        String responseString = sr.ReadToEnd();

                        Logger.Debug("END > CallUrl(string url): return true[Response = \"" + responseString + "\"]");
                        return responseString;
                    }
                    else
                    {
                        Logger.Warn("END > CallUrl(string url): return false[response is NULL]");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Błąd podczas nawiązywania połączenia z GARRIZA: " + ex.Message);
                    Logger.Error(ex.Message, ex);
                    // Every failure, whether a bad URL, a timeout or an HTTP error, ends as null,
                    // so callers cannot tell the causes apart.
                    return null;
                }
            }
            else
            {//url is empty
                Logger.Warn("END > CallUrl(string url): URL is NULL or EMPTY! return false");
                return null;
            }
        }
    }
}
