/*
 * Builds the list of client modules a logged-in user may open, each described by a ModuleInfoVO
 * with a module path, display text, an Enabled flag, a License flag and key/value parameters.
 * GetModulesList chooses which modules to build from the application type and the license type
 * that LicenseManager reports, and throws when the combination is not one it knows. Each
 * Create...ModuleInfo method asks Gateway.CanPerform for one right, then calls
 * GatewayStarter.MaintainSession, and an exception there drops the access to None. Reader, editor
 * and PSI modules also receive page URLs and logo settings, and all modules receive every
 * configuration key plus the LDAP flags.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Foundations.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.SOLLALOR.Utils;

namespace ELDETEC.Savant.Foundations.Service
{
    public class Startup
    {
        #region Properties
        /// <summary>
        /// Adds a slash between the root address and the page name only when the root does not
        /// already end in one, so roots "x" and "x/" both give "x/Download.aspx"; UploadPageUrl and
        /// ExportPageUrl follow the same rule, and a null root makes EndsWith throw
        /// NullReferenceException.
        /// </summary>
        public static string DownloadPageUrl
        {
            get
            {
                var downloadPageUrl = AppConfigManager.RootAddressKeyValue.EndsWith("/") ?
                AppConfigManager.RootAddressKeyValue + "Download.aspx" : AppConfigManager.RootAddressKeyValue + "/Download.aspx";
                return downloadPageUrl;
            }
        }
        public static string UploadPageUrl
        {
            get
            {
                var uploadPageUrl = AppConfigManager.RootAddressKeyValue.EndsWith("/") ?
                AppConfigManager.RootAddressKeyValue + "Upload.aspx" : AppConfigManager.RootAddressKeyValue + "/Upload.aspx";
                return uploadPageUrl;
            }
        }

        public static string ExportPageUrl
        {
            get
            {
                var exportPageURL = AppConfigManager.RootAddressKeyValue.EndsWith("/") ?
                AppConfigManager.RootAddressKeyValue + "ListToDocExport.aspx" : AppConfigManager.RootAddressKeyValue + "/ListToDocExport.aspx";
                return exportPageURL;
            }
        }

        public static string LogoAlpha
        {
            get
            {
                // Convert.ToString formats with the current culture, so a value written with a
                // comma decimal separator such as 0,5 is turned into 0.5 before it is passed to
                // the client.
                string logoAlpha = Convert.ToString(AppConfigManager.LogoAlphaKeyValue).Replace(',', '.');
                return logoAlpha;
            }
        }

        public static string LogoPath
        {
            get
            {
                string logoPath = AppConfigManager.LogoAddressKeyValue;
                return logoPath;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Pairs every key from GetAllParamKeys with its value, then appends LdapMode and LdapSSO;
        /// if the configuration already holds a key with either name, the list then contains that
        /// key twice, and a new list is built on each call.
        /// </summary>
        private List<ModuleInfoVO.Pair> GetGlobalParameters()
        {
            var parameters = new List<ModuleInfoVO.Pair>();

            foreach (var key in AppConfigManager.GetAllParamKeys())
            {
                parameters.Add(new ModuleInfoVO.Pair { Key = key, Value = AppConfigManager.GetValueByKey(key) });
            }

            parameters.Add(new ModuleInfoVO.Pair { Key = "LdapMode", Value = Convert.ToString(LdapUtils.BasicLdapSettings.IsModeOn()) });
            parameters.Add(new ModuleInfoVO.Pair { Key = "LdapSSO", Value = Convert.ToString(LdapUtils.BasicLdapSettings.IsSsoOn()) });

            return parameters;
        }

        /// <summary>
        /// Access stays None unless a principal is logged in; the module is enabled only for
        /// AccessType.All, and its License flag is always true, unlike the editor's.
        /// </summary>
        private ModuleInfoVO CreateAdministrationModuleInfo()
        {
            //check if administration is possible - proper licence
            AccessType administrationAcccess = AccessType.None;

            if (SOLLALOR.Utils.Authorization.AppContext.IsPrincipalLogged)
            {
                var s = new Gateway();

                administrationAcccess = s.CanPerform("Administration");

                // An exception from MaintainSession discards the right already granted, so the
                // module is returned disabled rather than failing the whole module list.
                try
                {
                    var gatewayStarter = new GatewayStarter();
                    gatewayStarter.MaintainSession(1, false);
                }
                catch (Exception)
                {
                    administrationAcccess = AccessType.None;
                }
            }

            // Administration gets only the global parameters, with no Mode, page URL or logo
            // entries and an empty UrlParameters list.
            var parameters = new List<ModuleInfoVO.Pair>();
            parameters.AddRange(GetGlobalParameters());

            var urlParams = new List<string>();

            var administrationModuleInfo = new ModuleInfoVO
            {
                UrlParameters = urlParams,
                ModuleURL = "ELDETEC/Savant/Security/Management/ManagementModule.swf",
                Title = "Administracja",
                Description = "Praca w trybie administrowania",
                Parameters = parameters,
                Enabled = administrationAcccess == AccessType.All,
                License = true
            };

            return administrationModuleInfo;
        }

        /// <summary>
        /// Follows the same access pattern keyed on the Editing right; License is the negation of
        /// LicenseManager.IsExpired, so an expired license reports License false while Enabled
        /// still depends only on the right.
        /// </summary>
        private ModuleInfoVO CreateEditorModuleInfo()
        {
            //check if editing is possible - proper licence
            AccessType editingAccess = AccessType.None;

            if (SOLLALOR.Utils.Authorization.AppContext.IsPrincipalLogged)
            {
                var s = new Gateway();

                editingAccess = s.CanPerform("Editing");

                try
                {
                    var groupMembershipManager = new GatewayStarter();
                    groupMembershipManager.MaintainSession(1, false);
                }
                catch (Exception)
                {
                    editingAccess = AccessType.None;
                }
            }

            // sprawdzenie licencji
            LicenseManager _licenseManager = new LicenseManager();
            // Module-specific pairs come first and the global configuration pairs are appended
            // after them, so a configuration key named like Mode or a page key appears later in
            // the list as well.
            var parameters = new List<ModuleInfoVO.Pair>
            {
                new ModuleInfoVO.Pair {Key = "Mode", Value = "Editor"},
                new ModuleInfoVO.Pair {Key = "FileUploadPage", Value = UploadPageUrl},
                new ModuleInfoVO.Pair {Key = "FileDownloadPage", Value = DownloadPageUrl},
                new ModuleInfoVO.Pair {Key = "ListExportPage", Value = ExportPageUrl},
                new ModuleInfoVO.Pair {Key = "LogoAlpha", Value = LogoAlpha},
                new ModuleInfoVO.Pair {Key = "LogoAddress", Value = LogoPath}
            };

            parameters.AddRange(GetGlobalParameters());

            // wksipinstance is the only URL parameter of the three user modules; the
            // administration module has none.
            var urlParams = new List<string> { "wksipinstance" };

            var editorModuleInfo = new ModuleInfoVO
                                       {
                                           UrlParameters = urlParams,
                                           ModuleURL = "ELDETEC/SOLLALOR/GUI/UserModule/UserModule.swf",
                                           Title = "Redagowanie",
                                           Description = "Praca w trybie redakcji",
                                           Parameters = parameters,
                                           Enabled = editingAccess == AccessType.All,
                                           License = ! _licenseManager.IsExpired()
                                       };

            return editorModuleInfo;
        }

        /// <summary>
        /// Checks the Reading right; the parameters match the editor's except that Mode is Reader,
        /// and License is always true.
        /// </summary>
        private ModuleInfoVO CreateReaderModuleInfo()
        {
            //check if reading is possible - proper licence
            AccessType readingAccess = AccessType.None;

            if (SOLLALOR.Utils.Authorization.AppContext.IsPrincipalLogged)
            {
                var s = new Gateway();

                readingAccess = s.CanPerform("Reading");

                try
                {
                    var groupMembershipManager = new GatewayStarter();
                    groupMembershipManager.MaintainSession(1, false);
                }
                catch (Exception)
                {
                    readingAccess = AccessType.None;
                }
            }

            var parameters = new List<ModuleInfoVO.Pair>
            {
                new ModuleInfoVO.Pair {Key = "Mode", Value = "Reader"},
                new ModuleInfoVO.Pair {Key = "FileUploadPage", Value = UploadPageUrl},
                new ModuleInfoVO.Pair {Key = "FileDownloadPage", Value = DownloadPageUrl},
                new ModuleInfoVO.Pair {Key = "ListExportPage", Value = ExportPageUrl},
                new ModuleInfoVO.Pair {Key = "LogoAlpha", Value = LogoAlpha},
                new ModuleInfoVO.Pair {Key = "LogoAddress", Value = LogoPath}
            };

            parameters.AddRange(GetGlobalParameters());

            var urlParams = new List<string> { "wksipinstance" };

            var readerModuleInfo = new ModuleInfoVO
            {
                UrlParameters = urlParams,
                ModuleURL = "ELDETEC/SOLLALOR/GUI/UserModule/UserModule.swf",
                Title = "Przeglądanie",
                Description = "Praca w trybie przeglądania",
                Parameters = parameters,
                Enabled = readingAccess == AccessType.All,
                License = true
            };

            return readerModuleInfo;
        }

        /// <summary>
        /// Reuses the Reading right rather than a right of its own, so a user allowed to read is
        /// allowed here too when its own MaintainSession call succeeds; Mode is Bip and the module
        /// path differs from the reader's.
        /// </summary>
        private ModuleInfoVO CreateBipModuleInfo()
        {
            //check if reading is possible - proper licence
            AccessType readingAccess = AccessType.None;

            if (SOLLALOR.Utils.Authorization.AppContext.IsPrincipalLogged)
            {
                var s = new Gateway();

                readingAccess = s.CanPerform("Reading");

                try
                {
                    var groupMembershipManager = new GatewayStarter();
                    groupMembershipManager.MaintainSession(1, false);
                }
                catch (Exception)
                {
                    readingAccess = AccessType.None;
                }
            }

            var parameters = new List<ModuleInfoVO.Pair>
            {
                new ModuleInfoVO.Pair {Key = "Mode", Value = "Bip"},
                new ModuleInfoVO.Pair {Key = "FileUploadPage", Value = UploadPageUrl},
                new ModuleInfoVO.Pair {Key = "FileDownloadPage", Value = DownloadPageUrl},
                new ModuleInfoVO.Pair {Key = "ListExportPage", Value = ExportPageUrl},
                new ModuleInfoVO.Pair {Key = "LogoAlpha", Value = LogoAlpha},
                new ModuleInfoVO.Pair {Key = "LogoAddress", Value = LogoPath}
            };

            parameters.AddRange(GetGlobalParameters());

            var urlParams = new List<string> { "wksipinstance" };

            var readerModuleInfo = new ModuleInfoVO
            {
                UrlParameters = urlParams,
                ModuleURL = "ELDETEC/SOLLALOR/GUI/BipModule/BipModule.swf",
                Title = "PSI",
                Description = "Testowy moduł PSI",
                Parameters = parameters,
                Enabled = readingAccess == AccessType.All,
                License = true
            };

            return readerModuleInfo;
        }

        /// <summary>
        /// Creates a new LicenseManager on every call; GetModulesList calls this several times for
        /// one decision, each time querying the expiry date, owner and type afresh.
        /// </summary>
        public LicenseInfoVO GetLicenseInfo()
        {
            var licenseManager = new LicenseManager();

            var licenseInfo = new LicenseInfoVO
                                  {
                                      ExpirationDate = new ELDETEC.Savant.Service.VO.DateVO(licenseManager.GetExpirationDate()),
                                      Owner = licenseManager.GetLicenceOwner(),
                                      Type = licenseManager.GetLicenceType()
                                  };
            return licenseInfo;
        }


        /// <summary>
        /// For the SOLLALOR type the four listed license types yield reader, editor, the optional
        /// PSI module and administration, in that order, and any other license throws. The first
        /// test reads CurrentApplication.Type while the second reads the configured
        /// ApplicationTypeKeyValue. When that value is BIP, only OPB or SPB yields a single PSI
        /// module.
        /// </summary>
        public List<ModuleInfoVO> GetModulesList()
        {
            var moduleList = new List<ModuleInfoVO>();

            if (CurrentApplication.Type == ApplicationType.SOLLALOR)
            {
                if (GetLicenseInfo().Type == LicenseType.OPBING9 ||
                    GetLicenseInfo().Type == LicenseType.SPBING9 ||
                    GetLicenseInfo().Type == LicenseType.OPB ||
                    GetLicenseInfo().Type == LicenseType.SPB)
                {
                    moduleList.Add(CreateReaderModuleInfo());
                    moduleList.Add(CreateEditorModuleInfo());

                    // wyświetlanie testowego modułu PSI
                    if (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.SHOW_BIP_KEY, "false") == "true")
                    {
                        moduleList.Add(CreateBipModuleInfo());
                    }

                    moduleList.Add(CreateAdministrationModuleInfo());

                    return moduleList;
                }
                // Reached for a SOLLALOR application whose license type is none of the four above;
                // the message includes the type read by yet another GetLicenseInfo call.
                throw new Exception("License type is incorrect: " + GetLicenseInfo().Type);
            }

            if (AppConfigManager.ApplicationTypeKeyValue == ApplicationType.BIP)
            {
                if (GetLicenseInfo().Type == LicenseType.OPB ||
                    GetLicenseInfo().Type == LicenseType.SPB)
                {
                    if (AppConfigManager.ApplicationTypeKeyValue == ApplicationType.BIP)
                    {
                        moduleList.Add(CreateBipModuleInfo());

                        return moduleList;
                    }
                }
                else throw new Exception("License type is incorrect: " + GetLicenseInfo().Type);
            }

            // Reached when neither the SOLLALOR test nor the BIP test matched.
            throw new Exception("ApplicationType is not set properly");
        }

        // Metoda publiczna przekazująca parametry konfiguracyjne
        public List<ModuleInfoVO.Pair> GetConfigParams()
        {
            // Returns a new list on each call, filled from the configuration values current at
            // that moment.
            return GetGlobalParameters();
        }
        #endregion
    }
}
