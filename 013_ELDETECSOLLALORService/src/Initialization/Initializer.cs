/*
 * Resets the SOLLALOR database to a standard starting state: it points the data layer at a
 * connection string, wipes the data modules, and recreates relation prototypes, a phrase tree,
 * field prototypes with per-type layouts, a publication place, gateway state and a password
 * policy. The static constructor sets the SQL Server compatibility level and the configured
 * connection string before any other member runs. Initialize and Init run SetConnectionString,
 * Clean and Setup in that order; InitializeTest runs Clean, the lighter SetupTest and an Admin
 * login. Other entry points rebuild the Lucene index, reset one type's field layout, and copy LDAP
 * group descriptions onto roles.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;

using log4net.Config;
using log4net;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.Quareo;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.Savant.Security.VO;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;


namespace ELDETEC.SOLLALOR.Service.Initialization
{
    /// <summary>
    /// Klasa zawierająca funkcje inicjalizujące bazę danych SOLLALOR
    /// </summary>
    public static class Initializer
    {
        public const string SETTINGS_DICTIONARY = "ELDETEC.SOLLALOR.Settings";
        /// <summary>
        /// UCHWALA and NOTATKA are the two kind names Setup passes to ServiceFacade.AddKind at the
        /// end of a full setup.
        /// </summary>
        public const string UCHWALA = "Uchwała";
        public const string NOTATKA = "Notatka";

        /// <summary>
        /// Returns the value last stored by SetConnectionString or by this setter. Only while
        /// nothing is stored does it read the configured main connection string, and it does so
        /// again on every get. The setter stores the value alone: unlike SetConnectionString, it
        /// leaves DbUtils.ActualConnectionString and DbUtilsComPlus.ActualConnectionString at their
        /// previous values.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if(_connectionString != null)
                    return _connectionString;
                else
                    return AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
            }
            set
            {
                _connectionString = value;
            }
        }

        /// <summary>
        /// Znaczy czy wyświetlać info w oknie konsoli
        /// true = wyświetlaj na konsoli tylko i wyłącznie fatale i ew erorry, wszelkie inne info ma iść na log
        /// </summary>
        public static bool IsSilentModeOn
        {
            get
            {
                return _isSilentModeOn;
            }
            set
            {
                _isSilentModeOn = value;
                // Copies the flag into QuareoHandeler, so QuareoHandeler.IsSilentMode holds the
                // last value set through this property; writing _isSilentModeOn directly would
                // leave the two out of step.
                QuareoHandeler.IsSilentMode = value;
            }
        }

        /// <summary>
        /// Szczegółowość logowania
        /// </summary>
        private static bool _isSilentModeOn = false;
        
        private static string _connectionString;
        /// <summary>
        /// Passed as the session argument of the Admin login in SetupTest; nothing else in this
        /// class reads it.
        /// </summary>
        private const int SESSION = 3600;
        private static ILog _logger;

        /// <summary>
        /// Creates the log4net logger for this type on first read and reuses it afterwards; the
        /// first Debug call in the static constructor is that first read.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(Initializer)));
            }
        }


         /*
        * Statyczny konstruktor wywoływany tylko przy ładowaniu się assemblera
        * @postconditions - związane z funkcją SetConnectionString
        */
        static Initializer()
        {
            // Runs once, on the first access to any member of Initializer, so every public entry
            // point finds the compatibility level and the connection string already set. The
            // configured key is read three times, twice only to build log text. If anything here
            // throws, the runtime wraps it in a TypeInitializationException and the class cannot
            // be used for the rest of the AppDomain.
            Logger.Debug("START > Initializer()");

            Logger.Debug("Set data base compatibility level: " + SqlServerCompatibilityLevel.SqlServer2005);
            Logger.Debug("CALL > ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);");
            // The compatibility level is set before the connection string, so it is already in
            // place when SetConnectionString hands the string to DbUtils.
            DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);


            Logger.Debug("Set data base connection string: \"" + HidePassword(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY)) + "\"");
            Logger.Debug("CALL > SetConnectionString(\"" + HidePassword(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY)) + "\"))");
            // Stores the configured string in this class and in both DbUtils classes; see
            // SetConnectionString for what each holds afterwards.
            SetConnectionString(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY));

            Logger.Debug("END > Initializer()");
        }
       
        /// <summary>
        /// Funkcja dummy - jedyny cel to pobudzić środowisko do w³¹czenia assemblera(czyli wykonania się statycznego konstruktora)
        /// </summary>
        /// <preconditions>Assembler ELDETEC.SOLLALOR.Service był wczytany do AppDomain</preconditions>
        public static void DoNothing()
        {
            // When called from inside this class, as CreateLuceneIndex does, the static
            // constructor has already run, so the call only adds this debug line.
            Logger.Debug("START, END > DoNothing()");
        }

        /// <summary>
        /// Inicjuje bazę danych
        /// </summary>
        /// <preconditions>Connection String (z AppConfigManager) prawidłowo ustawiony</preconditions>
        /// <postconditions>Baza danych wyczyszczona i zainicjalizowana</postconditions>
        public static void Initialize()
        {
            // Destructive: the configured string is read once and passed to Init, so it replaces
            // any string set earlier through SetConnectionString or the ConnectionString setter
            // before Clean wipes the data and Setup rebuilds it.
            Logger.Debug("START > Initialize()");

            Logger.Debug("Pobranie Connection String z web.config: AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY)");
            string connections = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);

            Logger.Debug("Uruchomienie funkcji Init( \"" + HidePassword(connections) + "\" );");
            Init(connections);

            Logger.Debug("END > Initialize()");
        }

        /// <summary>
        /// Inicjuje bazę danych
        /// </summary>
        /// <param name="connections">Connection String</param>
        /// <preconditions>Connection String prawidłowo ustawiony</preconditions>
        /// <postconditions>Baza danych wyczyszczona i zainicjalizowana</postconditions>
        public static void Initialize(string connections)
        {
            // Same sequence as the parameterless overload, with the caller's string instead of the
            // configured one; only its masked form reaches the log, and a null or empty string
            // goes to SetConnectionString unchanged.
            Logger.Debug("START > Initialize(string connections): connections = " + HidePassword(connections));
            Logger.Debug("Uruchomienie funkcji Init( \"" + HidePassword(connections) + "\" );");

            Init(connections);

            Logger.Debug("END > Initialize(string connections): connections = " + HidePassword(connections));
        }

        /// <summary>
        /// Inicjuje bazę danych na potrzeby testów automatycznych
        /// </summary>
        /// <preconditions>Connection String prawidłowo ustawiony</preconditions>
        /// <postconditions>Baza danych wyczyszczona i zainicjalizowana pod tesy</postconditions>
        public static void InitializeTest()
        {
            // Unlike Initialize, this never calls SetConnectionString, so Clean and SetupTest run
            // against whatever string the static constructor or an earlier SetConnectionString
            // stored.
            Clean();
            SetupTest();
            
        }

        public static void SetupTest()
        {
            // A reduced Setup: relations and the phrase tree are built, but no field prototypes,
            // meta document types, Lucene index, password policy or kinds are created. The gateway
            // is cleared and initialized before the publication place is added, and the Admin
            // login comes last.
            CreateStandardRelations();
            CreateTreeStructure();

            SollalorGatewaySystem gateway = new SollalorGatewaySystem();
            GatewayStarter gatewayStarter = new GatewayStarter();

            gateway.Clear();
            gateway.Initialize();

            CreateStandardPublicationPlaces();

            // Logs in with the literal Admin/Admin credentials and SESSION as the session
            // argument, once everything else in the test setup is in place.
            gatewayStarter.Login("Admin", "Admin", SESSION, false);                
        }

        public static void Setup()
        {
            // Meant to run right after Clean, as Init does. The steps depend on their order:
            // relations come before the field setup, the Lucene index is rebuilt from whatever
            // meta documents exist at that moment, and the gateway is cleared and reinitialized
            // before the publication place is created. The password policy row and the two kinds
            // are added last.
            Logger.Debug("START > Setup()");

            Logger.Debug("CALL > CreateStandardRelations()");
            CreateStandardRelations();
            Logger.Debug("CALL > CreateTreeStructure()");
            CreateTreeStructure();
            Logger.Debug("CALL > CreateLuceneIndex()");
            // Runs after relations and the phrase tree exist but before CreateStandardFields
            // recreates the field prototypes and meta document types.
            CreateLuceneIndex();
            Logger.Debug("CALL > CreateStandardFields()");
            CreateStandardFields(); // Koniecznie PO zakończeniu tworzenia relacji
            var gateway = new SollalorGatewaySystem();
            Logger.Debug("CALL > SollalorGatewaySystem.Clear()");
            gateway.Clear();
            Logger.Debug("CALL > SollalorGatewaySystem.Initialize()");
            gateway.Initialize();

            // PO UTWORZENIU STRUKTURY ROL
            Logger.Debug("CALL > CreateStandardPublicationPlaces()");
            CreateStandardPublicationPlaces();

            // Saves the starting strong-password policy state: the previous flag value is 0 and
            // the modification date is the current local time.
            StrongPasswordsPolicyEntity policy = new StrongPasswordsPolicyEntity()
                                                    {
                                                        PreviousForceStrongPasswordsValue = 0,
                                                        ForceStrongPasswordsModificationDate = DateTime.Now
                                                    };
            policy.Save();

            ServiceFacade facade = new ServiceFacade();
            // Both kinds are added with false as the second argument; they use the names held in
            // UCHWALA and NOTATKA.
            facade.AddKind(new KindVO() {Name = UCHWALA}, false);
            facade.AddKind(new KindVO() {Name = NOTATKA}, false);
        }

       /*
        * Statyczna funkcja ustawiająca connection string w całym assemblerze
        * @postconditions - SetConnectionString(~) = modyfikacja statycznego pola ConnectionString w klasie Initializer ORAZ statycznego pola ActualConnectionString w klasie DbUtils
        */  
        public static void SetConnectionString(string connection)
        {
            // Besides the two fields named in the postcondition, it also sets
            // DbUtilsComPlus.ActualConnectionString, so all three hold the same value after this
            // call. A null argument is stored as is: ConnectionString then falls back to the
            // configured value, while both DbUtils fields hold null.
            Logger.Debug("SetConnectionString(string connectionString): connectionString == " + HidePassword(connection));
            
            _connectionString = connection;
            
            Logger.Debug("ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.ActualConnectionString = connectionString");
            DbUtils.ActualConnectionString = _connectionString;

            Logger.Debug("ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString");
            DbUtilsComPlus.ActualConnectionString = _connectionString;
        }

        /// <summary>
        /// Czyści indeks lucenowy
        /// </summary>
        public static void CleanLuceneIndex()
        {
            // Empties the index and sets it up again empty through QuareoHandeler, in the same
            // order as CreateLuceneIndex, but re-adds no documents.
            Logger.Debug("START > CleanLuceneIndex()");

            Logger.Debug("CALL > QuareoHandeler.Clean()");
            QuareoHandeler.Clean();
            
            Logger.Debug("CALL > QuareoHandeler.Setup()");
            QuareoHandeler.Setup();

            Logger.Debug("END > CleanLuceneIndex()");
        }

        /// <summary>
        /// Tworzy indeks lucenowy z danych istniejącychy w bazie
        /// </summary>
        public static void CreateLuceneIndex()
        {
            // Rebuilds the index from scratch: the existing index is cleaned and set up empty,
            // then each meta document from the unsecured document proxy that passes the type check
            // below is handed to DocumentsLuceneProxy.SaveDocumentFromSetup. Progress goes to the
            // log always and to the console only outside silent mode.
            Logger.Debug("START > CreateLuceneIndex()");

            // Czyszczenie indeksu
            Logger.Debug("CALL > QuareoHandeler.Clean()");
            QuareoHandeler.Clean();

            Logger.Debug("CALL > QuareoHandeler.Setup()");
            QuareoHandeler.Setup();
         
            // The document list is fetched once before indexing starts, so documents stored while
            // the loop runs are not picked up.
            var metaDocuments = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments();
            DoNothing(); // Uruchomienie asemblera
            var documentsLuceneProxy = new DocumentsLuceneProxy();
            // Counts every document, skipped ones included, so each printed number matches the
            // document's position in the list. For example, with SollalorDocument, LexDocument,
            // SollalorDocument the lines are numbered 1, 2 and 3, and only documents 1 and 3 are
            // indexed.
            int i = 1;
            foreach (var metaDocument in metaDocuments)
            {
                // Signature and date are computed for every document, skipped ones too, and serve
                // only the log and console text.
                var sygnature = GetMetaDocumentSygnature(metaDocument);
                var date = GetMetaDocumentDate(metaDocument);

                // LexDocument and SollalorProject documents are never indexed here. Only the other primary types
                // reach SaveDocumentFromSetup.
                if ( !(metaDocument.Type.PrimaryType == MetaDocumentType.LexDocument || metaDocument.Type.PrimaryType == MetaDocumentType.SollalorProject))
                {
                    var docString = "ID = " + metaDocument.ID + ", Data dok.: " + date + ", Syg.: " + sygnature;
                    Logger.Debug(i + ". Create Lucene index for document: " + docString);
                    // Console output is suppressed in silent mode; the Logger call above runs
                    // either way.
                    if (!IsSilentModeOn) Console.WriteLine(i + "." + docString);

                    // A failure on one document is logged and printed, then the loop moves on to
                    // the next one, so a single failing document does not stop the rebuild; that
                    // document is simply not indexed.
                    try
                    {
                        documentsLuceneProxy.SaveDocumentFromSetup(metaDocument);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Creation Lucene index for document(" + docString + ") failed!", ex);
                        if (!IsSilentModeOn) Console.WriteLine("Creation Lucene index for document(" + docString + ") failed!\nMESSAGE: " + ex.Message + "\nSTACK:\n" + ex.StackTrace);
                    }
                }
                else
                {
                    Logger.Debug(i + ". This is Lex document. Lucene will not create index.");
                    if (!IsSilentModeOn) Console.WriteLine(i + ". This is Lex document. Lucene will not create index.");
                }
                i++;
            }
            Logger.Debug("END > CreateLuceneIndex()");
        }

        /*
         * Statyczna funkcja resetujaca standardowy układ dokumentu dla wskaznego typu metadokumentu
         * @preconditions - type nie może być null
         * @postconditions - wszelkie wcześniejsze zmiany w układzie pól wybranego typu metadokumentu zostaną utracone
         */
        public static void ResetStandardDocumentLayout(MetaDocumentTypeVO type)
        {
            // Works in four passes over the fields assigned to the type: fixed positions for known
            // standard names plus a state per name and type, alphabetical positions from 50 upward
            // for every other field, a compaction of all positions to 0..n-1, and one save per
            // field. Every field's DefaultValue is cleared to an empty string. A type with no
            // assigned fields passes through all steps and saves nothing.
            Logger.Debug("START > ResetStandardDocumentLayout(MetaDocumentTypeVO type): type: " + type);
            // Zresetuj Indexy standardowych pól
            // Reset indexów stadardowych pól
            var definedFields = Modules.Prototypes.GetAssignedDefinedFields(type);
            List<AssignedDefinedFieldPrototypeVO> customFields = new List<AssignedDefinedFieldPrototypeVO>();
            foreach (var definedField in definedFields)
            {
                var field = definedField;
                // Matching is exact and case-sensitive, so a prototype with any other spelling
                // falls to default and is handled as a custom field. The numbers only fix relative
                // order, because the compaction below renumbers all fields.
                switch (field.Prototype.Name)
                {
                    case "Miejsce publikacji":
                        field.Index = 0;
                        break;
                    case "Autorzy":
                        field.Index = 1;
                        break;
                    case "Numer":
                        field.Index = 3;
                        break;
                    case "Tytuł":
                        field.Index = 4;
                        break;
                    case "Data dokumentu":
                        field.Index = 5;
                        break;
                    case "Data publikacji":
                        field.Index = 6;
                        break;
                    case "Data obowiązywania":
                        field.Index = 7;
                        break;
                    case "Archiwalny":
                        field.Index = 8;
                        break;
                    case "Relacje":
                        field.Index = 9;
                        break;
                    case "Treść dokumentu":
                        field.Index = 10;
                        break;
                    case "Załączniki":
                        field.Index = 11;
                        break;
                    case "Uwagi":
                        field.Index = 12;
                        break;
                    case "Numer wewnętrzny dokumentu":
                        field.Index = 13;
                        break;
                    case "Numer wewnętrzny wersji roboczej":
                        field.Index = 14;
                        break;
                    case "Lista haseł":
                        field.Index = 15;
                        break;
                    default:
                        // Custom fields keep their current index for now; they are numbered after
                        // this loop, once all of them are known.
                        customFields.Add(field);
                        break;
                }

                // Ustawienie stanu pola w przypadku typu wersja robocza
                var state = AssignedFieldState.Visible;
                // The audit and PSI fields stay hidden, as CreateStandardFields assigns them.
                if (field.Prototype.Name == "Ostatnio modyfikowany przez" || field.Prototype.Name == "Data ostatniej modyfikacji" || field.Prototype.Name == "Data dodania" ||
                    field.Prototype.Name == "Dodany przez" || field.Prototype.Name == "Opublikowany w PSI" || field.Prototype.Name == "Data opublikowania w PSI" ||
                    field.Prototype.Name == "Opublikowany w PSI przez")
                    state = AssignedFieldState.Invisible;
                // Type-specific overrides run after the audit rule; none of these names is an
                // audit or PSI field, so the two never overlap. For a SollalorDocument, "Miejsce
                // publikacji" and "Data dokumentu" become Required, while "Numer wewnętrzny wersji
                // roboczej" and "Lista haseł" become Invisible.
                if (type.PrimaryType == MetaDocumentType.SollalorDocument)
                {
                    if (field.Prototype.Name == "Miejsce publikacji")
                        state = AssignedFieldState.Required;

                    if (field.Prototype.Name == "Data dokumentu")
                        state = AssignedFieldState.Required;

                    if (field.Prototype.Name == "Lista grup dostępu")
                        state = AssignedFieldState.Visible;

                    if (field.Prototype.Name == "Numer wewnętrzny dokumentu")
                        state = AssignedFieldState.Visible;

                    if (field.Prototype.Name == "Numer wewnętrzny wersji roboczej")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Lista haseł")
                        state = AssignedFieldState.Invisible;
                }

                // Ustawienie stanu pola w przypadku typu projekt
                if (type.PrimaryType == MetaDocumentType.SollalorProject)
                {
                    // For a SollalorProject the publication place, the three date fields, "Numer
                    // wewnętrzny dokumentu" and "Lista haseł" are hidden and the draft number is
                    // shown, the reverse of the document case for the two sequential numbers. Any
                    // other primary type gets only the audit rule.
                    if (field.Prototype.Name == "Lista grup dostępu")
                        state = AssignedFieldState.Visible;

                    if (field.Prototype.Name == "Miejsce publikacji")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Data dokumentu")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Data publikacji")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Data obowiązywania")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Numer wewnętrzny dokumentu")
                        state = AssignedFieldState.Invisible;

                    if (field.Prototype.Name == "Numer wewnętrzny wersji roboczej")
                        state = AssignedFieldState.Visible;

                    if (field.Prototype.Name == "Lista haseł")
                        state = AssignedFieldState.Invisible;
                }

                // Every field, custom ones included, loses its default value and takes the state
                // computed above, which stays Visible for any name no rule mentions.
                field.DefaultValue = "";
                field.State = state;
            }

            // Sortowanie osobne
            customFields.Sort((AssignedDefinedFieldPrototypeVO o, AssignedDefinedFieldPrototypeVO m) => o.Prototype.Name.CompareTo(m.Prototype.Name));
            // Custom fields are ordered by name with String.CompareTo, which follows the current
            // culture, and given 50, 51, 52 and so on, so they come after every fixed slot (the
            // highest is 15) while keeping alphabetical order among themselves.
            for (int i = 0; i < customFields.Count; i++)
            {
                customFields[i].Index = i + 50;
            }
          
             // Sortowanie całych pól tak aby nie bylo kolizji z indexami
            List<AssignedDefinedFieldPrototypeVO> definedFields2 = definedFields.ToList();
            // Selection sort by index: each pass takes the field with the lowest index still in
            // the copy, removes it and gives it the next counter value, so the final indexes are
            // 0..n-1 in the old relative order. On equal indexes the field earlier in the list
            // wins, because only a strictly smaller index replaces the current pick. Example:
            // Numer 3, Tytuł 4, custom A 50, custom B 51 become 0, 1, 2 and 3.
            int indexCounter = 0;
            foreach (var definedField in definedFields)
            {
                var field = definedField;
                // The copy starts with as many items as this loop has passes and loses one per
                // pass, so it is never empty here; the guard keeps First() from throwing even so.
                if (definedFields2.Count > 0)
                {
                    var currentLowest = definedFields2.First();
                    foreach (var definedField2 in definedFields2)
                    {
                        if (definedField2.Index < currentLowest.Index)
                        {
                            currentLowest = definedField2;
                        }
                    }
                    definedFields2.Remove(currentLowest);
                    currentLowest.Index = indexCounter++;
                }
                
            }



            // Each field is written back on its own through SaveAssignedDefinedFieldPrototype,
            // together with the type, carrying the index, state and empty default set above.
            foreach (var definedField in definedFields)
            {
                var field = definedField;
                Modules.Prototypes.SaveAssignedDefinedFieldPrototype(field, type);
            }

            Logger.Debug("END > ResetStandardDocumentLayout(MetaDocumentTypeVO type): type: " + type);
        }

        /*
        * Statyczna funkcja aktualizująca opisy roli w AD na opisy prezentowalne w SOLLALOR
        * @postconditions - w bazie opisy ról poprawnie zedytowane z AD
        */ 
        public static void UpdateLdapRolesDescriptions()
        {
            // Does nothing beyond logging when LDAP mode is off. Otherwise, for each configured
            // domain it loads that domain's groups and the LDAP-type roles, and for every role
            // copies the description of the first group with exactly the same name, saving that
            // role at once. A role matching groups in several domains ends up with the description
            // from the last of those domains.
            Logger.Debug("START > UpdateLdapRolesDescriptions()");
            if (LdapUtils.BasicLdapSettings.IsModeOn())           
                try
                {
                    foreach (LdapDomain ldapDomain in LdapUtils.Domains)
                    {
                        var adGroups = LdapUtils.FindGroupsInLdap(ldapDomain,null);
                        // The roles are loaded again for every domain, so each domain's pass works
                        // on freshly loaded role objects.
                        var roles = GatewayHelpers.GetRolesByType(RoleTypes.LDAP);

                        foreach (var role in roles)
                        {
                            foreach (LdapGroup lGroup in adGroups)
                            {
                                // Names are compared exactly and case-sensitively; a role with no
                                // matching group in this domain keeps its description and is not
                                // saved.
                                if (role.Name == lGroup.Name)
                                {
                                    role.Description = lGroup.Description;
                                    role.Save();
                                    break;
                                }
                            }
                        }

                    }
                    Logger.Debug("END > UpdateLdapRolesDescriptions(): LdapMode = on");
                }
                catch (Exception ex)
                {
                    // Logged as fatal and rethrown with a bare throw, so the caller receives the
                    // original exception with its stack trace intact and the remaining domains are
                    // not processed.
                    Logger.Fatal("END > UpdateLdapRolesDescriptions(): End with Error:" + ex.Message, ex);
                    throw;
                }
            else
                Logger.Debug("END > UpdateLdapRolesDescriptions(): LdapMode = off");
            
        }

        /*
        * Funkcje czyszczące bazę danych
        */
        public static void Clean(string connectionString)
        {
            // Switches the connection string first, so this wipe, and every later call in this
            // class, targets the given database.
            Logger.Debug("Clean(string connectionString): connectionString == " + HidePassword(connectionString));
            SetConnectionString(connectionString);
            Clean();
        }

        /// <summary>
        /// Funckja czyszczace baze danych
        /// </summary>
        public static void Clean()
        {
            // Wipes the data modules one after another in the order shown, documents first and
            // dictionaries last; an exception stops the sequence, leaving later modules untouched.
            // Nothing is rebuilt here: Init follows it with Setup and InitializeTest with
            // SetupTest.
            Logger.Debug("START > Clean()");
            Logger.Debug("Wywołanie funkcji Documents.Clean()");
            Modules.Documents.Clean();

            Logger.Debug("Wywołanie funkcji Phrases.Clean()");
            Modules.Phrases.Clean();

            Logger.Debug("Wywołanie funkcji Relations.Clean()");
            Modules.Relations.Clean();

            Logger.Debug("Wywołanie funkcji Prototypes.Clean()");
            Modules.Prototypes.Clean();

            Logger.Debug("Wywołanie funkcji Files.Clean()");
            Modules.Files.Clean();

            Logger.Debug("Wywołanie funkcji Helpers.Clean()");
            Modules.Helpers.Clean();

            Logger.Debug("Wywołanie funkcji Dictionaries.Clean()");
            Modules.Dictionaries.Clean();

            Logger.Debug("END > Clean()");
        }

        /*
         * Prywatna funkcja zwierająca sekwencję komend wywoływanych na początku pracy aplikacji
         * @param connection - ciąg połączeniowy, z którym mamy zostać zainicjalizowani
         * @preconditions - brak
         * @postconditions - wykonany standardowy ciąg operacji: SetConnectionString, Clean, Setup
         */
        private static void Init(string connection)
        {
            // The one destructive sequence behind both Initialize overloads; because
            // SetConnectionString comes first, the given string stays in effect after this
            // returns.
            Logger.Debug("START > Init(string connection): connection == " + HidePassword(connection));

            Logger.Debug("Uruchomienie funkcji SetConnectionString(connections);");
            SetConnectionString(connection);

            Logger.Debug("Uruchomienie funkcji Clean();");
            Clean();

            Logger.Debug("Uruchomienie funkcji Setup();");
            Setup();
            
            Logger.Debug("END > Init(string connection): connection == " + HidePassword(connection));
        }

        /// <summary>
        /// Ukrywa hasło w ciągu połączeniowym przed zapisaniem go do logu
        /// </summary>
        private static string HidePassword(string connection)
        {
            // Masks the password before a connection string is logged. Null and empty input come
            // back unchanged. Otherwise the string is parsed and rebuilt with
            // SqlConnectionStringBuilder, which also rewrites keywords to their standard form, so
            // "Server=x;User ID=u;Password=p" is logged as "Data Source=x;User
            // ID=u;Password=*****". A string without a password comes back rebuilt but with
            // nothing masked.
            if (string.IsNullOrEmpty(connection))
                return connection;

            try
            {
                var builder = new SqlConnectionStringBuilder(connection);
                if (!string.IsNullOrEmpty(builder.Password))
                    builder.Password = "*****";
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                // A string the builder cannot parse is replaced entirely by the mask, so no part
                // of it reaches the log.
                return "*****";
            }
        }
        
        /*
         * Tworzy strukturę drzewkową w bawa
         * @preconditions: nie ma
         * @postconditions: tworzy strukturę dzerwa
         */
        private static void CreateTreeStructure()
        {
            // Builds a two-level phrase tree: a root named "Hasła" added with a null parent, and
            // four children directly under it, added in the order shown.
            Logger.Debug("START > CreateTreeStructure()");

            //Pusty wskaźnik na pierwszy węzeł do wykorzystania w tej funkcji
            PhraseVO temp = new PhraseVO { Name = "Hasła" };

            Modules.Phrases.AddPhrase(null, temp);
            // The root is read back through GetPhrase with a null first argument, and the phrase
            // it returns, not the local object, becomes the parent of the children.
            temp = Modules.Phrases.GetPhrase(null, EffectStatus.All, new ELDETEC.Savant.Service.VO.DateVO(), false);

            // Dodanie pozostałych węzłów drzewka
            PhraseVO newNode = new PhraseVO { Name = "Indeks zagadnień" };
            Modules.Phrases.AddPhrase(temp, newNode);

            newNode = new PhraseVO { Name = "Indeks zadań" };
            Modules.Phrases.AddPhrase(temp, newNode);

            newNode = new PhraseVO { Name = "Struktura" };
            Modules.Phrases.AddPhrase(temp, newNode);

            newNode = new PhraseVO { Name = "*Nieprzypisane" };
            Modules.Phrases.AddPhrase(temp, newNode);


            Logger.Debug("END > CreateTreeStructure()");
        }

        /*
        * Tworzy w systemie standardowy zestaw struktur pól
        * @preconditions: nie ma, ale to ostatnia rzecz wywoływana w trakcie inicjalizacji systemu
        * @postconditions: tworzy pola standardowe w bawie( dla prototypów Uchwała i Projekt)
        * - definiuje prototypy standardowych pól
        * - tworzy standardowe prototypy typów meta dokumentow (projekt i uchwala)
        * - przypisuje standardowe prototypy pol do standardowych typow
        * - resetuje standardowy układ pól
        */
        private static void CreateStandardFields()
        {
            // Starts from an empty state: every field assignment and every field prototype in the
            // tables is deleted, including any that are not among the standard ones created below.
            // After the prototypes and types are recreated, only chosen fields are assigned to
            // each standard type, and the two Sollalor layouts are then reset.
            Logger.Debug("START > CreateStandardFields()");
            AssignedDefinedFieldPrototypeCollection c = new AssignedDefinedFieldPrototypeCollection();
            // GetMulti(null) loads every row and DeleteMulti(null), with no filter, deletes every
            // row of the table; assignments go first because each one refers to a prototype.
            c.GetMulti(null);
            c.DeleteMulti(null);

            DefinedFieldPrototypeCollection a = new DefinedFieldPrototypeCollection();
            a.GetMulti(null);
            a.DeleteMulti(null);

            #region Dodanie prototypow pol

            //Dodawanie definicji prototypów pól

            //Słowa kluczowe
            DefinedFieldPrototypeEntity dfp = new DefinedFieldPrototypeEntity
                                                  {
                                                      Name = "Słowa kluczowe",
                                                      Type = DefinedFieldType.IntelligentTextList.ToString(),
                                                      DefaultValue = "",
                                                      IsSystemField = 1
                                                  };
            // Each prototype here is saved as a system field (IsSystemField = 1) with its own Save
            // call. "Data dokumentu", "Miejsce publikacji", "Tytuł" and "Autorzy" get DefaultValue
            // "True" from true.ToString(), "Relacje" gets "false", "Uchylenie z dniem" gets null
            // and the rest an empty string.
            dfp.Save();

            //Lista grup powiadomień
            DefinedFieldPrototypeEntity dfp2 = new DefinedFieldPrototypeEntity { Name = "Lista grup powiadomień", Type = DefinedFieldType.RoleList.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp2.Save();

            //Data ostatniej modyfikacji
            DefinedFieldPrototypeEntity dfp3 = new DefinedFieldPrototypeEntity { Name = "Data ostatniej modyfikacji", Type = DefinedFieldType.ModificationDate.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp3.Save();

            //Ostatnio modyfikowany przez
            DefinedFieldPrototypeEntity dfp4 = new DefinedFieldPrototypeEntity { Name = "Ostatnio modyfikowany przez", Type = DefinedFieldType.ModificationUser.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp4.Save();

            //Data dodania
            DefinedFieldPrototypeEntity dfp5 = new DefinedFieldPrototypeEntity { Name = "Data dodania", Type = DefinedFieldType.CreationDate.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp5.Save();

            //Dodany przez
            DefinedFieldPrototypeEntity dfp6 = new DefinedFieldPrototypeEntity { Name = "Dodany przez", Type = DefinedFieldType.CreationUser.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp6.Save();

            //Opublikowanyw PSI
            DefinedFieldPrototypeEntity dfp7 = new DefinedFieldPrototypeEntity { Name = "Opublikowany w PSI", Type = DefinedFieldType.Boolean.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp7.Save();

            //Data opublikowania w PSI
            DefinedFieldPrototypeEntity dfp8 = new DefinedFieldPrototypeEntity { Name = "Data opublikowania w PSI", Type = DefinedFieldType.Date.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp8.Save();

            //Opublikowany w PSI przez
            DefinedFieldPrototypeEntity dfp9 = new DefinedFieldPrototypeEntity { Name = "Opublikowany w PSI przez", Type = DefinedFieldType.Text.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp9.Save();

            //Nieoceniony co do obowiązywania
            DefinedFieldPrototypeEntity dfp10 = new DefinedFieldPrototypeEntity { Name = "Nieoceniony co do obowiązywania", Type = DefinedFieldType.Boolean.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp10.Save();

            //Dokument podrzędny
            DefinedFieldPrototypeEntity dfp11 = new DefinedFieldPrototypeEntity { Name = "Dokument podrzędny", Type = DefinedFieldType.Boolean.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp11.Save();

            //Lista grup dostępu
            DefinedFieldPrototypeEntity dfp12 = new DefinedFieldPrototypeEntity { Name = "Lista grup dostępu", Type = DefinedFieldType.AccessList.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp12.Save();

            //1 wersjonowanie
            DefinedFieldPrototypeEntity test1 = new DefinedFieldPrototypeEntity { Name = "Error 1.1: NOT TO BE SHOWN", Type = DefinedFieldType.Text.ToString(), DefaultValue = "", IsSystemField = 1 };
            // These two text prototypes are assigned only to LexDocument further down, together
            // with "Tytuł" and "Relacje".
            test1.Save();
            DefinedFieldPrototypeEntity test2 = new DefinedFieldPrototypeEntity { Name = "Error 1.2: NOT TO BE SHOWN", Type = DefinedFieldType.Text.ToString(), DefaultValue = "", IsSystemField = 1 };
            test2.Save();

            //Data Dokumentu edytowalna
            DefinedFieldPrototypeEntity dfp13 = new DefinedFieldPrototypeEntity { Name = "Data dokumentu", Type = DefinedFieldType.Date.ToString(), DefaultValue = true.ToString(), IsSystemField = 1 };
            dfp13.Save();

            //Miejsce publikacji
            DefinedFieldPrototypeEntity dfp14 = new DefinedFieldPrototypeEntity { Name = "Miejsce publikacji", Type = DefinedFieldType.PublicationPlace.ToString(), DefaultValue = true.ToString(), IsSystemField = 1 };
            dfp14.Save();

            //Data publikacji
            DefinedFieldPrototypeEntity dfp15 = new DefinedFieldPrototypeEntity { Name = "Data publikacji", Type = DefinedFieldType.Date.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp15.Save();

            //Tytuł
            DefinedFieldPrototypeEntity dfp16 = new DefinedFieldPrototypeEntity { Name = "Tytuł", Type = DefinedFieldType.Text.ToString(), DefaultValue = true.ToString(), IsSystemField = 1 };
            dfp16.Save();

            //Data obowiazywania
            DefinedFieldPrototypeEntity dfp17 = new DefinedFieldPrototypeEntity { Name = "Data obowiązywania", Type = DefinedFieldType.DualDate.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp17.Save();

            //Uwagi
            DefinedFieldPrototypeEntity dfp18 = new DefinedFieldPrototypeEntity { Name = "Uwagi", Type = DefinedFieldType.Text.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp18.Save();

            //Numer
            DefinedFieldPrototypeEntity dfp19 = new DefinedFieldPrototypeEntity { Name = "Numer", Type = DefinedFieldType.Text.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp19.Save();

            //Archiwalny
            DefinedFieldPrototypeEntity dfp20 = new DefinedFieldPrototypeEntity { Name = "Archiwalny", Type = DefinedFieldType.Boolean.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp20.Save();

            //Anulowany
            DefinedFieldPrototypeEntity dfp21 = new DefinedFieldPrototypeEntity { Name = "Anulowany", Type = DefinedFieldType.Boolean.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp21.Save();

            //Załączniki
            DefinedFieldPrototypeEntity dfp22 = new DefinedFieldPrototypeEntity { Name = "Załączniki", Type = DefinedFieldType.FileList.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp22.Save();

            //Autor
            DefinedFieldPrototypeEntity dfp23 = new DefinedFieldPrototypeEntity { Name = "Autorzy", Type = DefinedFieldType.IntelligentTextList.ToString(), DefaultValue = true.ToString(), IsSystemField = 1 };
            dfp23.Save();

            //Relacje
            DefinedFieldPrototypeEntity dfp24 = new DefinedFieldPrototypeEntity { Name = "Relacje", Type = DefinedFieldType.RelationList.ToString(), DefaultValue = "false", IsSystemField = 1 };
            dfp24.Save();

            //Treść dokumentu
            DefinedFieldPrototypeEntity dfp25 = new DefinedFieldPrototypeEntity { Name = "Treść dokumentu", Type = DefinedFieldType.File.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp25.Save();

            //Numer wewnętrzny dokumentu
            DefinedFieldPrototypeEntity dfp26 = new DefinedFieldPrototypeEntity { Name = "Numer wewnętrzny dokumentu", Type = DefinedFieldType.SequentialNumber.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp26.Save();

            //Numer wewnętrzny wersji roboczej
            DefinedFieldPrototypeEntity dfp27 = new DefinedFieldPrototypeEntity { Name = "Numer wewnętrzny wersji roboczej", Type = DefinedFieldType.SequentialNumber.ToString(), DefaultValue = "", IsSystemField = 1 };
            dfp27.Save();

            //Uchylenie z dniem
            DefinedFieldPrototypeEntity dfp28 = new DefinedFieldPrototypeEntity { Name = "Uchylenie z dniem", Type = DefinedFieldType.Date.ToString(), IsSystemField = 1, DefaultValue = null };
            dfp28.Save();

            //Lista haseł
            DefinedFieldPrototypeEntity dfp29 = new DefinedFieldPrototypeEntity { Name = "Lista haseł", Type = DefinedFieldType.PhrasesList.ToString(), IsSystemField = 1, DefaultValue = "" };
            dfp29.Save();
        
        #endregion

            #region Dodanie standardowych typow meta dokumentow

            //Dodawanie standardowych typów meta dokumentów
            Modules.Prototypes.AddMetaDocumentType(new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, null));
            // LexDocument is the only standard type added with a name, its enum text; the other
            // two pass null.
            Modules.Prototypes.AddMetaDocumentType(new MetaDocumentTypeVO(MetaDocumentType.LexDocument, MetaDocumentType.LexDocument.ToString()));
            Modules.Prototypes.AddMetaDocumentType(new MetaDocumentTypeVO(MetaDocumentType.SollalorProject, null));
            
        #endregion

            #region Standardowyprzypisanie pol do typow

            //Przypisanie standardowych prototypow do standardowych typów meta dokumentow
            var allFields = Modules.Prototypes.GetDefinedFieldPrototypes().ToList();

            // indexDraft advances only for chosen fields, so indexes follow the order of
            // allFields. For example, if it returns "Słowa kluczowe", "Tytuł", "Data dokumentu",
            // the first is skipped and the other two get 0 and 1 in both types. Names missing from
            // the list, such as "Autorzy", "Numer", "Uwagi" and "Słowa kluczowe", are not assigned
            // to either type here.
            int indexDraft = 0;
            for (int i = 0; i < allFields.Count; i++)
            {
                // This list picks the fields shared by SollalorDocument and SollalorProject. Each chosen field gets
                // the same index in both types. SollalorDocument takes "state" and SollalorProject takes
                // "defaultVal".
                if ((allFields[i].Name == "Miejsce publikacji" || allFields[i].Name == "Data dokumentu"
                    || allFields[i].Name == "Tytuł" || allFields[i].Name == "Treść dokumentu" || allFields[i].Name == "Załączniki"
                  || allFields[i].Name == "Relacje" || allFields[i].Name == "Numer wewnętrzny dokumentu" || allFields[i].Name == "Numer wewnętrzny wersji roboczej" ||
                  allFields[i].Name == "Opublikowany w PSI" || allFields[i].Name == "Data opublikowania w PSI" || allFields[i].Name == "Opublikowany w PSI przez" ||
                  allFields[i].Name == "Ostatnio modyfikowany przez" || allFields[i].Name == "Data ostatniej modyfikacji" || allFields[i].Name == "Data dodania" ||
                  allFields[i].Name == "Dodany przez" || allFields[i].Name == "Uchylenie z dniem" || allFields[i].Name == "Lista haseł"))
                {
                    // Resulting pairs (document state, project state): the seven audit and PSI
                    // fields are Invisible in both; "Miejsce publikacji" and "Data dokumentu"
                    // Required and Invisible; "Numer wewnętrzny dokumentu" and "Uchylenie z dniem"
                    // Visible and Invisible; "Numer wewnętrzny wersji roboczej" Invisible and
                    // Visible; "Lista haseł" Invisible in both; the rest Visible in both.
                    var state = AssignedFieldState.Visible;
                    // Despite its name, defaultVal holds the State given to the SollalorProject copy of
                    // the field, not a field value.
                    var defaultVal = AssignedFieldState.Visible;
                    if (allFields[i].Name == "Ostatnio modyfikowany przez")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Data ostatniej modyfikacji")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;                        
                    }
                    if (allFields[i].Name == "Data dodania")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Dodany przez")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Opublikowany w PSI")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Data opublikowania w PSI")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Opublikowany w PSI przez")
                    {
                        state = defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Miejsce publikacji")
                    {
                        state = AssignedFieldState.Required;
                        defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Data dokumentu")
                    {
                        state = AssignedFieldState.Required;
                        defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Numer wewnętrzny dokumentu")
                    {
                        state = AssignedFieldState.Visible;
                        defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Numer wewnętrzny wersji roboczej")
                    {
                        state = AssignedFieldState.Invisible;
                        defaultVal = AssignedFieldState.Visible;
                    }
                    if (allFields[i].Name == "Uchylenie z dniem")
                    {
                        state = AssignedFieldState.Visible;
                        defaultVal = AssignedFieldState.Invisible;
                    }
                    if (allFields[i].Name == "Lista haseł")
                    {
                        state = AssignedFieldState.Invisible;
                        defaultVal = AssignedFieldState.Invisible;
                    }
                    // ResetStandardDocumentLayout later overwrites Index, State and DefaultValue
                    // for SollalorDocument and SollalorProject. It keeps the audit and PSI fields hidden;
                    // the other states set here hold only until that reset runs.
                    AssignedDefinedFieldPrototypeVO afp = new AssignedDefinedFieldPrototypeVO { Prototype = allFields[i], DefaultValue = "", Index = indexDraft, State = state, IsSystemAssigned = true};
                    AssignedDefinedFieldPrototypeVO afp2 = new AssignedDefinedFieldPrototypeVO { Prototype = allFields[i], DefaultValue = "", Index = indexDraft, State = defaultVal, IsSystemAssigned = true};
                    // Each type gets its own VO instance, sharing prototype, index and empty
                    // default value but carrying its own state.
                    Modules.Prototypes.AssignDefinedFieldPrototype(afp, new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument));
                    Modules.Prototypes.AssignDefinedFieldPrototype(afp2, new MetaDocumentTypeVO(MetaDocumentType.SollalorProject));
                    indexDraft++;
                }
            }
            //Standardowe pola Uchwały
            int indexLex = 0;
            // LexDocument gets only these four fields, all Visible, indexed in the order they appear in
            // allFields. Its layout is never reset below.
            for (int i = 0; i < allFields.Count; i++)
            {
                if ((allFields[i].Name == "Error 1.1: NOT TO BE SHOWN" || allFields[i].Name == "Error 1.2: NOT TO BE SHOWN"
                     || allFields[i].Name == "Tytuł" || allFields[i].Name == "Relacje"))
                {
                    AssignedDefinedFieldPrototypeVO afp = new AssignedDefinedFieldPrototypeVO { Prototype = allFields[i], DefaultValue = "", Index = indexLex, State = AssignedFieldState.Visible, IsSystemAssigned = true };
                    // LexDocument is passed with its enum text as name, the same form used when
                    // AddMetaDocumentType created it above.
                    Modules.Prototypes.AssignDefinedFieldPrototype(afp, new MetaDocumentTypeVO(MetaDocumentType.LexDocument, MetaDocumentType.LexDocument.ToString()));
                    indexLex++;
                }
            }

            #endregion

            #region Zmiany opisow pol

            //Zmiana układu pól i opisów standardowych pól
            ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument));
            // Both resets run only after every assignment has been saved, because
            // ResetStandardDocumentLayout reads the assignments back through
            // GetAssignedDefinedFields and renumbers them 0..n-1.
            ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.SollalorProject));

        #endregion
            Logger.Debug("END > CreateStandardFields()");
        }

        /// <summary>
        /// Tworzy standardowe relacje w systemie
        /// </summary>
        private static void CreateStandardRelations()
        {
            // Creates eight relation prototypes, each with a forward and a reverse label, then 30
            // allowed edges, each naming source type, target type, a flag and the prototype. The
            // flag is true only for SollalorDocument to SollalorDocument "zmienia", "uchyla" and
            // "zastępuje" and for LexDocument to SollalorDocument "uchyla" and "zmienia". Edges
            // name types by enum value, before CreateStandardFields adds the types themselves.
            Logger.Debug("START > CreateStandardRelations()");

            RelationPrototypeVO wykonuje = Modules.Relations.AddRelationPrototype("wykonuje", "wykonywany przez", true);
            RelationPrototypeVO zmienia = Modules.Relations.AddRelationPrototype("zmienia", "zmieniony przez", true);
            RelationPrototypeVO uchyla = Modules.Relations.AddRelationPrototype("uchyla", "uchylony przez", true);
            RelationPrototypeVO zastepuje = Modules.Relations.AddRelationPrototype("zastępuje", "zastępowany przez", true);
            RelationPrototypeVO interpretuje = Modules.Relations.AddRelationPrototype("interpretuje", "interpretowany przez", true);
            RelationPrototypeVO ujednolica = Modules.Relations.AddRelationPrototype("ujednolica", "ujednolicany przez", true);
            RelationPrototypeVO wprowadza = Modules.Relations.AddRelationPrototype("wprowadza", "wprowadzany przez", true);
            // "dokumenty pochodne" is used by a single edge, from SollalorProject to
            // SollalorDocument.
            RelationPrototypeVO dokumentyPochodne = Modules.Relations.AddRelationPrototype("dokumenty pochodne", "wersja robocza", true);

            //Projekty
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, dokumentyPochodne, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, zmienia, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, uchyla, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, wykonuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, ujednolica, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, wprowadza, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, interpretuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, zastepuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject, false, wykonuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject, false, zastepuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject, false, interpretuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject, false, ujednolica, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject, false, wprowadza, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument, false, wykonuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument, false, interpretuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument, false, wprowadza, true);
            // LexDocument has outgoing edges only for "uchyla" and "zmienia", both towards
            // SollalorProject here and towards SollalorDocument at the end.
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorProject, false, uchyla, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorProject, false, zmienia, true);
            //Archiwa
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, true, zmienia, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, true, uchyla, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, false, wykonuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, false, ujednolica, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, false, wprowadza, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, false, interpretuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorDocument, true, zastepuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument, false, wykonuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument, false, wprowadza, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument, false, interpretuje, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorDocument, true, uchyla, true);
            Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorDocument, true, zmienia, true);

            Logger.Debug("END > CreateStandardRelations()");
        }

        private static void CreateStandardPublicationPlaces()
        {
            // Adds one publication place prototype, "Niepublikowane", with three text fields
            // ("Rok", "Numer", "Pozycja"); the remaining three slots get default-constructed field
            // prototypes, so none of the six is null. Setup and SetupTest call it only after the
            // gateway has been cleared and initialized.
            Logger.Debug("START > CreateStandardPublicationPlaces()");

            PublicationPlacePrototypeVO ppp = new PublicationPlacePrototypeVO
            {
                Name = "Niepublikowane",
                Shortcut = "Niepublik",
                Field1 = new PublicationPlaceFieldPrototypeVO("Rok", PublicationPlaceFieldType.Text),
                Field2 = new PublicationPlaceFieldPrototypeVO("Numer", PublicationPlaceFieldType.Text),
                Field3 = new PublicationPlaceFieldPrototypeVO("Pozycja", PublicationPlaceFieldType.Text),
                Field4 = new PublicationPlaceFieldPrototypeVO(),
                Field5 = new PublicationPlaceFieldPrototypeVO(),
                Field6 = new PublicationPlaceFieldPrototypeVO()
            };

            Modules.PublicationPlaces.AddPublicationPlacePrototype(ppp);


            Logger.Debug("END > CreateStandardPublicationPlaces()");
        }

        /// <summary>
        /// Tworzy sygantyerę dokumentu z obiektu statutory lub lex dla celów stworzenia indeksu lucenowego
        /// </summary>
        /// <param name="document"></param>
        /// <returns>Sygnatura z miejsca publikacji lub string.Empty, jeżeli dokument nie ma miejsca publikacji</returns>
        private static string GetMetaDocumentSygnature(MetaDocumentVO document)
        {
            // Used only to label log and console lines in CreateLuceneIndex; a null short
            // publication place is turned into string.Empty, so the caller never gets null.
            Logger.Debug("START > GetMetaDocumentSygnature(MetaDocumentVO document): document == " + document);

            var s = document.GetShortPublicationPlace();
            if (!string.IsNullOrEmpty(s))
            {
                Logger.Debug("END > GetMetaDocumentSygnature(MetaDocumentVO document): return \"" + s + "\"");
                return s;
            }

            Logger.Debug("END > GetMetaDocumentSygnature(MetaDocumentVO document): return string.Empty");
            return string.Empty;
        }

        /// <summary>
        /// Tworzy datę dokumentu dla celów stworzenia indeksu lucenowego
        /// </summary>
        /// <param name="document"></param>
        /// <returns>Sformatowana data w formacie RRRR/MM/DD lub "Empty date" jeżeli dokument nie ma daty</returns>
        private static string GetMetaDocumentDate(MetaDocumentVO document)
        {
            // A missing date yields "Empty date"; otherwise the date is formatted with
            // "yyyy/MM/dd", where .NET replaces each slash with the current culture's date
            // separator, so the text can differ between machines. The result only labels log and
            // console lines in CreateLuceneIndex.
            Logger.Debug("START > GetMetaDocumentDate(MetaDocumentVO document): document = " + document);

            DateTime? date = document.GetDocumentDate();
            var stringDate = date == null ? "Empty date" : ((DateTime)date).ToString("yyyy/MM/dd");

            if (!string.IsNullOrEmpty(stringDate))
            {
                Logger.Debug("END > GetMetaDocumentDate(MetaDocumentVO document): return \"" + stringDate + "\"");
                return stringDate;
            }

            Logger.Debug("END > GetMetaDocumentDate(MetaDocumentVO document): return string.Empty");
            return string.Empty;
        }

      }
}
