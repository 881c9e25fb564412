/*
 * Triggers a remote replication over HTTP and then waits until a second web endpoint responds.
 * Main configures log4net and calls BeginReplication. BeginReplication reads the replicator URL
 * from app settings and probes it with CheckUrl. If the probe passes, it sends the real request,
 * and a response containing "FINISHED" leads to RunBip. RunBip sleeps, then polls the BIP URL with
 * CheckUrl until it answers or the retry budget runs out. Settings are read from configuration on
 * each property access, falling back to the constants. Progress lines are numbered through one
 * shared static counter.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using log4net;
using log4net.Config;

namespace ELDETEC.SOLLALOR.ReplicatorStarter
{
    internal class Program
    {
        public const string SOLLALOR_REPLICATION_URL_KEY = "SollalorReplicatorUrl";
        public const string BIP_URL_KEY = "BipUrl";
        public const string REPLICATION_TIMEOUT_KEY = "RequestTimeout";
        public const string BIP_START_DELAY_KEY = "BipStartDelay";
        public const string BIP_START_TRY_COUNT_KEY = "BipStartTryCount";
        /// <summary>
        /// Used as WebRequest.Timeout, which is in milliseconds, so 28,800,000 ms is 8 hours.
        /// </summary>
        public const Int32 REPLICATION_TIMEOUT = 28800000;
        /// <summary>
        /// Passed to Thread.Sleep in milliseconds: 60,000 × 6 = 360,000 ms, or 6 minutes per wait.
        /// </summary>
        public const Int32 BIP_START_DELEY = 60000 * 6;
        public const Int32 BIP_START_TRY_COUNT = 20;
        #region PROPERTIES

        /// <summary>
        /// A non-numeric setting such as "abc" makes Convert.ToInt32 throw, which is logged as a
        /// warning before the default is returned. Unlike BipStartTryCount, any parsed number is
        /// returned without a range check.
        /// </summary>
        public static Int32 ReplicationTimeout
        {
            get
            {
                String value = ConfigurationManager.AppSettings[REPLICATION_TIMEOUT_KEY];
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        Int32 result = Convert.ToInt32(value);
                        return result;
                    }
                    catch (Exception exc)
                    {
                        Logger.Warn(exc.Message, exc);
                    }
                }

                return REPLICATION_TIMEOUT;
            }
        }
        /// <summary>
        /// Same parsing and fallback as ReplicationTimeout. The value is consulted before every
        /// sleep in RunBip.
        /// </summary>
        public static Int32 BipStartDelay
        {
            get
            {
                String value = ConfigurationManager.AppSettings[BIP_START_DELAY_KEY];
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        Int32 result = Convert.ToInt32(value);
                        return result;
                    }
                    catch (Exception exc)
                    {
                        Logger.Warn(exc.Message, exc);
                    }
                }

                return BIP_START_DELEY;
            }
        }
        /// <summary>
        /// Zero or negative values also fall back, so a setting of "0" yields 20, while "5" yields
        /// 5.
        /// </summary>
        public static Int32 BipStartTryCount
        {
            get
            {
                String value = ConfigurationManager.AppSettings[BIP_START_TRY_COUNT_KEY];
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        Int32 result = Convert.ToInt32(value);
                        if (result > 0)
                        {
                            return result;
                        }
                    }
                    catch (Exception exc)
                    {
                        Logger.Warn(exc.Message, exc);
                    }
                }

                return BIP_START_TRY_COUNT;
            }
        }

        private static ILog _logger = null;

        /// <summary>
        /// The logger is created on first access and reused afterwards.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(Program));
                }

                return _logger;
            }
        }
        #endregion 
        /// <summary>
        /// Starts at 1 so the first progress line is numbered "1."; only WriteMessage advances it.
        /// </summary>
        private static int _messageCount = 1;

        private static void Main()
        {
            // Must run before any logging so log4net picks up its configuration from the
            // application config file.
            XmlConfigurator.Configure();

            Logger.Debug("START > ELDETEC.SOLLALOR.ReplicatorStarter.Main()");

            Logger.Debug("CALL > BeginReplication()");
            // The Boolean result is discarded, so the process exit code does not reflect whether
            // replication succeeded.
            BeginReplication();

            Logger.Debug("END > ELDETEC.SOLLALOR.ReplicatorStarter.Main()");
        }

        public static string GetSollalorReplicatorUrl()
        {
            Logger.Debug("START > GetSollalorReplicatorUrl()");

            string address = ConfigurationManager.AppSettings[SOLLALOR_REPLICATION_URL_KEY];
            if (!String.IsNullOrEmpty(address))
            {
                address = address.Replace("//Replicator.aspx", "/Replicator.aspx");
            }

            Logger.Debug("END > GetSollalorReplicatorUrl(): return \"" + address + "\"");
            return address;
        }

        public static string GetBipUrl()
        {
            Logger.Debug("START > GetBipUrl()");

            string address = ConfigurationManager.AppSettings[BIP_URL_KEY];
            if (!String.IsNullOrEmpty(address))
            {
                // Same doubled-slash cleanup as GetSollalorReplicatorUrl, applied to the BIP page.
                address = address.Replace("//Bip.aspx", "/Bip.aspx");
            }

            Logger.Debug("END > GetBipUrl(): return \"" + address + "\"");
            return address;
        }

        public static Boolean BeginReplication()
        {
            Logger.Debug("START > BeginReplication()");

            string _sollalorReplicatorUrl = GetSollalorReplicatorUrl();

            WriteMessage("Sprawdzenie połącznia z GARRIZA...");

            // The test probe gates the real call, so no replication request is sent unless the
            // endpoint first answers exactly "OK".
            if (CheckUrl(_sollalorReplicatorUrl))
            {
                try
                {
                    WebRequest request = WebRequest.Create(_sollalorReplicatorUrl);
                    request.Timeout = ReplicationTimeout;
                    // Authenticates with the identity the process runs under.
                    request.Credentials = CredentialCache.DefaultCredentials;
                    WriteMessage("Wywołanie replikacji w GARRIZA...");
                    // A non-success HTTP status or a timeout surfaces here as a WebException and
                    // is handled by the catch blocks below.
                    Stream responseStream = request.GetResponse().GetResponseStream();

                    if (responseStream != null)
                    {
                        var reader = new StreamReader(responseStream);
                        var response = reader.ReadToEnd();

                        // This is a substring match, so any body containing "FINISHED" counts,
                        // unlike the exact "OK" comparison in CheckUrl.
                        if (response.Contains("FINISHED"))
                        {
                            WriteMessage("Replikacja po stronie GARRIZA zakończona, odpalenie czynności po replikacji w BIP...");

                            Logger.Debug("CALL > RunBip();");
                            // Runs synchronously and can block for a long time. With the defaults
                            // that is 6 minutes plus up to 20 further 6-minute waits, about 126
                            // minutes of sleep alone. True is returned whatever RunBip's outcome.
                            RunBip();
                            WriteMessage("Zakończenie procesu wywoływania replikacji");
                            Logger.Debug("END > BeginReplication(): return true");
                            return true;
                        }
                        else
                        {
                            Logger.Debug("END > BeginReplication(): return false[Unknownen response from BIP\"" + response + "\"]");
                            return false;
                        }
                    }
                    else
                    {
                        Logger.Debug("END > BeginReplication(): return false[Response is NULL]");
                        return false;
                    }
                }
                catch (WebException exc)
                {
                    // Timeouts are logged only at Debug level, while every other web failure is
                    // logged as Fatal.
                    if (exc.Status == WebExceptionStatus.Timeout)
                    {
                        Logger.Debug("END > BeginReplication(): return false; Timeout occured!");
                        return false;
                    }
                    Logger.Fatal(exc.Message, exc);
                    return false;
                }
                catch (Exception exc)
                {
                    Logger.Fatal(exc.Message, exc);
                    return false;
                }
            }
            else
            {
                Logger.Debug("END > BeginReplication(): return false");
                return false;
            }
        }

        public static Boolean CheckUrl(String url)
        {
            Logger.Debug("START > CheckUrl(string url): url == " + url);

            if (!String.IsNullOrEmpty(url))
            {
                // Assumes the configured URL has no query string of its own, since "?type=TEST" is
                // appended directly.
                var address = url + "?type=TEST";

                try
                {
                    Logger.Debug("Crate request");
                    // The cast throws for non-HTTP schemes; the catch below turns that into false.
                    var request = (HttpWebRequest)WebRequest.Create(address);

                    Logger.Debug("Set longer timeout for request");
                    request.Timeout = ReplicationTimeout;

                    Logger.Debug("Get response");
                    var stream = request.GetResponse().GetResponseStream();

                    Logger.Debug("Convert response to string");
                    if (stream != null)
                    {
                        var reader = new StreamReader(stream);
                        var response = reader.ReadToEnd();
                        // Exact, case-sensitive comparison, so a body such as "OK\r\n" or "ok"
                        // yields false.
                        if (response == "OK")
                        {
                            Logger.Debug("END > CheckUrl(string url): return true[Response = \"OK\"]");
                            return true;
                        }
                        else
                        {
                            Logger.Debug("END > CheckUrl(string url): return false[Response = \"" + response + "\"]");
                            return false;
                        }
                    }
                    else
                    {
                        Logger.Warn("END > CheckUrl(string url): return false[response is NULL]");
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // Every failure, including HTTP error statuses and timeouts, becomes false.
                    // This is what lets RunBip keep retrying instead of aborting.
                    Logger.Error(exc.Message, exc);
                    return false;
                }
            }
            else
            {
                Logger.Warn("END > CheckUrl(string url): URL is NULL or EMPTY! return false");
                return false;
            }
        }

        public static void RunBip()
        {
            Logger.Debug("BEGIN > RunBip()");

            WriteMessage("Oczekiwanie na restart BIP po podmianie wartości w Web.config");
            Logger.Debug("SLEEP > " + BipStartDelay + "msec");
            // The first attempt is made only after a full delay, giving the BIP site time to
            // restart.
            Thread.Sleep(BipStartDelay);

            WriteMessage("Połączenie z BIP w celu inicjalizacji czynności poreplikacyjnych");
            var address = GetBipUrl();
            Logger.Debug("CALL > CheckUrl(address): address == " + address);
            var successed = CheckUrl(address);
            Logger.Debug("FINISH > CheckUrl(address): return [" + successed + "]");

            // The initial attempt is not counted, so with the default of 20 there are up to 21
            // calls to CheckUrl in total. The loop ends at the first success.
            var tryCount = BipStartTryCount;
            while (!successed && tryCount > 0)
            {
                WriteMessage("Oczekiwanie na kolejne połączenie z BIP w celu inicjalizacji czynności poreplikacyjnych");
                Logger.Debug("SLEEP > " + BipStartDelay + "msec");
                Thread.Sleep(BipStartDelay);
                // The URL is re-read on each attempt rather than reusing the earlier value.
                address = GetBipUrl();
                Logger.Debug("CALL > CheckUrl(address): address == " + address);
                successed = CheckUrl(address);
                Logger.Debug("FINISH > CheckUrl(address): return [" + successed + "]");
                tryCount--;
            }

            // The outcome is only reported to the log and console; RunBip returns nothing, so
            // callers cannot tell success from failure.
            if (successed)
            {
                WriteMessage("    - połączenie inicjalizacyjne zakończone powodzeniem");
                Logger.Debug("BIP start SUCCESSE");
            }
            else
            {
                WriteMessage("    - połączenie inicjalizacyjne zakończone niepowodzeniem");
                Logger.Debug("BIP start FAILED");
            }
            Logger.Debug("END > RunBip()");
        }

        private static void WriteMessage(string message)
        {
            // Prefixes the running counter, e.g. the third message is written as "3. " followed by
            // its text, both to the log at Info level and to the console.
            var messageToWrite = _messageCount + ". " + message;
            Logger.Info(messageToWrite);
            Console.WriteLine(messageToWrite);
            _messageCount++;
        }
    }
}
