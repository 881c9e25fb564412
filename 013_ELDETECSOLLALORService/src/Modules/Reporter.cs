using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Timers;
using log4net;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.Model;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Collections.Dictionaries;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    // Dictionary<,> is the BCL one here, not ELDETEC.Savant.Collections.Dictionaries.Dictionary<,>.
    using System.Collections.Generic;

    /// <summary>
    /// Klasa publiczna rejestracji powiadomień dokumentów Reporter
    /// </summary>
    public static class Reporter
    {
        /// <summary>
        /// Nazwa słownika zasobów kont lokalnych
        /// </summary>
        public const String LOCAL_DICTIONARY_NAME = "ELDETEC.SOLLALOR.Reporter.Local";
        /// <summary>
        /// Nazwa słownika zasobów kont globalnych (prawa dostępu)
        /// </summary>
        public const String GLOBAL_ACCESS_DICTIONARY_NAME = "ELDETEC.SOLLALOR.Reporter.Global.Access";
        /// <summary>
        /// Nazwa słownika zasobów kont globalnych (nazwy zasobów)
        /// </summary>
        public const String GLOBAL_NAME_DICTIONARY_NAME = "ELDETEC.SOLLALOR.Reporter.Global.Name";

        private const String PRO = "pro";
        private const String CONTRA = "contra";
        private const String UNION = "union";

        /// <summary>
        /// Opóźnienie powiadomień - wszystkie notyfikacje
        /// przychodzące po tym okresie dla tego samego
        /// dokumentu są grupowane i wysyłane jako jedna notyfikacja
        /// </summary>
        private static int ReporterDelay
        {
            get
            {
                // The configured value is in seconds and is converted to milliseconds for
                // Timer.Interval, e.g. 30 gives 30000. A missing key throws, and a non-numeric
                // value throws FormatException from Int32.Parse.
                return Int32.Parse(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.REPORTER_DELAY_KEY)) * 1000;
            }
        }

        /// <summary>
        /// Słownik timerów opóźnień grupujących powiadomienia dla danego dokumentu
        /// </summary>
        private static readonly Dictionary<String, Timer> TIMERS = new Dictionary<string, Timer>();

        /// <summary>
        /// Wewnętrzny magazyn słownika zasobów kont lokalnych
        /// </summary>
        private static ComplexDictionary<String, List<AccessVO>> _localDictionary = null;
        /// <summary>
        /// Wewnętrzny magazyn słownika zasobów kont globalnych
        /// </summary>
        private static ComplexDictionary<String, List<AccessVO>> _globalAccessDictionary = null;
        /// <summary>
        /// Wewnętrzny magazyn słownika nazw zasobów kont globalnych
        /// </summary>
        private static ComplexDictionary<String, String> _globalNameDictionary = null;

        /// <summary>
        /// Wewnętrzny magazyn loggera
        /// </summary>
        private static ILog _logger = null;

        /// <summary>
        /// Logger dla Reportera
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if (_logger == null) _logger = LogManager.GetLogger(typeof(Reporter));
                return _logger;
            }
        }

        /// <summary>
        /// Obsługa słownika zasobów kont lokalnych
        /// </summary>
        private static ComplexDictionary<String, List<AccessVO>> LocalDictionary
        {
            get
            {
                if (_localDictionary == null)
                {
                    _localDictionary = new ComplexDictionary<string, List<AccessVO>>(Initializer.ConnectionString, LOCAL_DICTIONARY_NAME);
                }
                return _localDictionary;
            }
        }
        /// <summary>
        /// Obsługa słownika zasobów kont globalnych
        /// </summary>
        private static ComplexDictionary<String, List<AccessVO>> GlobalAccessDictionary
        {
            get
            {
                if (_globalAccessDictionary == null)
                {
                    _globalAccessDictionary = new ComplexDictionary<string, List<AccessVO>>(Initializer.ConnectionString, GLOBAL_ACCESS_DICTIONARY_NAME);
                }
                return _globalAccessDictionary;
            }
        }
        /// <summary>
        /// Obsługa słownika nazw zasobów kont globalnych
        /// </summary>
        private static ComplexDictionary<String, String> GlobalNameDictionary
        {
            get
            {
                if (_globalNameDictionary == null)
                {
                    _globalNameDictionary = new ComplexDictionary<string, string>(Initializer.ConnectionString, GLOBAL_NAME_DICTIONARY_NAME);
                }
                return _globalNameDictionary;
            }
        }

        private static Dictionary<Guid, String> RequestUserNameDictionary { get; set; }
        private static Dictionary<Guid, String> RequestResourceNameDictionary { get; set; }

        /// <summary>
        /// Local entries name a single account in Group; an entry with Allow ALL counts as a
        /// follower and one with Deny ALL as an exclusion. An entry can be both, and a resource
        /// with no entries yields an empty list.
        /// </summary>
        private static List<UserVO> GetLocalUsers(String resource, Boolean pro)
        {
            var gi = new GatewayInfo();
            var localDictionary = LocalDictionary;
            var users = new List<UserVO>();
            var contraUsers = new List<UserVO>();
            if (localDictionary.ContainsKey(resource))
            {
                foreach (var acc in localDictionary[resource])
                {
                    if (acc.Allow == AccessType.All && pro) users.Add(gi.GetUser(acc.Group));
                    if (acc.Deny == AccessType.All && !pro) contraUsers.Add(gi.GetUser(acc.Group));
                }
            }
            if (pro) return users;
            else return contraUsers;
        }

        /// <summary>
        /// Global entries name roles; all matching entries are resolved together through
        /// GetUsersInRoles, so the result lists the users in those roles rather than the roles
        /// themselves.
        /// </summary>
        private static List<UserVO> GetGlobalUsers(String resource, Boolean pro)
        {
            var gi = new GatewayInfo();
            var globalAccessDictionary = GlobalAccessDictionary;
            var allow = new List<AccessVO>();
            var deny = new List<AccessVO>();
            if (globalAccessDictionary.ContainsKey(resource))
            {
                foreach (var acc in globalAccessDictionary[resource])
                {
                    if (acc.Allow == AccessType.All)
                        allow.Add(acc);
                    if (acc.Deny == AccessType.All)
                        deny.Add(acc);
                }
            }
            if (pro) return gi.GetUsersInRoles(allow).ToList();
            else return gi.GetUsersInRoles(deny).ToList();
        }

        /// <summary>
        /// Merges local and global users for one resource, dropping duplicates by
        /// UserVOEqualityComparer. The pro flag selects followers (true) or exclusions (false).
        /// </summary>
        private static List<UserVO> GetUnionUsers(String resource, Boolean pro)
        {
            var localUsers = GetLocalUsers(resource, pro);
            var globalUsers = GetGlobalUsers(resource, pro);
            return localUsers.Union(globalUsers, new UserVOEqualityComparer()).ToList();
        }

        /// <summary>
        /// Removes only the first entry whose Group matches; the remaining fields of the passed
        /// AccessVO are ignored. Throws if the resource was never registered with AddResource. The
        /// list is assigned back so the change is stored in the dictionary.
        /// </summary>
        private static void RemoveReportingFor(String id, AccessVO group, GroupType type)
        {
            ComplexDictionary<String, List<AccessVO>> dict;
            if (type == GroupType.Role)
                dict = GlobalAccessDictionary;
            else
                dict = LocalDictionary;
            if (!dict.ContainsKey(id)) throw new SollalorSystemExcpetion(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            var access = dict[id];
            AccessVO elemToRemove = null;
            foreach (var acc in access)
            {
                if (acc.Group == group.Group)
                {
                    elemToRemove = acc;
                    break;
                }
            }
            if (elemToRemove != null)
            {
                access.Remove(elemToRemove);
                dict[id] = access;
            }
        }

        /// <summary>
        /// Builds three maps keyed by resource id (document, prototype if any, each phrase path):
        /// PRO holds followers, CONTRA holds excluded users, UNION holds followers minus excluded.
        /// For example followers {a, b, c} and exclusions {b} give UNION {a, c}. A phrase equal to
        /// the document or prototype id overwrites that entry, since the same key is reused.
        /// </summary>
        private static Dictionary<String, Dictionary<String, IEnumerable<UserVO>>> GetUsersInResource(MetaDocumentVO document, List<String> allPhrases, PublicationPlacePrototypeVO ppp)
        {
            var retD = new Dictionary<string, Dictionary<string, IEnumerable<UserVO>>>();
            var unionD = new Dictionary<String, IEnumerable<UserVO>>();
            var proD = new Dictionary<String, IEnumerable<UserVO>>();
            var contraD = new Dictionary<String, IEnumerable<UserVO>>();
            var documentUnion = GetUnionUsers(document.GetUniqueID(), true);
            var documentDiff = GetUnionUsers(document.GetUniqueID(), false);
            // Except is lazy, so this set is only computed when enumerated in Report, using the
            // lists captured here.
            unionD[document.GetUniqueID()] = documentUnion.Except(documentDiff, new UserVOEqualityComparer());
            proD[document.GetUniqueID()] = documentUnion;
            contraD[document.GetUniqueID()] = documentDiff;
            List<UserVO> pppUnion;
            List<UserVO> pppDiff;
            if (ppp != null)
            {
                pppUnion = GetUnionUsers(ppp.GetUniqueID(), true);
                pppDiff = GetUnionUsers(ppp.GetUniqueID(), false);
                unionD[ppp.GetUniqueID()] = pppUnion.Except(pppDiff, new UserVOEqualityComparer());
                proD[ppp.GetUniqueID()] = pppUnion;
                contraD[ppp.GetUniqueID()] = pppDiff;
            }
            List<UserVO> userUnion;
            List<UserVO> userDiff;
            foreach (var phrase in allPhrases)
            {
                userUnion = GetUnionUsers(phrase, true);
                userDiff = GetUnionUsers(phrase, false);
                unionD[phrase] = userUnion.Except(userDiff, new UserVOEqualityComparer());
                proD[phrase] = userUnion;
                contraD[phrase] = userDiff;
            }
            retD[PRO] = proD;
            retD[CONTRA] = contraD;
            retD[UNION] = unionD;
            return retD;
        }

        /// <summary>
        /// Decides per user by precedence: an exclusion on the document wins over everything, then
        /// an inclusion on the document, then exclusion and inclusion on the publication place
        /// prototype. Phrases are never checked here, so a user reached only through a phrase is
        /// always sent to unless excluded on the document or prototype.
        /// </summary>
        private static Boolean ToSendOrNotToSend(UserVO user, Dictionary<String, IEnumerable<UserVO>> pro, Dictionary<String, IEnumerable<UserVO>> contra, MetaDocumentVO document, List<String> allPhrases, PublicationPlacePrototypeVO ppp)
        {
            // Dla dokumentu
            if (contra[document.GetUniqueID()].Contains(user)) return false;
            if (pro[document.GetUniqueID()].Contains(user)) return true;

            // Dla miejsca umieszczenia
            if (ppp != null)
            {
                if (contra[ppp.GetUniqueID()].Contains(user)) return false;
                if (pro[ppp.GetUniqueID()].Contains(user)) return true;
            }

            // Reached when neither the document nor the prototype mentions the user; the default
            // is to send.
            return true;
        }

        /// <summary>
        /// Czy moduł Reporter jest włączony
        /// </summary>
        public static Boolean Enabled { get; set; }

        /// <summary>
        /// Reporting is off unless the configuration key parses as true; a value that is not a
        /// boolean throws here and makes the type unusable.
        /// </summary>
        static Reporter()
        {
            Enabled = Boolean.Parse(AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.REPORTER_ENABLED_KEY, "false"));
            RequestResourceNameDictionary = new Dictionary<Guid, String>();
            RequestUserNameDictionary = new Dictionary<Guid, String>();
        }

        /// <summary>
        /// Usuń zawartość wszystkich słowników Reportera
        /// </summary>
        public static void Clean()
        {
            // Clears persisted data for all three dictionaries; pending timers and request guids
            // are left as they are.
            GlobalNameDictionary.Clear();
            GlobalAccessDictionary.Clear();
            LocalDictionary.Clear();
        }

        #region StringFunc

        /// <summary>
        /// Dodaj zasób raportowania dla identyfikatora id, raportowanie dla grupy group należącej
        /// do grupy kont type. Jeżeli zasób nie istnieje zwróc uwagę, że słowniki nie posiadają
        /// statycznych zasobów - jeżeli zasobu nie ma to do funkcji nie występuje odniesienie
        /// </summary>
        /// <param name="id">Identyfikator zasobu, NIE MOŻE być null</param>
        /// <param name="group">Grupa dla raportowania zawierająca informacje o identyfikatorze grupy oraz akcjach na zasobie</param>
        /// <param name="type">Grupa kont grup raportowanych</param>
        public static void AddReportingFor(String id, AccessVO group, GroupType type)
        {
            // Any type other than Role goes to the local dictionary.
            var currentDictionary = (type == GroupType.Role) ? GlobalAccessDictionary : LocalDictionary;
            if (!currentDictionary.ContainsKey(id)) throw new SollalorSystemExcpetion(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            var tmp = currentDictionary[id];
            // Contains uses AccessVO equality, so an entry for the same group with different
            // rights is added alongside the existing one rather than replacing it.
            if (!tmp.Contains(group))
            {
                tmp.Add(group);
                // Assigning the list back is what persists the change; changing the list returned
                // by the indexer alone is not enough to store it.
                currentDictionary[id] = tmp;
            }
        }

        /// <summary>
        /// Dodaj zasób do raportowania
        /// </summary>
        /// <param name="obj">Obiekt zasobu</param>
        public static void AddResource(ObjectVO obj)
        {
            var globalAccessDictionary = GlobalAccessDictionary;
            var globalNameDictionary = GlobalNameDictionary;
            var localDictionary = LocalDictionary;
            // Only the global access dictionary is checked; the three dictionaries are expected to
            // hold the same keys, and an existing resource keeps its lists and name unchanged.
            if (!globalAccessDictionary.ContainsKey(obj.GetUniqueID()))
            {
                globalAccessDictionary[obj.GetUniqueID()] = new List<AccessVO>();
                localDictionary[obj.GetUniqueID()] = new List<AccessVO>();
                globalNameDictionary[obj.GetUniqueID()] = obj.ToString();
            }
        }

        /// <summary>
        /// Usuń zasób z raportowania
        /// </summary>
        /// <param name="obj">Obiekt zasobu</param>
        public static void RemoveResource(ObjectVO obj)
        {
            var globalAccessDictionary = GlobalAccessDictionary;
            var globalNameDictionary = GlobalNameDictionary;
            var localDictionary = LocalDictionary;
            if (globalAccessDictionary.ContainsKey(obj.GetUniqueID()))
            {
                globalAccessDictionary.Remove(obj.GetUniqueID());
                globalNameDictionary.Remove(obj.GetUniqueID());
                localDictionary.Remove(obj.GetUniqueID());
            }
        }

        /// <summary>
        /// Dodaj zasób raportowania dla obiektu obj, raportowanie dla grupy group należącej
        /// do grupy kont type. Jeżeli zasób nie istnieje zwróc uwagę, że słowniki nie posiadają
        /// statycznych zasobów - jeżeli zasobu nie ma to do funkcji nie występuje odniesienie
        /// </summary>
        /// <param name="obj">Obiekt zasobu, NIE MOŻE być null</param>
        /// <param name="group">Grupa dla raportowania zawierająca informacje o identyfikatorze grupy oraz akcjach na zasobie</param>
        /// <param name="type">Grupa kont grup raportowanych</param>
        public static void AddReportingFor(ObjectVO obj, AccessVO group, GroupType type)
        {
            AddReportingFor(obj.GetUniqueID(), group, type);
        }

        /// <summary>
        /// Usuń z raportowania w danej grupie (lokalnej lub globalnej) grupę kont - ma na celu wyregulowanie bazy danych
        /// poprzez usunięcie grup kont, które nie istnieją już w systemie kont.
        /// </summary>
        /// <param name="obj">Obiekt zasobu</param>
        /// <param name="group">Grupa dla raportowania zawierająca informacje o identyfikatorze grupy</param>
        /// <param name="type">Typ grup kont - GroupType</param>
        public static void RemoveReportingFor(ObjectVO obj, AccessVO group, GroupType type)
        {
            RemoveReportingFor(obj.GetUniqueID(), group, type);
        }

        /// <summary>
        /// Handles a request identified by a guid issued in Report: the user's local entry for that
        /// resource is replaced by a Deny ALL entry, so the user is then excluded from it. An
        /// unknown guid is ignored. The two request maps live only in memory, so guids issued
        /// before a restart are not found.
        /// </summary>
        public static void RemoveReporting(Guid guid)
        {
            lock (RequestUserNameDictionary)
            {
                if (RequestUserNameDictionary.ContainsKey(guid))
                {
                    String userName = RequestUserNameDictionary[guid];
                    // Both request maps are always filled together in Report, so a key present in
                    // one is present in the other.
                    String resourceName = RequestResourceNameDictionary[guid];

                    Reporter.RemoveReportingFor(resourceName, new AccessVO() { Group = userName }, GroupType.User);
                    Reporter.AddReportingFor(resourceName, new AccessVO() { Group = userName, Deny = AccessType.All }, GroupType.User);

                    RequestUserNameDictionary.Remove(guid);
                    RequestResourceNameDictionary.Remove(guid);
                }
            }
        }

        /// <summary>
        /// Usuwa wszystkie informacje związane z raportowaniem na zasobie obiektu obj
        /// </summary>
        /// <param name="obj">Obiekt zasobu</param>
        /// <param name="type">Typ grup kont - GroupType</param>
        public static void RemoveReporting(ObjectVO obj, GroupType type)
        {
            ComplexDictionary<String, List<AccessVO>> dict;
            if (type == GroupType.Role)
                dict = GlobalAccessDictionary;
            else
                dict = LocalDictionary;
            if (!dict.ContainsKey(obj.GetUniqueID())) throw new SollalorSystemExcpetion(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            dict[obj.GetUniqueID()] = new List<AccessVO>();
        }

        /// <summary>
        /// Ustawia raportowanie tak, aby raportowane było jedynie dla grup accessList, należące do GroupType type,
        /// dla zasobu obiektu obj
        /// </summary>
        /// <param name="obj">Obiekt dla którego należy ustawić identyfikatory raportowania.</param>
        /// <param name="accessList">Lista kont do raportowania obiektu obj, jeżeli jej wielkość wynosi 0 to nie ma raportowania</param>
        /// <param name="type">Typ grup kont - GroupType</param>
        public static void SetResource(ObjectVO obj, List<AccessVO> accessList, GroupType type)
        {
            // AddResource must run first, since RemoveReporting throws for a resource that does
            // not exist yet. Existing entries of the given type are cleared before the new list is
            // added, so the result holds only accessList; a null or empty list leaves no reporting
            // of that type.
            AddResource(obj);
            RemoveReporting(obj, type);
            if (accessList != null && accessList.Count > 0)
            {
                foreach (var group in accessList)
                {
                    AddReportingFor(obj, group, type);
                }
            }
        }

        /// <summary>
        /// Accepts whatever MailAddress can parse; null or malformed input returns false instead of
        /// throwing.
        /// </summary>
        public static Boolean IsEmail(String inputEmail)
        {
            try
            {
                var m = new MailAddress(inputEmail);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region ObjectFunc

        /// <summary>
        /// Sprawdzenie czy dla obiektu obj zarejestrowane jest jakiekolwek raportowanie
        /// </summary>
        /// <param name="obj">Obiekt dla którego występuje sprawdzenie</param>
        /// <returns>Czy jest jakieś raportowanie</returns>
        public static Boolean HasRolesFor(ObjectVO obj)
        {
            var globalAccessDictionary = GlobalAccessDictionary;
            if (globalAccessDictionary.ContainsKey(obj.GetUniqueID()))
            {
                // Only global roles are counted; local followers are checked by HasUsersFor.
                return (globalAccessDictionary[obj.GetUniqueID()].Count != 0);
            }
            return false;
        }

        /// <summary>
        /// Osiągnij listę wszystkich raportowań zarejestrowanych dla obiektu obj
        /// </summary>
        /// <param name="obj">Obiekt dla którego występuje działanie osiątnięcia informacji</param>
        /// <returns>Lista raportowań</returns>
        public static List<AccessVO> GetRolesFor(ObjectVO obj)
        {
            var globalAccessDictionary = GlobalAccessDictionary;
            if (!globalAccessDictionary.ContainsKey(obj.GetUniqueID()))
            {
                throw new SollalorSystemExcpetion(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            }

            return globalAccessDictionary[obj.GetUniqueID()];
        }

        /// <summary>
        /// Sprawdzenie czy dla obiektu obj zarejestrowane jest jakiekolwek raportowanie
        /// </summary>
        /// <param name="obj">Obiekt dla którego występuje sprawdzenie</param>
        /// <returns>Czy jest jakieś raportowanie</returns>
        public static Boolean HasUsersFor(ObjectVO obj)
        {
            var localDictionary = LocalDictionary;
            if (localDictionary.ContainsKey(obj.GetUniqueID()))
            {
                return (localDictionary[obj.GetUniqueID()].Count != 0);
            }
            return false;
        }

        /// <summary>
        /// Osiągnij listę wszystkich raportowań zarejestrowanych dla obiektu obj
        /// </summary>
        /// <param name="obj">Obiekt dla którego występuje działanie osiątnięcia informacji</param>
        /// <returns>Lista raportowań</returns>
        public static List<AccessVO> GetUsersFor(ObjectVO obj)
        {
            var localDictionary = LocalDictionary;
            if (!localDictionary.ContainsKey(obj.GetUniqueID()))
            {
                throw new SollalorSystemExcpetion(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            }

            return localDictionary[obj.GetUniqueID()];
        }


        /// <summary>
        /// Zwraca raportowanie dla aktualnego użytkownika
        /// </summary>
        /// <param name="result">Obiekt dla którego chcemy mieć informacje</param>
        /// <returns>Null - jeżeli nie istnieje raportowanie lub raportowanie</returns>
        public static AccessVO GetReportingForCurrentUser(ObjectVO result)
        {
            // Compares against the login without domain, which matches the Group set in
            // SetResourceForCurrentUser.
            if (HasUsersFor(result))
            {
                List<AccessVO> access = GetUsersFor(result);

                foreach (AccessVO acc in access)
                {
                    if (acc.Group == AppContext.CurrentLoggedUserWithoutDomain)
                    {
                        return acc;
                    }
                }

                return null;
            }
            return null;
        }

        /// <summary>
        /// Zwraca informację czy aktualny użytkownik ma raportowanie
        /// </summary>
        /// <param name="result">Obiekt dla którego chcemy mieć informacje</param>
        /// <returns>Czy aktualny użytkownik ma raportowanie</returns>
        public static Boolean HasReportingForCurrentUser(ObjectVO result)
        {
            if (HasUsersFor(result))
            {
                List<AccessVO> access = GetUsersFor(result);

                foreach (AccessVO acc in access)
                {
                    if (acc.Group == AppContext.CurrentLoggedUserWithoutDomain)
                    {
                        return true;
                    }
                }

                return false;
            }
            return false;
        }

        /// <summary>
        /// Ustawia zasób dla aktualnie logowanego użytkownika
        /// </summary>
        /// <param name="obj">Obiekt, dla którego ustawia się</param>
        /// <param name="access">Prawa jakie ma mieć aktualny użytkownik nad tym obiektem</param>
        public static void SetResourceForCurrentUser(ObjectVO obj, AccessVO access)
        {
            // Overwrites Group on the caller's object. The old entry for this user is removed
            // first, so the user ends up with exactly the rights given here instead of an added
            // duplicate.
            access.Group = AppContext.CurrentLoggedUserWithoutDomain;
            Reporter.AddResource(obj);
            Reporter.RemoveReportingFor(obj, access, GroupType.User);
            Reporter.AddReportingFor(obj, access, GroupType.User);
        }

        #endregion // ObjectFunc

        #region Rename

        /// <summary>
        /// Funkcja zmienia nazwę zasobu dla obiektu oldObj na obiekt newObj, oba muszą należeć 
        /// do tej samej klasy
        /// </summary>
        /// <param name="oldObj">Obiekt o zmienianej nazwie</param>
        /// <param name="newObj">Obiekt z nową nazwą</param>
        public static void RenameResource(ObjectVO oldObj, ObjectVO newObj)
        {
            var oldObjId = oldObj.GetUniqueID();
            var newObjId = newObj.GetUniqueID();
            // Same id means nothing to move; otherwise values are copied under the new key before
            // the old key is removed. An existing entry under the new id is overwritten.
            if (oldObjId == newObjId) return;
            var globalAccessDictionary = GlobalAccessDictionary;
            var globalNameDictionary = GlobalNameDictionary;
            var localDictionary = LocalDictionary;
            if (globalAccessDictionary.ContainsKey(oldObj.GetUniqueID()))
            {
                // Assumes the local dictionary also holds the old id; the indexer is used without
                // checking it.
                globalAccessDictionary[newObj.GetUniqueID()] = globalAccessDictionary[oldObj.GetUniqueID()];
                localDictionary[newObj.GetUniqueID()] = localDictionary[oldObj.GetUniqueID()];
                globalNameDictionary[newObj.GetUniqueID()] = newObj.ToString();
                globalAccessDictionary.Remove(oldObj.GetUniqueID());
                localDictionary.Remove(oldObj.GetUniqueID());
                globalNameDictionary.Remove(oldObj.GetUniqueID());
            }
            else
            {
                throw new SollalorUserException(ErrorMessage.REPORTER_RESOURCE_NOT_SET);
            }
        }

        #endregion // Rename

        #region Report

        public static void DocumentChanged(MetaDocumentVO document)
        {
            if (Enabled)
            {
                // Elapsed runs on a thread-pool thread while DocumentChanged runs on the caller's
                // thread; both read and change the static TIMERS dictionary under its lock.
                lock (TIMERS)
                {
                    if (!TIMERS.ContainsKey(document.GetUniqueID()))
                    {
                        TIMERS.Add(document.GetUniqueID(), new Timer());
                        TIMERS[document.GetUniqueID()].Interval = ReporterDelay;
                        // The timer captures this document instance; later changes within the delay
                        // only restart the timer, so the report is built from the first document
                        // object passed in, not the latest one.
                        TIMERS[document.GetUniqueID()].Elapsed += delegate(object sender, ElapsedEventArgs e2)
                        {
                            lock (Reporter.TIMERS)
                            {
                                if (!Reporter.TIMERS.ContainsKey(document.GetUniqueID()))
                                    return;
                                // The timer is stopped and its entry removed before reporting, so a
                                // slow Report call does not let it fire again, and a change arriving
                                // during the report starts a new timer that reports it.
                                Reporter.TIMERS[document.GetUniqueID()].Stop();
                                Reporter.TIMERS.Remove(document.GetUniqueID());
                            }
                            ServiceFacade sf = new ServiceFacade();
                            sf.Report(document);
                        };
                        TIMERS[document.GetUniqueID()].Start();
                    }
                    else
                    {
                        // Stop then Start restarts the countdown, so a steady stream of changes closer
                        // together than the delay postpones the report indefinitely; one message is
                        // sent only after the document has been quiet for the full delay.
                        TIMERS[document.GetUniqueID()].Stop();
                        TIMERS[document.GetUniqueID()].Start();
                    }
                }
            }
        }

        /// <summary>
        /// Generuje raport z dokumentu
        /// </summary>
        /// <param name="document">Dokument dla którego wyliczane jest raportowanie</param>
        public static void Report(MetaDocumentVO document)
        {
            Logger.Debug("START > Report(MetaDocumentVO document): document = \"" + document + "\"");

            // LEX documents, null documents and documents without a type are never reported; each
            // case is only logged below.
            if (document != null
                && document.Type != null
                && document.Type.PrimaryType != GARRIZA.VO.Enums.MetaDocumentType.LexDocument)
            {
                Logger.Debug("Start Report Document");
                var globalNameDictionary = GlobalNameDictionary;
                var phrase = Phrases.GetPhrase(document);
                List<String> allPhrases = phrase.GetAllPaths();
                PublicationPlacePrototypeVO ppp = null;
                PublicationPlaceVO pp = document.GetPublicationPlaceVO();
                if (pp != null)
                {
                    ppp = pp.Prototype;
                }
                // A deleted document may no longer have phrases, so the list saved for deleted
                // documents is used instead, so that phrase followers still get the message.
                var deleted = document.Deleted;
                if (deleted && allPhrases.Count == 0)
                {
                    allPhrases = document.AllPhrasesForDeletedDocument;
                }
                Dictionary<String, Dictionary<String, IEnumerable<UserVO>>> rightsDictionary = GetUsersInResource(document, allPhrases, ppp);
                var contraDictionary = rightsDictionary[CONTRA];
                var proDictionary = rightsDictionary[PRO];
                var unionDictionary = rightsDictionary[UNION];
                // Sprawdzenie czy dokument jest pierwszy raz
                Logger.Debug(" > Check if document is new");
                var isNew = false;
                var creationDate = document.GetDocumentCreationDateVO();
                var modificationDate = document.GetDocumentModificationDateVO();
                if (creationDate != null)
                    Logger.Debug("document.DocumentFieldValue(DefinedFieldName.CREATION_DATE) != null");
                else
                    Logger.Warn("document.DocumentFieldValue(DefinedFieldName.CREATION_DATE) == null");
                if (modificationDate != null)
                    Logger.Debug("document.DocumentFieldValue(DefinedFieldName.MODIFICATION_DATE) != null");
                else
                    Logger.Warn("document.DocumentFieldValue(DefinedFieldName.MODIFICATION_DATE) == null");
                if (creationDate != null && modificationDate != null)
                {
                    // A document counts as new only when both dates exist and are equal; if either
                    // is missing it is reported as modified.
                    isNew = modificationDate.Equals(creationDate);
                }
                Logger.Debug(" > Check if document is new: isNew = " + isNew);
                var changeOrCreateOrDeleteUser = document.GetDocumentModifyingUser() ?? String.Empty;
                if (isNew)
                {
                    var dodanyPrzez = document.GetDocumentCreatingUser();
                    if (dodanyPrzez != null)
                        changeOrCreateOrDeleteUser = dodanyPrzez;
                    else
                    {
                        Logger.Warn("Dodany przez is NULL while report creation!");
                        changeOrCreateOrDeleteUser = String.Empty;
                    }
                }
                // Only SollalorDocument and SollalorProject set a subject; any other non-Lex type leaves it null and
                // the message starts with just ".".
                String emailSubject = null;
                if (document.Type.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorDocument)
                {
                    emailSubject = "Dokument " + document.GetShortPublicationPlace();
                    if (deleted)
                    {
                        emailSubject += " został usunięty";
                    }
                    else if (isNew)
                    {
                        emailSubject += " został stworzony";
                    }
                    else
                    {
                        emailSubject += " został zmodyfikowany";
                    }
                }
                if (document.Type.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorProject)
                {
                    emailSubject = "[SOLLALOR] Wersja robocza " + document.GetDocumentNextProjectNumber();
                    if (deleted)
                    {
                        emailSubject += " została usunięta";
                    }
                    else if (isNew)
                    {
                        emailSubject += " została stworzona";
                    }
                    else
                    {
                        emailSubject += " została zmodyfikowana";
                    }
                }
                var emailMessage = new StringBuilder();
                emailMessage.AppendLine(emailSubject + ".");
                if (!deleted)
                {
                    if (document.Type.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorProject)
                        emailMessage.AppendLine("Adres metryki wersji roboczej: " + document.GetDocumentUrl());
                    else
                        emailMessage.AppendLine("Adres metryki dokumentu: " + document.GetDocumentUrl());
                    if (document.Type.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.SollalorDocument)
                    {
                        emailMessage.AppendLine();
                        emailMessage.AppendLine();
                        emailMessage.AppendLine("Dokument znajduje się w następujących hasłach:");
                        foreach (String path in allPhrases)
                        {
                            // Every phrase path must be in the name dictionary; a phrase never
                            // registered with AddResource throws KeyNotFoundException here.
                            emailMessage.AppendFormat("   * {0} {1}", globalNameDictionary[path], Environment.NewLine);
                        }
                    }

                }
                emailMessage.AppendLine();
                if (deleted)
                {
                    emailMessage.AppendLine("Usunięty przez " + changeOrCreateOrDeleteUser);
                }
                else
                {
                    if (isNew)
                        emailMessage.AppendLine("Dodany przez " + changeOrCreateOrDeleteUser);
                    else
                        emailMessage.AppendLine("Zmodyfikowany przez " + changeOrCreateOrDeleteUser);
                }
                // Zbuduj list reporterów dla tego dokumentu i zapisz do nich z nazwą zasobu, którego dotyczy powiadomienie.
                var usernames = new Dictionary<String, List<String>>();
                var usernamesList = new List<UserVO>();
                foreach (var unionEl in unionDictionary)
                {
                    foreach (var unionUser in unionEl.Value)
                    {
                        var user = unionUser;
                        if (!usernames.ContainsKey(user.Login))
                        {
                            usernames[user.Login] = new List<String>();
                            usernamesList.Add(user);
                        }
                        usernames[user.Login].Add(unionEl.Key);
                    }
                }
                var gateway = new Gateway();
                foreach (var user in usernamesList)
                {
                    // Users without a valid address or without read access to the document are
                    // skipped before any template or guid work.
                    if (!IsEmail(user.Profile.Email)) continue;
                    if (!gateway.HasAccess(user, document.GetUniqueID(), AccessType.Read)) continue;
                    // Pobierz informację o obowiązującym szablonie
                    var templateMessage = "";
                    // A failing template lookup is logged and the message is sent without the
                    // template text rather than aborting the whole report.
                    try
                    {
                        INotificationTemplatesDAO ntdao = new NotificationTemplatesModelDAO();
                        var notificationTemplateVO = ntdao.GetUsedNotificationTemplate();
                        templateMessage = notificationTemplateVO.Content;
                        templateMessage = templateMessage.Replace("$Imię", user.Profile.FirstName);
                        templateMessage = templateMessage.Replace("$Nazwisko", user.Profile.LastName);
                        templateMessage = templateMessage.Replace("$Login", user.Login);
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Report -> get used notification template FAILED: " + e.Message, e);
                    }
                    var userEmailMessageBuilder = new StringBuilder();
                    userEmailMessageBuilder.AppendLine(templateMessage);
                    userEmailMessageBuilder.AppendLine();
                    userEmailMessageBuilder.Append(emailMessage);
                    userEmailMessageBuilder.AppendLine();
                    userEmailMessageBuilder.AppendLine("--");
                    userEmailMessageBuilder.AppendLine("To jest wiadomość automatycznie wygenerowana przez LEX Baza Dokumentów.");
                    userEmailMessageBuilder.AppendLine("Użytkownik dostał powiadomienie gdyż śledzi następujące zasoby: ");
                    foreach (var lPath in usernames[user.Login])
                    {
                        // A new guid is stored for every listed resource, even when
                        // ToSendOrNotToSend later stops the mail, so the request maps keep growing
                        // with every report. Reports of several documents may run at once, so the
                        // maps are changed under a lock.
                        Guid guid = Guid.NewGuid();
                        lock (RequestUserNameDictionary)
                        {
                            RequestUserNameDictionary[guid] = user.Login;
                            RequestResourceNameDictionary[guid] = lPath;
                        }
                        // Lookup by path assumes every resource in UNION has a registered name;
                        // the document, prototype and phrase ids all need entries.
                        userEmailMessageBuilder.AppendFormat("   * {0} {1}", globalNameDictionary[lPath], Environment.NewLine);
                    }
                    // Only users in UNION are considered, so anyone excluded on a resource they
                    // follow is already missing from that resource here.
                    if (ToSendOrNotToSend(user, proDictionary, contraDictionary, document, allPhrases, ppp))
                    {
                        // Wyślij powiadomienie
                        Mail.SendMail(user.Profile.Email, "[GARRIZA] " + emailSubject, userEmailMessageBuilder.ToString());
                    }
                }

                Logger.Debug("END > Report(MetaDocumentVO document): document = \"" + document + "\"");
            }
            else
            {
                if (document == null)
                {
                    Logger.Warn("document == null");
                }
                else if (document.Type == null)
                {
                    Logger.Warn("document.Type == null");
                }
                else if (document.Type.PrimaryType == ELDETEC.GARRIZA.VO.Enums.MetaDocumentType.LexDocument)
                {
                    Logger.Warn("document.Type.PrimaryType == Enums.MetaDocumentType.LexDocument");
                }
            }
        }

        #endregion // Report
        /// <summary>
        /// Renames every key containing "BAZA" to the same key with "Hasła" in all three
        /// dictionaries. Keys are copied to a list first so the dictionary can be changed during
        /// the loop. When the target key already exists the old key is kept and a warning logged,
        /// so running it again is harmless.
        /// </summary>
        public static void TalreRixFix()
        {

            var globalAccessDictionary = GlobalAccessDictionary;
            if (globalAccessDictionary != null && globalAccessDictionary.Count > 0)
            {
                var globalAccessDictionaryOriginalListCopy = globalAccessDictionary.Keys.ToList();

                foreach (var acDictKeyOriginal in globalAccessDictionaryOriginalListCopy)
                {
                    // Replace changes every occurrence of "BAZA" in the key, not only a prefix.
                    var acDictKeyOrig = acDictKeyOriginal;
                    if (acDictKeyOrig.Contains("BAZA"))
                    {
                        var prefNew = acDictKeyOrig.Replace("BAZA", "Hasła");
                        if (!globalAccessDictionary.ContainsKey(prefNew))
                        {
                            globalAccessDictionary.Add(prefNew, globalAccessDictionary[acDictKeyOrig]);
                            globalAccessDictionary.Remove(acDictKeyOrig);
                        }
                        else
                        {
                            Logger.Warn("Reporter.GlobalAccessDictionary > Resourse with name [" + prefNew + "] already exists. Old name is [" + acDictKeyOrig + "].");
                        }
                    }
                }
            }

            var localDictionary = LocalDictionary;
            if (localDictionary != null && localDictionary.Count > 0)
            {
                var localDictionaryOriginalListCopy = localDictionary.Keys.ToList();

                foreach (var ldictKeyOriginal in localDictionaryOriginalListCopy)
                {
                    var ldictKeyOrig = ldictKeyOriginal;
                    if (ldictKeyOrig.Contains("BAZA"))
                    {
                        var prefNew = ldictKeyOrig.Replace("BAZA", "Hasła");
                        if (!localDictionary.ContainsKey(prefNew))
                        {
                            localDictionary.Add(prefNew, localDictionary[ldictKeyOrig]);
                            localDictionary.Remove(ldictKeyOrig);
                        }
                        else
                        {
                            Logger.Warn("Reporter.LocalDictionary > Resourse with name [" + prefNew + "] already exists. Old name is [" + ldictKeyOrig + "].");
                        }
                    }
                }
            }

            var globalNameDictionary = GlobalNameDictionary;
            if (globalNameDictionary != null && globalNameDictionary.Count > 0)
            {
                var globalNameDictionaryOriginalListCopy = globalNameDictionary.Keys.ToList();

                foreach (var gndictKeyOriginal in globalNameDictionaryOriginalListCopy)
                {
                    var gndictKeyOrig = gndictKeyOriginal;
                    if (gndictKeyOrig.Contains("BAZA"))
                    {
                        var prefNew = gndictKeyOrig.Replace("BAZA", "Hasła");
                        if (!globalNameDictionary.ContainsKey(prefNew))
                        {
                            globalNameDictionary.Add(prefNew, globalNameDictionary[gndictKeyOrig]);
                            globalNameDictionary.Remove(gndictKeyOrig);
                        }
                        else
                        {
                            Logger.Warn("Reporter.GlobalNameDictionary > Resourse with name [" + prefNew + "] already exists. Old name is [" + gndictKeyOrig + "].");
                        }
                    }
                }
            }
        }

    }
}
