/*
 * Chooses and holds one process-wide LEX client according to configuration. When the mode is On,
 * the configured version picks the intranet or the online implementation. That client is validated
 * once, and the outcome is kept for IsLextIntegrationValid. The client is created lazily on the
 * first read of LexApi and reused afterwards.
 */
using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.GARRIZA.LexIntegration.Implementation;
using ELDETEC.GARRIZA.VO;

namespace ELDETEC.GARRIZA.LexIntegration
{
    public class LexApiFactory
    {
        private static bool? _isLextIntegrationValid = null;
        private static ILexApi _lexApi = null;

        #region Logger

        private static ILog _logger;

        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof (LexApiFactory))); }
        }
        #endregion

        /// <summary>
        /// A failed configuration read counts as off.
        /// </summary>
        public static bool IsLexIntegrationOn
        {
            get
            {
                try
                {
                    return AppConfigManager.LexModeKeyValue == SollalorConfigParamsKeys.LexPossibleModes.On;
                }
                catch (Exception)
                {
                    Logger.Debug("Web.config not valid.");
                    return false;
                }
            }
        }

        /// <summary>
        /// Reports false until CreateLexApi has run, so reading it before LexApi gives false even
        /// for a working setup.
        /// </summary>
        public static bool IsLextIntegrationValid
        {
            get
            {
                if (!_isLextIntegrationValid.HasValue)
                {
                    return false;
                }
                return _isLextIntegrationValid.Value;
            }
            private set { _isLextIntegrationValid = value; }
        }

        /// <summary>
        /// A null result is not stored, so while integration is off or the version cannot be read,
        /// every access runs CreateLexApi again; a client that failed validation is stored and
        /// returned.
        /// </summary>
        public static ILexApi LexApi
        {
            get { return _lexApi ?? (_lexApi = CreateLexApi()); }
        }

        private static ILexApi CreateLexApi()
        {
            if (IsLexIntegrationOn)
            {
                ILexApi lexApi = null;
                SollalorConfigParamsKeys.LexPossibleVersions lexVersion;
                try
                {
                    lexVersion = AppConfigManager.LexVersionKeyValue;
                }
                catch (Exception)
                {
                    Logger.Debug("Web.config not valid.");
                    return null;
                }

                // Intranet and DVD share one implementation; any other version leaves lexApi null,
                // which marks the integration invalid and yields null.
                switch (lexVersion)
                {
                    case SollalorConfigParamsKeys.LexPossibleVersions.Intranet:
                    case SollalorConfigParamsKeys.LexPossibleVersions.DVD:
                        lexApi = new LexIntranetApi();
                        break;
                    case SollalorConfigParamsKeys.LexPossibleVersions.Online:
                        lexApi = new LexOnlineApi();
                        break;
                }

                if (lexApi != null && lexApi.ValidateLexIntegration())
                {
                    IsLextIntegrationValid = true;
                    // Initialize runs only after validation succeeds; a client that fails
                    // validation is returned without it.
                    lexApi.Initialize();
                    return lexApi;
                }

                IsLextIntegrationValid = false;
                return lexApi;
            }
            return null;
        }
    }

    /// <summary>
    /// LexOnlineApi treats non-positive ids as invalid and answers with Int64.MinValue or null
    /// instead of throwing, while service errors still surface as exceptions.
    /// </summary>
    public interface ILexApi
    {
        bool ValidateLexIntegration();

        Int64 GetLexId(string lexName);
        string GetLexName(Int64 lexId);

        string GetLexTitle(Int64 lexId);
        string GetLexDocumentUrl(Int64 lexId);
        List<string> GetLexUnifide(Int64 lexId);

        PublishersVO GetLexPublishers();

        void Initialize();
        void Dispose();
    }
}
