/*
 * Builds the application's database content from scratch, for setup and for unit tests. The static
 * constructor sets SQL Server 2005 compatibility on three data-access helpers and points them at
 * the connection string from configuration, and SetConnectionString later repoints all six
 * DbUtils/DbUtilsComPlus targets at once. Initialize and Init chain SetConnectionString, Clean and
 * Setup, so each call wipes the stored data before reseeding it. Setup seeds relation prototypes,
 * a phrase tree, a rebuilt Lucene index, system field prototypes with per-type layouts, a
 * publication place, gateway state, a password-policy row, an Admin login and two kinds; SetupTest
 * runs a smaller subset. The silent-mode flag, mirrored into QuareoHandeler, suppresses console
 * output while indexing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.EnterpriseServices;
using System.Xml.Serialization;
using System.Xml.XPath;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses.Expressions;
using LumenWorks.Framework.IO.Csv;
using Lucene.Net.Search;
using log4net;
using OpenXmlPowerTools;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Replicator;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.TypedListClasses;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using ELDETEC.SOLLALOR.Service.Proxy.Files;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.Savant.MetaFramework;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Context;
using ELDETEC.Savant.Security.Database;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.TypedListClasses;
using ELDETEC.Savant.Security.Proxy;
using UserEntity = ELDETEC.Savant.Security.Database.EntityClasses.UserEntity;
using UserCollection = ELDETEC.Savant.Security.Database.CollectionClasses.UserCollection;
using StrongPasswordsPolicyEntity = ELDETEC.Savant.Security.Database.EntityClasses.StrongPasswordsPolicyEntity;
using ELDETEC.Savant.Service.VO;
using ELDETEC.Quareo.Engine.Exceptions;
using ELDETEC.SOLLALOR.Service.LuceneEngine;

namespace ELDETEC.SOLLALOR.Service
{
  /// <summary>
  /// Udostępnia metody statyczne, które są wykorzystywane przez test jednostkowy. Pomagają one w przygotowaniu bazy danych dla potrzeb testów jednostkowych.
  /// Konfiguracja poprzez App.config w folderze TESTY_3
  /// </summary>
  public static class Initializer
  {
    #region Consts section
    /// <summary>
    /// The name of dictioray that refers to settings dictionary.
    /// </summary>
    public const string SettingsDictionary = "ELDETEC.SOLLALOR.Settings";

    /// <summary>
    /// Identifier of root phrase
    /// </summary>
    public const string PhraseRootName = "Hasła";

    /// <summary>
    /// Structure phrase name
    /// </summary>
    public const string StructurePhraseName = "Struktura";

    /// <summary>
    /// Main index phrase name
    /// </summary>
    public const string MainIndexPhraseName = "Indeks zagadnień";

    /// <summary>
    /// Task index phrase name
    /// </summary>
    public const string TaskIndexPhraseName = "Indeks zadań";
    #endregion

    #region Fields section
    /// <summary>
    /// Holds the last value passed to SetConnectionString or to the ConnectionString setter. The
    /// static constructor fills it from configuration, so the getter's configuration fallback is
    /// reached only while this field is null, for example after ConnectionString is set to null.
    /// </summary>
    static string connectionString = null;
    /// <summary>
    /// Backing value of IsSilentModeOn; in this class it is read only by CreateLuceneIndex to
    /// decide whether progress and errors also go to the console.
    /// </summary>
    static bool isSilentModeOn = false;
    /// <summary>
    /// Created lazily by the Logger property on first use, not by the field initializer.
    /// </summary>
    private static log4net.ILog _logger = null;
    #endregion

    #region Properties section

    /// <summary>
    /// Ustawienie bazy danych.
    /// </summary>
    public static string ConnectionString
    {
      // Returns the stored string when one exists, otherwise reads the main connection string key
      // from configuration on every call without caching it.
      get
      {
        if (connectionString != null) {
          return connectionString;
        }

        // This fallback does not assign the field, so a later read goes to configuration again.
        return AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
      }
      // Assigning here only stores the string; the DbUtils and DbUtilsComPlus helpers keep
      // whatever SetConnectionString last gave them. Use SetConnectionString to switch databases.
      set { connectionString = value; }
    }
    /// <summary>
    /// Informacja o tym czy włączony jest tryb bez doSivania różnych ustaleń na konsole. 
    /// Przydatne stanowisko w szczególności podczas generowania dokumentacji.
    /// </summary>
    public static bool IsSilentModeOn
    {
        get
        {
            return isSilentModeOn;
        }
        set
        {
            // The flag is written in two places so that the indexing code in QuareoHandeler and
            // CreateLuceneIndex here follow the same setting.
            isSilentModeOn = value;
            QuareoHandeler.isSilentMode = value;
        }
    }

    #endregion

    #region Constructors section

    /// <summary>
    /// Runs once, before the first use of any static member of Initializer, so even DoNothing or
    /// reading IsSilentModeOn triggers the configuration read and connection setup below.
    /// </summary>
    static Initializer()
    {
        // Calling Logger here works because the _logger field initializer runs before this body,
        // and the property then creates the logger on demand.
        Logger.Debug("START > Initializer()");
      // ustawiamy sql compatibility na MS SQL Server 2005
      Logger.Debug("Set data base compatibility level: " + SqlServerCompatibilityLevel.SqlServer2005);
      Logger.Debug("CALL > ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);");
      // Each of the three data-access libraries keeps its own compatibility setting, so all three
      // are set separately.
      ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);
      Logger.Debug("CALL > ELDETEC.Savant.Security.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);");
      ELDETEC.Savant.Security.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);
      Logger.Debug("CALL > ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);");
      ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);
      Logger.Debug("Set data base connection string");
      Logger.Debug("CALL > SetConnectionString(connectionString)");
      // Reads configuration directly rather than through the ConnectionString property, so any
      // value assigned through the setter beforehand is replaced.
      SetConnectionString(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY));
        Logger.Debug("END > Initializer()");
    }

    #endregion

    #region Properties Section
        /// <summary>
        /// Lazily obtains the log4net logger for this type and reuses it for every later call.
        /// </summary>
        private static ILog Logger 
        {
          get
          {
            // A null check instead of a field initializer keeps the logger creation in the first
            // caller, which is the static constructor.
            if(_logger == null)
            {
              _logger = LogManager.GetLogger(typeof(Initializer));
            }
            return _logger;
           }
        }
    #endregion
    #region Methods section

    /// <summary>
    /// Mock method. Called from ComponentInitializer when we need this library initialized, but actually do nothing else.
    /// </summary>
    public static void DoNothing()
        {
        // Has no work of its own; calling it is enough to run the static constructor if it has not
        // yet run.
        Logger.Debug("START, END > DoNothing()");
        }
    /// <summary>
    /// Reinitializes the database named in configuration: connection setup, full Clean, then full
    /// Setup. All existing data in that database is deleted.
    /// </summary>
    public static void Initialize()
        {
            Logger.Debug("START > Initialize()");
            Logger.Debug("Pobranie Connection String z web.config: AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY)");
            // This local hides the static field of the same name; the field is updated only inside
            // Init through SetConnectionString.
            string connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
            Logger.Debug("Uruchomienie funkcji Init( connectionString );");
            Init(connectionString);
            Logger.Debug("END > Initialize()");
        }

    /// <summary>
    /// Inicjalizuje połączenie z bazą danych oraz komponent LUCENE.
    /// </summary>
    /// <param name="connections">Nazwa serwername\instancja</param>
    public static void Initialize(string connections)
    {
        // Same chain as the parameterless overload, but with the caller's connection string, which
        // replaces the configured one in every data-access helper.
        Logger.Debug("START > Initialize(string connections)");
        Logger.Debug("Uruchomienie funkcji Init( connections );");
        Init(connections);
        Logger.Debug("END > Initialize(string connections)");
    }

    /// <summary>
    /// Wipes the current database and seeds only the reduced test data; unlike Initialize, it does
    /// not change the connection string first.
    /// </summary>
    public static void InitializeTest()
    {
        // Clean runs before SetupTest so the seeded relation prototypes, phrases and publication
        // places do not collide with rows left from an earlier run.
        Clean();
        SetupTest();
    }

    /// <summary>
    /// Reduced seeding for tests: relations, phrase tree and publication places, then gateway reset
    /// and Admin login. It skips the Lucene index, field prototypes, password policy and kinds that
    /// Setup adds.
    /// </summary>
    public static void SetupTest()
    {
      CreateStandardRelations();
      CreateTreeStructure();
      CreateStandardPublicationPlaces();

      SollalorGatewaySystem gateway = new SollalorGatewaySystem();
      GatewayStarter starter = new GatewayStarter();

      // The gateway is cleared before it is initialized, and both happen before the login.
      gateway.Clear();
      gateway.Initialize();
      starter.Login("Admin", "Admin");

    }

    /// <summary>
    /// Seeds a cleaned database with the full standard data set. It expects empty tables, which
    /// Init and InitializeTest ensure by calling Clean first.
    /// </summary>
    public static void Setup()
    {
      Logger.Debug("START > Setup()");
        Logger.Debug("CALL > CreateStandardRelations()");
      CreateStandardRelations();
        Logger.Debug("CALL > CreateTreeStructure()");
      CreateTreeStructure();
        Logger.Debug("CALL > CreateLuceneIndex()");
      // The index is rebuilt here, before CreateStandardFields, from whatever documents
      // GetMetaDocuments returns at this point.
      CreateLuceneIndex();
        Logger.Debug("CALL > CreateStandardFields()");
      // Deletes and recreates every defined and assigned field prototype, registers the three
      // document types and lays out their fields.
      CreateStandardFields();

        Logger.Debug("CALL > CreateStandardPublicationPlaces()");
        CreateStandardPublicationPlaces();

      SollalorGatewaySystem gateway = new SollalorGatewaySystem();
        Logger.Debug("CALL > SollalorGatewaySystem.Clear()");
      // Clear and then Initialize on a new gateway instance, the same pair used in SetupTest.
      gateway.Clear();
        Logger.Debug("CALL > SollalorGatewaySystem.Initialize()");
      gateway.Initialize();

      // A single policy row is stored with PreviousForceStrongPasswordsValue 0 and the current
      // local time as its modification date.
      StrongPasswordsPolicyEntity strongPasswords = new StrongPasswordsPolicyEntity();
      strongPasswords.PreviousForceStrongPasswordsValue = 0;
      strongPasswords.ForceStrongPasswordsModificationDate = DateTime.Now;
      strongPasswords.Save();

      GatewayStarter starter = new GatewayStarter();
      // Logs in with the fixed Admin credentials; the two kinds below are added after this login.
      starter.Login("Admin", "Admin");

      ServiceFacade service = new ServiceFacade();
      // Adds the two standard kinds through the service facade.
      service.AddKind("Uchwała");
      service.AddKind("Notatka");
    }

    /// <summary>
    /// Ustawia Connection String dla properties wszystkich baz danych w warstwie dostępu do danych.
    /// </summary>
    /// <param name="connection">Serwer / baza danych do utworzenia</param>
    public static void SetConnectionString(string connection)
    {
        // Points every data-access helper at one database. All six assignments must stay together,
        // or the Savant, Security and SOLLALOR libraries could talk to different databases.
        Logger.Debug("SetConnectionString(string connectionString)");
      // Also stored locally so the ConnectionString getter returns this value instead of reading
      // configuration.
      connectionString = connection;
        Logger.Debug("ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.ActualConnectionString = connectionString");
        ELDETEC.Savant.MetaFramework.HelperClasses.DbUtils.ActualConnectionString = connectionString;
        Logger.Debug("ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString");
        // The log text names the SOLLALOR class, but the assignment goes to the MetaFramework
        // DbUtilsComPlus.
        ELDETEC.Savant.MetaFramework.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString;
        Logger.Debug("ELDETEC.Savant.Security.Database.HelperClasses.DbUtils.ActualConnectionString = connectionString");
        ELDETEC.Savant.Security.Database.HelperClasses.DbUtils.ActualConnectionString = connectionString;
        Logger.Debug("ELDETEC.Savant.Security.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString");
        ELDETEC.Savant.Security.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString;
        Logger.Debug("ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.ActualConnectionString = connectionString");
        ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtils.ActualConnectionString = connectionString;
        Logger.Debug("ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString");
        ELDETEC.SOLLALOR.Service.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString;
    }

    /// <summary>
    /// Resets the search index to an empty state without adding any documents; it is the first half
    /// of CreateLuceneIndex.
    /// </summary>
    public static void CleanLuceneIndex()
          {
                        Logger.Debug("START > CleanLuceneIndex()");
                        Logger.Debug("CALL > QuareoHandeler.Clean()");
                        // Clean is followed by Setup so the index exists again, though empty, when
                        // this method returns.
                        QuareoHandeler.Clean();
                        Logger.Debug("CALL > QuareoHandeler.Setup()");
                        QuareoHandeler.Setup();
                        Logger.Debug("END > CleanLuceneIndex()");
          }
    /// <summary>
    /// Rebuilds the Lucene index from scratch: resets it, then indexes every returned document
    /// except those of primary type LEX or DOCUMENT_INTERNAL. A document that fails to index is
    /// logged and skipped, and the loop continues.
    /// </summary>
    public static void CreateLuceneIndex()
    {
                        Logger.Debug("START > CreateLuceneIndex()");
                        Logger.Debug("CALL > QuareoHandeler.Clean()");
                        QuareoHandeler.Clean();
                        Logger.Debug("CALL > QuareoHandeler.Setup()");
                        QuareoHandeler.Setup();

                        // Documents are read through the unsecured proxy, so this step does not
                        // depend on a logged-in user.
                        ICollection<MetaDocumentVO> documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments();
                        // Only writes a debug line; the static constructor has already run by this
                        // point.
                        DoNothing();
                        DocumentsLuceneProxy proxy = new DocumentsLuceneProxy();
                        // The counter is incremented inside each log and console call. With silent
                        // mode off it advances twice per document, so the log numbers run 1, 3, 5
                        // and the console numbers 2, 4, 6; with silent mode on the log shows 1, 2,
                        // 3.
                        int count = 0;
                        foreach (MetaDocumentVO document in documents)
                        {
                            // Signature and date are used only to build the text of log and
                            // console messages.
                            string documentSygnature = GetMetaDocumentSygnature(document);
                            string documentDate = GetMetaDocumentDate(document);
                            // Only documents whose primary type is neither LEX nor
                            // DOCUMENT_INTERNAL are passed to the Lucene proxy.
                            if (document.Type.PrimaryType != MetaDocumentType.LEX && document.Type.PrimaryType != MetaDocumentType.DOCUMENT_INTERNAL)
                            {
                                string documentInfo = "ID = " + document.ID + ", Data dok.: " + documentDate + ", Syg.: " + documentSygnature;
                                Logger.Debug(++count + ". Create Lucene index for document: " + documentInfo);
                                if (!IsSilentModeOn) Console.WriteLine(++count + "." + documentInfo);

                                // The try covers one document, so a single failure does not stop
                                // the rebuild of the rest of the index.
                                try
                                {
                                    proxy.SaveDocumentFromSetup(document);
                                }
                                catch (Exception ex)
                                {
                                    // The exception is logged with its stack trace and not
                                    // rethrown; the caller gets no signal that a document was left
                                    // out of the index.
                                    Logger.Error("Creation Lucene index for document(" + documentInfo + ") failed!", ex);
                                    if (!IsSilentModeOn) Console.WriteLine("Creation Lucene index for document(" + documentInfo + ") failed!\nMESSAGE: " + ex.Message + "\nSTACK:\n" + ex.StackTrace);
                                }
                            }
                            else
                            {
                                // Both skipped primary types reach this branch, and the message
                                // names Lex for either of them.
                                Logger.Debug(++count + ". This is Lex document. Lucene will not create index.");
                                if (!IsSilentModeOn) Console.WriteLine(++count + ". This is Lex document. Lucene will not create index.");
                            }
                        }
                        Logger.Debug("END > CreateLuceneIndex()");
    }

    /// <summary>
    /// Resets the field layout of one document type: it assigns each field a fixed position by
    /// name, clears its default value, sets its state from the type, renumbers positions into a
    /// gapless 0..n-1 sequence and saves every field. For a type other than external or internal,
    /// every state becomes obligatory.
    /// </summary>
    public static void ResetStandardDocumentLayout(MetaDocumentTypeVO type)
    {
        Logger.Debug("START > ResetStandardDocumentLayout(MetaDocumentTypeVO type): type: " + type);
      // The fields returned here are changed in place; the loops below read and save these same
      // objects.
      ICollection<AssignedDefinedFieldPrototypeVO> fields = Prototypes.GetAssignedDefinedFields(type);

      // przechowywać bedziemy indeks tej listy.
            int definedFieldOriginIndex = 50;

      // Collects fields whose names have no fixed position. They receive positions from 50 upward,
      // so they sort after every named field, whose highest position is 14.
      List<AssignedDefinedFieldPrototypeVO> definedFields = new List<AssignedDefinedFieldPrototypeVO>();

      foreach (AssignedDefinedFieldPrototypeVO assignedField in fields)
      {
        AssignedDefinedFieldPrototypeVO field = assignedField;

        // The numbers are only ranks for the renumbering below, not final positions. Position 2 is
        // not used, and the gap disappears after renumbering.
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
          default:
            // Unnamed fields are collected here and still go on to the state rules below.
            definedFields.Add(field);
            break;
        }

        // Obligatory unless one of the rules below picks another state; later rules override
        // earlier ones.
        AssignedFieldState defaultState = AssignedFieldState.obligatory;

        // Audit and BIP publication fields are hidden for both external and internal documents.
        if ( ( type.PrimaryType == MetaDocumentType.EXTERNAL_DOCUMENT || type.PrimaryType == MetaDocumentType.INTERNAL_DOCUMENT ) &&
             ( field.Prototype.Name == "Ostatnio modyfikowany przez" ||
               field.Prototype.Name == "Data ostatniej modyfikacji" ||
               field.Prototype.Name == "Data dodania" ||
               field.Prototype.Name == "Dodany przez" ||
               field.Prototype.Name == "Opublikowany w BIP" ||
               field.Prototype.Name == "Data opublikowania w BIP" ||
               field.Prototype.Name == "Opublikowany w BIP przez" ) )
        {
          defaultState = AssignedFieldState.notVisible;
        }

        // External documents show the publication place and document date as optional visible
        // fields, require the access group list and internal document number, and hide the draft
        // number.
        if ( type.PrimaryType == MetaDocumentType.EXTERNAL_DOCUMENT )
        {
          if ( field.Prototype.Name == "Miejsce publikacji" )
          {
            defaultState = AssignedFieldState.visible;
          }
          if ( field.Prototype.Name == "Data dokumentu" )
          {
            defaultState = AssignedFieldState.visible;
          }
          if ( field.Prototype.Name == "Lista grup dostępu" )
          {
            defaultState = AssignedFieldState.obligatory;
          }
          if ( field.Prototype.Name == "Numer wewnętrzny dokumentu" )
          {
            defaultState = AssignedFieldState.obligatory;
          }
          if ( field.Prototype.Name == "Numer wewnętrzny wersji roboczej" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
        }
        // Internal documents hide publication data and the internal document number and require
        // the access groups and the draft number, the reverse of external documents for the two
        // numbers.
        if ( type.PrimaryType == MetaDocumentType.INTERNAL_DOCUMENT )
        {
          if ( field.Prototype.Name == "Lista grup dostępu" )
          {
            defaultState = AssignedFieldState.obligatory;
          }
          if ( field.Prototype.Name == "Miejsce publikacji" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
          if ( field.Prototype.Name == "Data dokumentu" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
          if ( field.Prototype.Name == "Data publikacji" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
          if ( field.Prototype.Name == "Data obowiązywania" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
          if ( field.Prototype.Name == "Numer wewnętrzny dokumentu" )
          {
            defaultState = AssignedFieldState.notVisible;
          }
          if ( field.Prototype.Name == "Numer wewnętrzny wersji roboczej" )
          {
            defaultState = AssignedFieldState.obligatory;
          }
        }

        // Any previous default value is cleared for every field of the type, named or not.
        field.DefaultValue = "";

        field.State = defaultState;
      }

      // Unnamed fields are ordered alphabetically by prototype name using culture-aware string
      // comparison, so their final order does not depend on the order returned by the prototype
      // query.
      definedFields.Sort((AssignedDefinedFieldPrototypeVO o, AssignedDefinedFieldPrototypeVO m) => o.Prototype.Name.CompareTo(m.Prototype.Name));

      //jeżeli jakieś pola nie zostału use'owane to 'epsujamy je na koniec.
      for (int i = 0; i < definedFields.Count; i++)
      {
        // With three unnamed fields the ranks become 50, 51 and 52 in name order.
        definedFields[i].Index = i + definedFieldOriginIndex;
      }

      // Working copy from which the lowest-ranked field is taken and removed on each pass; the new
      // positions reach the save loop only because this list and fields hold the same element
      // objects.
      List<AssignedDefinedFieldPrototypeVO> reversedList = fields.ToList();

      // Next final position to hand out, starting at 0.
      int counter = 0;
      // The loop only counts passes, one per field; item itself is not used. Each pass finds the
      // lowest remaining rank and gives it counter.
      foreach (AssignedDefinedFieldPrototypeVO item in fields)
      {
        AssignedDefinedFieldPrototypeVO field = item;

        // The copy starts with as many elements as fields and loses one per pass, so it still has
        // an element on every pass.
        if (reversedList.Count <= 0)
        {
          continue;
        }

        var minItem = reversedList.First();

        // Strict less-than keeps the earliest element on ties, so equal ranks keep their list
        // order.
        foreach (AssignedDefinedFieldPrototypeVO item2 in reversedList)
        {
          if (item2.Index < minItem.Index)
          {
            minItem = item2;
          }
        }

        reversedList.Remove(minItem);
        // Example: ranks Tytuł 4, Autorzy 1 and one unnamed field 50 become Autorzy 0, Tytuł 1 and
        // the unnamed field 2.
        minItem.Index = counter++;
      }

      // Saved only after all positions are final, so each stored index belongs to the same gapless
      // sequence.
      foreach (var item in fields)
      {
        AssignedDefinedFieldPrototypeVO field = item;
        Prototypes.SaveAssignedDefinedFieldPrototype(field, type);
      }

         Logger.Debug("END > ResetStandardDocumentLayout(MetaDocumentTypeVO type): type: " + type);
    }
    /// <summary>
    /// Inicjalizuje / tworzy bazę danych na wskazanym serwerze.
    /// </summary>
    /// <param name="connectionString">Serwer / baza danych do utworzenia</param>
    public static void Clean(string connectionString)
    {
        // Stores the given connection in every data-access helper before wiping, so the deletion
        // runs against that database.
        Logger.Debug("Clean(string connectionString)");
        SetConnectionString(connectionString);
        Clean();
    }
    /// <summary>
    /// Deletes the stored data module by module in a fixed order: documents, phrases, relations,
    /// prototypes, files, helpers, dictionaries.
    /// </summary>
    public static void Clean()
    {
        Logger.Debug("START > Clean()");
        Logger.Debug("Wywołanie funkcji Documents.Clean()");
        Documents.Clean();
        Logger.Debug("Wywołanie funkcji Phrases.Clean()");
        Phrases.Clean();
        Logger.Debug("Wywołanie funkcji Relations.Clean()");
        Relations.Clean();
        Logger.Debug("Wywołanie funkcji Prototypes.Clean()");
        Prototypes.Clean();
        Logger.Debug("Wywołanie funkcji Files.Clean()");
        Files.Clean();
        Logger.Debug("Wywołanie funkcji Helpers.Clean()");
        Helpers.Clean();
        Logger.Debug("Wywołanie funkcji Dictionaries.Clean()");
        // Fully qualified, so the Dictionaries module of this service is called.
        ELDETEC.SOLLALOR.Service.Modules.Dictionaries.Clean();
        Logger.Debug("END > Clean()");
    }
    /// <summary>
    /// Shared by both Initialize overloads: switch databases, wipe, then seed. Reordering these
    /// steps would seed or wipe the previously connected database.
    /// </summary>
    private static void Init(string connection)
    {
        Logger.Debug("START > Init(string connection)");
        Logger.Debug("Uruchomienie funkcji SetConnectionString(connections);");
        SetConnectionString(connection);
        Logger.Debug("Uruchomienie funkcji Clean();");
        Clean();
        Logger.Debug("Uruchomienie funkcji Setup();");
        Setup();

        Logger.Debug("END > Init(string connection)");
    }

    /// <summary>
    /// Creates a root phrase and three children under it: the main index, the task index and the
    /// structure phrase.
    /// </summary>
    private static void CreateTreeStructure()
    {
        Logger.Debug("START > CreateTreeStructure()");
      // dodajemy główną frazeologię
      PhraseVO phrase = new PhraseVO();
      phrase.Name = PhraseRootName;
      // The root is added with a null parent.
      Phrases.AddPhrase(null, phrase);
      // The root is read back from storage with a null parent, and that returned object, not the
      // local VO, is used as the parent of the three children.
      phrase = Phrases.GetPhrase(null, EffectStatus.allPhrases, new Savant.Service.VO.DateVO(), false);
      PhraseVO child = new PhraseVO();
      child.Name = MainIndexPhraseName;
        // New PhraseVO instances are created for each child, so no child object is reused.
        Phrases.AddPhrase(phrase, child);
        child = new PhraseVO();
      child.Name = TaskIndexPhraseName;
      Phrases.AddPhrase(phrase, child);
      child = new PhraseVO();
      child.Name = StructurePhraseName;
        Phrases.AddPhrase(phrase, child);
        Logger.Debug("END > CreateTreeStructure()");
    }

    /// <summary>
    /// Replaces all field prototypes with the standard system set, registers the external, LEX and
    /// internal document types, assigns fields to each type and then resets the external and
    /// internal layouts.
    /// </summary>
    private static void CreateStandardFields()
    {
        Logger.Debug("START > CreateStandardFields()");
      AssignedDefinedFieldPrototypeCollection assigned = new AssignedDefinedFieldPrototypeCollection();
      // Assigned fields are deleted before the defined prototypes they refer to.
      assigned.GetMulti(null);
      assigned.DeleteMulti(null);

      DefinedFieldPrototypeCollection definedFields = new DefinedFieldPrototypeCollection();
      definedFields.GetMulti(null);
      definedFields.DeleteMulti(null);

      // Every prototype here is marked as a system field with IsSystemField = 1, and its type is
      // stored as the enum member name.
      DefinedFieldPrototypeEntity defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Słowa kluczowe";
      defined.Type = DefinedFieldType.multipleString.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Lista grup powiadomień";
      defined.Type = DefinedFieldType.notificationGroups.ToString();
        defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data ostatniej modyfikacji";
      defined.Type = DefinedFieldType.lastDocumentModificationDate.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Ostatnio modyfikowany przez";
      defined.Type = DefinedFieldType.lastDocumentModificationAuthor.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data dodania";
      defined.Type = DefinedFieldType.addDocumentDate.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Dodany przez";
      defined.Type = DefinedFieldType.addDocumentAuthor.ToString();
        defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Opublikowany w BIP";
      defined.Type = DefinedFieldType.unratedAsToValidity.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data opublikowania w BIP";
      defined.Type = DefinedFieldType.date.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Opublikowany w BIP przez";
      defined.Type = DefinedFieldType.intNumber.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Nieoceniony co do obowiązywania";
      defined.Type = DefinedFieldType.unratedAsToValidity.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Dokument podrzędny";
      defined.Type = DefinedFieldType.unratedAsToValidity.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Lista grup dostępu";
      defined.Type = DefinedFieldType.accessGroupsAssign.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      // These two prototypes are assigned to LEX documents only, below.
      defined.Name = "Error 1.1: NOT TO BE SHOWN";
      defined.Type = DefinedFieldType.intNumber.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Error 1.2: NOT TO BE SHOWN";
      defined.Type = DefinedFieldType.intNumber.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data dokumentu";
      defined.Type = DefinedFieldType.date.ToString();
      // true.ToString() stores the text "True" as the default value; the same is done for the
      // publication place, title and authors.
      defined.DefaultValue = true.ToString();
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Miejsce publikacji";
      defined.Type = DefinedFieldType.construction.ToString();
      defined.DefaultValue = true.ToString();
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data publikacji";
      defined.Type = DefinedFieldType.date.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Tytuł";
      defined.Type = DefinedFieldType.description.ToString();
        defined.DefaultValue = true.ToString();
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Data obowiązywania";
      defined.Type = DefinedFieldType.timespan.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Uwagi";
      defined.Type = DefinedFieldType.description.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Numer";
      defined.Type = DefinedFieldType.intNumber.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Archiwalny";
      defined.Type = DefinedFieldType.unratedAsToValidity.ToString();
        defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Załączniki";
      defined.Type = DefinedFieldType.attachement.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Autorzy";
      defined.Type = DefinedFieldType.multipleString.ToString();
      defined.DefaultValue = true.ToString();
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Relacje";
      // Relations and document content use special double-underscore field types.
      defined.Type = DefinedFieldType.__RELATION.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Treść dokumentu";
      defined.Type = DefinedFieldType.__CONTENT.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Numer wewnętrzny dokumentu";
      // Both internal numbers use the autoincrement type; which one is shown depends on the
      // document type's layout.
      defined.Type = DefinedFieldType.autoincrement.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      defined = new DefinedFieldPrototypeEntity();
      defined.Name = "Numer wewnętrzny wersji roboczej";
      defined.Type = DefinedFieldType.autoincrement.ToString();
      defined.DefaultValue = "";
      defined.IsSystemField = 1;
      defined.Save();

      // The document types are registered after the prototypes exist and before any field is
      // assigned to them.
      MetaDocumentTypeVO metaDocumentType = new MetaDocumentTypeVO(MetaDocumentType.EXTERNAL_DOCUMENT);
      Prototypes.AddMetaDocumentType(metaDocumentType);

      // LEX is created with its enum name as the second constructor argument, and the same form is
      // used when LEX fields are assigned below.
      metaDocumentType = new MetaDocumentTypeVO(MetaDocumentType.LEX, MetaDocumentType.LEX.ToString());
      Prototypes.AddMetaDocumentType(metaDocumentType);


      metaDocumentType = new MetaDocumentTypeVO(MetaDocumentType.INTERNAL_DOCUMENT);
      Prototypes.AddMetaDocumentType(metaDocumentType);

      // The list order decides the first indexes given to assigned fields;
      // ResetStandardDocumentLayout reorders them afterwards for external and internal documents.
      List<DefinedFieldPrototypeVO> items = Prototypes.GetDefinedFieldPrototypes().ToList();

      // Counts only matched fields, so the 15 names below get indexes 0 to 14 in list order.
      int index = 0;
      for (int i = 0; i < items.Count; i++)
      {
        // The 15 fields assigned to both external and internal documents; other prototypes such as
        // keywords or authors are assigned to neither type here.
        if (items[i].Name == "Miejsce publikacji" ||
            items[i].Name == "Data dokumentu" ||
            items[i].Name == "Tytuł" ||
            items[i].Name == "Treść dokumentu" ||
            items[i].Name == "Załączniki" ||
            items[i].Name == "Relacje" ||
            items[i].Name == "Numer wewnętrzny dokumentu" ||
            items[i].Name == "Numer wewnętrzny wersji roboczej" ||
            items[i].Name == "Opublikowany w BIP" ||
            items[i].Name == "Data opublikowania w BIP" ||
            items[i].Name == "Opublikowany w BIP przez" ||
            items[i].Name == "Ostatnio modyfikowany przez" ||
            items[i].Name == "Data ostatniej modyfikacji" ||
            items[i].Name == "Data dodania" ||
            items[i].Name == "Dodany przez"
            )
        {
          // Both states start as obligatory, and the name checks below override them per type.
          AssignedFieldState defaultExternalState = AssignedFieldState.obligatory;
          AssignedFieldState defaultInternalState = AssignedFieldState.obligatory;

          if (items[i].Name == "Ostatnio modyfikowany przez")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Data ostatniej modyfikacji")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Data dodania")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Dodany przez")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Opublikowany w BIP")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Data opublikowania w BIP")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Opublikowany w BIP przez")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          // Publication place and document date are visible for external documents but hidden for
          // internal ones.
          if (items[i].Name == "Miejsce publikacji")
          {
            defaultExternalState = AssignedFieldState.visible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Data dokumentu")
          {
            defaultExternalState = AssignedFieldState.visible;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Numer wewnętrzny dokumentu")
          {
            defaultExternalState = AssignedFieldState.obligatory;
            defaultInternalState = AssignedFieldState.notVisible;
          }
          if (items[i].Name == "Numer wewnętrzny wersji roboczej")
          {
            defaultExternalState = AssignedFieldState.notVisible;
            defaultInternalState = AssignedFieldState.obligatory;
          }

          // Two separate VOs are built so that each type gets its own state while sharing the same
          // prototype and index.
          AssignedDefinedFieldPrototypeVO defineVOExternal = new AssignedDefinedFieldPrototypeVO();
          defineVOExternal.Prototype = items[i];
          defineVOExternal.DefaultValue = "";
          defineVOExternal.Index = index;
          defineVOExternal.State = defaultExternalState;
          defineVOExternal.IsSystemAssigned = true;

          AssignedDefinedFieldPrototypeVO defineVOInternal = new AssignedDefinedFieldPrototypeVO();
          defineVOInternal.Prototype = items[i];
          defineVOInternal.DefaultValue = "";
          defineVOInternal.Index = index;
          defineVOInternal.State = defaultInternalState;
          defineVOInternal.IsSystemAssigned = true;

          // A new MetaDocumentTypeVO is built for each call, identified by its primary type.
          Prototypes.AssignDefinedFieldPrototype(defineVOExternal, new MetaDocumentTypeVO(MetaDocumentType.EXTERNAL_DOCUMENT));
          Prototypes.AssignDefinedFieldPrototype(defineVOInternal, new MetaDocumentTypeVO(MetaDocumentType.INTERNAL_DOCUMENT));

          index++;
        }
      }

      // LEX numbering starts again at 0 and is independent of the numbering for the other two
      // types.
      index = 0;
      for (int i = 0; i < items.Count; i++)
      {
        // LEX documents get only these four fields, all obligatory: the two error placeholder
        // fields, title and relations.
        if (items[i].Name == "Error 1.1: NOT TO BE SHOWN" ||
            items[i].Name == "Error 1.2: NOT TO BE SHOWN" ||
            items[i].Name == "Tytuł" ||
            items[i].Name == "Relacje")
        {
          AssignedDefinedFieldPrototypeVO defineVO = new AssignedDefinedFieldPrototypeVO();
          defineVO.Prototype = items[i];
          defineVO.DefaultValue = "";
          defineVO.Index = index;
          defineVO.State = AssignedFieldState.obligatory;
          defineVO.IsSystemAssigned = true;

          Prototypes.AssignDefinedFieldPrototype(defineVO, new MetaDocumentTypeVO(MetaDocumentType.LEX, MetaDocumentType.LEX.ToString()));

          index++;
        }
      }
        // Overwrites the indexes and states just assigned for the two types with the final layout;
        // LEX is not reset.
        ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.EXTERNAL_DOCUMENT));
        ResetStandardDocumentLayout(new MetaDocumentTypeVO(MetaDocumentType.INTERNAL_DOCUMENT));
        Logger.Debug("END > CreateStandardFields()");
    }

    /// <summary>
    /// Creates eight relation prototypes, each with a forward and a reverse name, and declares
    /// between which primary document types each may link.
    /// </summary>
    private static void CreateStandardRelations()
    {
        Logger.Debug("START > CreateStandardRelations()");
      // The variable numbers follow the creation order, not the order in which the edges below use
      // them.
      RelationPrototypeVO r1 = Relations.AddRelationPrototype("wykonuje", "wykonywany przez", true);
      RelationPrototypeVO r2 = Relations.AddRelationPrototype("zmienia", "zmieniony przez", true);
      RelationPrototypeVO r3 = Relations.AddRelationPrototype("uchyla", "uchylony przez", true);
      RelationPrototypeVO r4 = Relations.AddRelationPrototype("zastępuje", "zastępowany przez", true);
      RelationPrototypeVO r5 = Relations.AddRelationPrototype("interpretuje", "interpretowany przez", true);
      RelationPrototypeVO r6 = Relations.AddRelationPrototype("ujednolica", "ujednolicany przez", true);
      RelationPrototypeVO r7 = Relations.AddRelationPrototype("wprowadza", "wprowadzany przez", true);
      // r8 is used only for internal-to-external edges, pairing derived documents with their
      // working version.
      RelationPrototypeVO r8 = Relations.AddRelationPrototype("dokumenty pochodne", "wersja robocza", true);


      // wersje robocze nowych aktów prawnych
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r8, true);
      // Each edge names the source type, the target type, a flag, the relation prototype and a
      // final flag that is true on every edge here.
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r2, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r3, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r1, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r6, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r7, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r5, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r4, true);

      // wersje robocze tekstów jednolitych
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.INTERNAL_DOCUMENT, false, r1, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.INTERNAL_DOCUMENT, false, r4, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.INTERNAL_DOCUMENT, false, r5, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.INTERNAL_DOCUMENT, false, r6, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.INTERNAL_DOCUMENT, false, r7, true);

      // wersje robocze tekstów jednolitych w stosunku do obwieszczeń (ex LEX)
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r1, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r5, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r6, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.INTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r7, true);

      // ujednolicenia [EXTERENAL_DOCUMENT]
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, true, r2, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, true, r3, true);


      // ujednolicenia [EXTERENAL_DOCUMENT]
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r1, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r6, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r7, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, false, r5, true);
      // Among all edges, the third argument is true only for r2, r3 and r4 between two external
      // documents.
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.EXTERNAL_DOCUMENT, true, r4, true);

      // ujednolicenia [EXTERENAL_DOCUMENT] obwieszczenie
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r1, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r6, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r7, true);
      Relations.AddRelationEdgePrototype(MetaDocumentType.EXTERNAL_DOCUMENT, MetaDocumentType.LEX, false, r5, true);

      Logger.Debug("END > CreateStandardRelations()");
    }

    /// <summary>
    /// Seeds one publication place whose three numbering fields are labelled Rok, Numer and
    /// Pozycja.
    /// </summary>
    private static void CreateStandardPublicationPlaces()
    {
        Logger.Debug("START > CreateStandardPublicationPlaces()");
      PublicationPlacePrototypeVO vo = new PublicationPlacePrototypeVO();
      vo.Name = "Niepublikowane";
      vo.Shortcut = "Niepublik";
      vo.FieldName1 = "Rok";
      vo.FieldName2 = "Numer";
      vo.FieldName3 = "Pozycja";
        PublicationPlaces.AddPublicationPlacePrototype(vo);
        Logger.Debug("END > CreateStandardPublicationPlaces()");
    }

    /// <summary>
    /// Builds the signature text used in CreateLuceneIndex messages from the document's publication
    /// place field, and returns an empty string when that field has no text.
    /// </summary>
    private static string GetMetaDocumentSygnature(MetaDocumentVO document)
    {
        Logger.Debug("START > GetMetaDocumentSygnature(MetaDocumentVO document): document == " + document);
      // Convert.ToString returns an empty string for a null object, so a missing field value ends
      // in the string.Empty branch.
      string sygnature = Convert.ToString(document.DocumentFieldValue("Miejsce publikacji"));
      if (!string.IsNullOrEmpty(sygnature))
      {
          Logger.Debug("END > GetMetaDocumentSygnature(MetaDocumentVO document): return \"" + sygnature + "\"");
          return sygnature;
      }
        Logger.Debug("END > GetMetaDocumentSygnature(MetaDocumentVO document): return string.Empty");
        return string.Empty;
    }

    /// <summary>
    /// Formats the start of the document date interval for CreateLuceneIndex messages; it returns
    /// an empty string when the interval or its start is missing.
    /// </summary>
    private static string GetMetaDocumentDate(MetaDocumentVO document)
    {
        Logger.Debug("START > GetMetaDocumentDate(MetaDocumentVO document): document = "+document);
      // The explicit cast accepts null but throws if the field holds a value of another type; such
      // an exception would be thrown outside the try block in CreateLuceneIndex.
      IntervalVO dateInterval = (IntervalVO)document.DocumentFieldValue("Data dokumentu");
      if (dateInterval != null && dateInterval.From != null)
      {
        DateTime? date = dateInterval.From.ToDateTime();
        // A start that converts to no date gives the text "Empty date". In the format, "/" is
        // replaced by the current culture's date separator.
        string value = (date == null) ? "Empty date" : date.Value.ToString("yyyy/MM/dd");
        if (!string.IsNullOrEmpty(value))
        {
            Logger.Debug("END > GetMetaDocumentDate(MetaDocumentVO document): return \"" + value + "\"");
          return value;
        }
      }
        Logger.Debug("END > GetMetaDocumentDate(MetaDocumentVO document): return string.Empty");
        return string.Empty;
    }

    #endregion
  }
}
