/*
 * Brings a SQL Server database up to the current application version by running a chain of update
 * steps, and also offers a reset of the Admin password and a reader for the installed version. The
 * static constructor fills Versions with one VersionUpdate delegate per target version. Update
 * sorts those keys and invokes, in ascending order, each step whose version is above the installed
 * one, stopping past the requested target. Every step begins with InitUpdateFunction, which adds
 * any absent tables and columns through KeepDatabaseCompatibilWithEntities and refreshes the
 * service cache, and ends with EndUpdateFunction, which reports success or logs the exception that
 * is then rethrown. Steps work either through raw SQL on a SqlConnection or SMO ServerConnection,
 * or through LLBLGen entities and the service modules, which are pointed at a database by
 * ChangeOrmDb or Initializer.SetConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using log4net;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Authorization;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Utils.Database;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.VO.Enums;
using log4net.Config;
using System.Configuration;
using Microsoft.SqlServer.Management.Common;
using ELDETEC.SOLLALOR.Updater.Datasets;
using Modules = ELDETEC.SOLLALOR.Service.Modules;
using Proxy = ELDETEC.SOLLALOR.Service.Proxy;

namespace ELDETEC.SOLLALOR.Updater
{
    /// <summary>
    /// Klasa odpowiedzialna za utrzymanie aktualności bazy danych w stosunku do bieżącej wersji GARRIZA oraz aktualności bieżącej wersji w stosunku do bazy danych GARRIZA
    /// </summary>
    public static class Updater
    {
        /// <summary>
        /// Key read from the configuration file opened by CreateConfig in VersionUpdate250; when
        /// the key is absent the separator falls back to ".".
        /// </summary>
        private const string PUBLICATION_PLACE_PRIMARY_SEPARATOR_KEY = "PublicationPlacePrimarySeparator";
        /// <summary>
        /// Same lookup as the primary separator, also falling back to "." when the key is absent,
        /// so both separators are "." by default.
        /// </summary>
        private const string PUBLICATION_PLACE_SECONDARY_SEPARATOR_KEY = "PublicationPlaceSecondarySeparator";
        /// <summary>
        /// Its value goes through Boolean.Parse with a default of "true", so any text other than a
        /// case-insensitive "true" or "false" throws FormatException and aborts the 2.5 step.
        /// </summary>
        private const string ASSERT_UNIQUE_PUBLICATION_PLACES_KEY = "AssertUniquePublicationPlaces";
        /// <summary>
        /// Key in the application's own configuration that holds a file path;
        /// GetGarrizaWebConfigPath throws ArgumentNullException when it is missing or empty.
        /// </summary>
        private const string SOLLALOR_WEB_CONFIG_PATH_KEY = "SollalorWebConfigPath";

        #region Queries

        /// <summary>
        /// The five User-column statements are run by AddFieldsToUserTable, each only after
        /// ColumnExistsInTable reports the column absent, so running the schema check again does
        /// not fail with a duplicate-column error.
        /// </summary>
        private const string ADD_COLUMN_PASSWORD_MODIFICATION_DATE_TO_USER_TABLE_QUERY =
@"ALTER TABLE [User] ADD [PasswordModificationDate] DATETIME NULL;";
        /// <summary>
        /// NOT NULL with DEFAULT '0' fills every existing row with 0 in the same statement; without
        /// a default, SQL Server refuses to add a NOT NULL column to a table that already has rows.
        /// </summary>
        private const string ADD_COLUMN_SHOULD_CHANGE_PASSWORD_TO_USER_TABLE_QUERY =
@"ALTER TABLE [User] ADD [ShouldChangePassword] INT NOT NULL DEFAULT '0';";
        /// <summary>
        /// Salt column holds at most 4 bytes; VersionUpdate230 and ChangeSysAdminPassword write the
        /// salt returned by Cryptographer.HashAndSaltPassword into it.
        /// </summary>
        private const string ADD_COLUMN_SALT_TO_USER_TABLE_QUERY =
@"ALTER TABLE [User] ADD [Salt] VARBINARY(4) NULL;";
        /// <summary>
        /// Stores the salted hash, up to 64 bytes, written next to the salt by the same two
        /// methods.
        /// </summary>
        private const string ADD_COLUMN_HASHED_PASSWORD_TO_USER_TABLE_QUERY =
@"ALTER TABLE [User] ADD [HashedPassword] VARBINARY(64) NULL;";
        /// <summary>
        /// Existing rows start at 0; VersionUpdate230 raises it to 1 for users whose password
        /// equals their login, and ChangeSysAdminPassword resets it to 0.
        /// </summary>
        private const string ADD_COLUMN_RESET_PASSWORD_TO_USER_TABLE_QUERY =
@"ALTER TABLE [User] ADD [ResetPassword] INT NOT NULL DEFAULT '0';";
        /// <summary>
        /// The named default constraint fills ClientInstanceID with N'old' on every row already in
        /// Token; run by AddTypeColumnToUsersAndRolesTables only when the column is absent.
        /// </summary>
        private const string ADD_COLUMN_CLIENT_INSTANCE_ID_TO_TOKEN_TABLE_QUERY =
@"ALTER TABLE [dbo].[Token] ADD [ClientInstanceID] nvarchar(100) NOT NULL CONSTRAINT [DF_Token_ClientInstanceID]  DEFAULT (N'old');";
        /// <summary>
        /// Existing users get Type 0 from the default; SpecifyExistingUsers later reassigns only
        /// the rows whose Type equals UserTypes.Undefined.
        /// </summary>
        private const string ADD_COLUMN_TYPE_TO_USER_TABLE_QUERY =
@"ALTER TABLE [dbo].[User] ADD [Type] int NOT NULL CONSTRAINT [DF_User_Type]  DEFAULT ((0))";
        /// <summary>
        /// Role counterpart of the User Type column; SpecifyExistingRoles reassigns the rows whose
        /// Type equals RoleTypes.Undefined.
        /// </summary>
        private const string ADD_COLUMN_TYPE_TO_ROLE_TABLE_QUERY =
@"ALTER TABLE [dbo].[Role] ADD [Type] int NOT NULL CONSTRAINT [DF_Role_Type]  DEFAULT ((0))";
        /// <summary>
        /// Added by AddPriorityColumnToMetaDataTable with 0 on every existing row;
        /// VersionUpdate29032 and VersionUpdate29045 then write real priorities into it.
        /// </summary>
        private const string ADD_COLUMN_PRIORITY_TO_META_DOCUMENT_TABLE_QUERY =
@"ALTER TABLE [dbo].[MetaDocument] ADD [Priority] int NOT NULL DEFAULT ((0))";
        /// <summary>
        /// One batch whose statements are separated by semicolons and contains no GO line; it
        /// creates the table with an identity key and then attaches a named default to each of the
        /// four data columns. CreateNotificationsTable runs it only when the table is missing.
        /// </summary>
        private const string ADD_NOTIFICATION_TEMPLATES_TABLE_QUERY =
@"SET ANSI_NULLS ON ; SET QUOTED_IDENTIFIER ON ; CREATE TABLE [dbo].[NotificationTemplates]([ID] [int] IDENTITY(1,1) NOT NULL, [Title] [nvarchar](50) NOT NULL, [ContentText] [text] NOT NULL, [Type] [int] NOT NULL, [IsUsed] [bit] NOT NULL, CONSTRAINT [PK_NotificationTemplates] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] ; ALTER TABLE [dbo].[NotificationTemplates] ADD  CONSTRAINT [DF_NotificationTemplates_Title]  DEFAULT ('') FOR [Title] ; ALTER TABLE [dbo].[NotificationTemplates] ADD  CONSTRAINT [DF_NotificationTemplates_ContentText]  DEFAULT ('') FOR [ContentText] ; ALTER TABLE [dbo].[NotificationTemplates] ADD  CONSTRAINT [DF_NotificationTemplates_Type]  DEFAULT ((0)) FOR [Type] ; ALTER TABLE [dbo].[NotificationTemplates] ADD  CONSTRAINT [DF_NotificationTemplates_IsUsed]  DEFAULT ((0)) FOR [IsUsed] ";
        /// <summary>
        /// Seeds a template of Type 1 marked as used; VersionUpdate250 runs this insert with no
        /// prior lookup, so each run of that step adds one row.
        /// </summary>
        private const string ADD_WITAJ_IMIE_TO_NOTIFICATION_TEMMPLATES_TABLE_QUERY =
@"INSERT INTO [dbo].[NotificationTemplates]([Title],[ContentText],[Type],[IsUsed]) VALUES ('Witaj $Imię!','Witaj $Imię!',1,1)";
        /// <summary>
        /// Second Type 1 template, inserted with IsUsed 0 so that only the first seeded Type 1 row
        /// is marked as used.
        /// </summary>
        private const string ADD_SZANOWNY_UZYTKOWNIKU_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY =
@"INSERT INTO [dbo].[NotificationTemplates]([Title],[ContentText],[Type],[IsUsed]) VALUES ('Szanowny Użytkowniku!','Szanowny Użytkowniku!',1,0)";
        /// <summary>
        /// Type 2 template with an empty ContentText and IsUsed 0.
        /// </summary>
        private const string ADD_NIESTANDARDOWY_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY =
@"INSERT INTO [dbo].[NotificationTemplates]([Title],[ContentText],[Type],[IsUsed]) VALUES ('Niestandardowy','',2,0)";
        /// <summary>
        /// Each rename matches the exact old name in its WHERE clause, so rows already renamed no
        /// longer match and a rerun changes nothing.
        /// </summary>
        private const string UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY =
@"UPDATE [dbo].[DefinedFieldPrototype] SET Name = 'Opublikowany w PSI' WHERE Name = 'Opublikowany w BIP'";
        /// <summary>
        /// Same exact-match rename for the "przez" variant of the field prototype name.
        /// </summary>
        private const string UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY =
@"UPDATE [dbo].[DefinedFieldPrototype] SET Name = 'Opublikowany w PSI przez' WHERE Name = 'Opublikowany w BIP przez'";
        /// <summary>
        /// Same exact-match rename for the date field prototype; VersionUpdate250 runs this one
        /// first among the three prototype renames.
        /// </summary>
        private const string UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY =
@"UPDATE [dbo].[DefinedFieldPrototype] SET Name = 'Data opublikowania w PSI' WHERE Name = 'Data opublikowania w BIP'";
        /// <summary>
        /// Renames the stored MetaData rows with the same names, so document data keeps matching
        /// the renamed field prototypes.
        /// </summary>
        private const string UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY =
@"UPDATE [dbo].[MetaData] SET Name = 'Data opublikowania w PSI' WHERE Name = 'Data opublikowania w BIP'";
        /// <summary>
        /// MetaData counterpart of the prototype rename for the published flag.
        /// </summary>
        private const string UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY =
@"UPDATE [dbo].[MetaData] SET Name = 'Opublikowany w PSI' WHERE Name = 'Opublikowany w BIP'";
        /// <summary>
        /// MetaData counterpart of the prototype rename for the "przez" field.
        /// </summary>
        private const string UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY =
@"UPDATE [dbo].[MetaData] SET Name = 'Opublikowany w PSI przez' WHERE Name = 'Opublikowany w BIP przez'";

        // 2.9.76
        private const string DELETE_EMPTY_FILES_QUERY =
@"DELETE FROM [dbo].[File] WHERE [Name] IS NULL";
        /// <summary>
        /// The drop is guarded by a sys.views lookup so it succeeds when the view does not exist;
        /// it must run before the CREATE VIEW below, which fails if a view with that name is still
        /// present.
        /// </summary>
        private const string DROP_USER_TO_RESOURCE_VIA_ROLE_ACCESS_VIEW_QUERY =
@"IF  EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[UserToResourceViaRoleAccess]'))
DROP VIEW [dbo].[UserToResourceViaRoleAccess];";
        /// <summary>
        /// Returns one row per resource reachable from a user through a role; a role assignment
        /// counts only while its ExpirationDate is in the future or NULL, its AssignationDate is
        /// already past, and the user has IsActive = 1.
        /// </summary>
        private const string DEFINE_USER_TO_RESOURCE_VIA_ROLE_ACCESS_VIEW_QUERY =
@"CREATE VIEW
	[dbo].[UserToResourceViaRoleAccess]
AS
SELECT
	u.ID AS UserToken,
	rir.AllowType,
	rir.DenyType,
	res.[Type] AS ResourceType, 
    res.[PrimaryID] AS ResourcePrimaryID,
    res.[SecondaryID] AS ResourceSecondaryID, 
    res.[TertiaryID] AS ResourceTeritaryID,
    res.[State] AS ResourceState
FROM
	[dbo].[User] u
	
	INNER JOIN [dbo].[UsersInRoles] uir
	ON u.[ID] = uir.[UserID]
	
	INNER JOIN [dbo].[Role] r
	ON uir.[RoleID] = r.[ID]
	
	INNER JOIN dbo.[ResourcesInRoles] rir
	ON r.[ID] = rir.[RoleID]
	
	INNER JOIN dbo.[Resource] res
	ON rir.[ResourceID] = res.ID
WHERE
	(uir.ExpirationDate > GETDATE() OR uir.ExpirationDate IS NULL)
	AND
     (uir.AssignationDate < GETDATE()) AND (u.IsActive = 1);";
        /// <summary>
        /// Guarded drop for the task-based view, run just before its redefinition in
        /// VersionUpdate29070.
        /// </summary>
        private const string DROP_USER_TO_RESOURCE_VIA_TASK_ACCESS_VIEW_QUERY =
@"IF  EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[UserToResourceViaTaskAccess]'))
DROP VIEW [dbo].[UserToResourceViaTaskAccess];";
        /// <summary>
        /// Same validity filter as the role view, but the path runs role, TasksInRoles, Task,
        /// ResourcesInTasks, Resource, and the task name is returned with the allow and deny types
        /// of the task-in-role row.
        /// </summary>
        private const string DEFINE_USER_TO_RESOURCE_VIA_TASK_ACCESS_VIEW_QUERY =
@"CREATE VIEW
	[dbo].[UserToResourceViaTaskAccess]
AS
SELECT
	u.[ID] AS UserToken,
	t.[Name] AS TaskName,
	tir.[AllowType],
	tir.[DenyType], 
    res.[Type] AS ResourceType,
    res.[PrimaryID] AS ResourcePrimaryID,
    res.[TertiaryID] AS ResourceTeritaryID, 
    res.[State] AS ResourceState,
    res.[SecondaryID] AS ResourceSecondaryID
FROM
    dbo.[User] u
    INNER JOIN dbo.[UsersInRoles] uir
    ON u.ID = uir.[UserID]
    
    INNER JOIN dbo.[Role] r
    ON uir.[RoleID] = r.[ID]
    
    INNER JOIN [dbo].[TasksInRoles] tir
    ON r.[ID] = tir.[RoleID]
    
    INNER JOIN [dbo].[Task] t
    ON tir.[TaskID] = t.[ID]
    
    INNER JOIN [dbo].[ResourcesInTasks] rit
    ON t.[ID] = rit.[TaskID]
    
    INNER JOIN [dbo].[Resource] res
    ON rit.[ResourceID] = res.[ID]
WHERE
	(uir.[ExpirationDate] > GETDATE() OR uir.[ExpirationDate] IS NULL)
	AND
	(uir.[AssignationDate] < GETDATE()) AND (u.[IsActive] = 1);";
        /// <summary>
        /// Guarded drop for the third view, again paired with the definition that follows.
        /// </summary>
        private const string DROP_USER_TO_TASK_ACCESS_VIEW_QUERY =
@"IF  EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[UserToTaskAccess]'))
DROP VIEW [dbo].[UserToTaskAccess];";
        /// <summary>
        /// Lists tasks a user reaches through valid role assignments with no resource join, so each
        /// row is a task name with its allow and deny types.
        /// </summary>
        private const string DEFINE_USER_TO_TASK_ACCESS_VIEW_QUERY =
@"CREATE VIEW
	[dbo].[UserToTaskAccess]
AS
SELECT
	t.[Name] AS TaskName,
	u.[ID] AS UserToken,
	tir.[AllowType],
	tir.[DenyType]
FROM
	[dbo].[User] u
	INNER JOIN [dbo].[UsersInRoles] uir
	ON u.[ID] = uir.[UserID]
	
	INNER JOIN [dbo].[Role] r
	ON uir.[RoleID] = r.[ID]
	
	INNER JOIN [dbo].[TasksInRoles] tir
	ON r.[ID] = tir.[RoleID]
	
	INNER JOIN [dbo].[Task] t
	ON tir.[TaskID] = t.[ID]
WHERE
	(uir.[ExpirationDate] > GETDATE() OR uir.[ExpirationDate] IS NULL)
	AND
	(uir.[AssignationDate] < GETDATE()) AND (u.[IsActive] = 1);";

        #endregion 

        /// <summary>
        /// Filled on first use by the Logger property below rather than at type initialisation.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// The ?? assignment calls LogManager.GetLogger only while the field is null; later calls
        /// reuse the stored logger.
        /// </summary>
        private static ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(Updater))); } }

        /// <summary>
        /// Public and mutable; the static constructor fills it, and Update reads and sorts its keys
        /// because dictionary enumeration order is not guaranteed to follow key order. A new update
        /// step is added by registering it here.
        /// </summary>
        public static Dictionary<Version, VersionUpdate> Versions = new Dictionary<Version, VersionUpdate>();

        /// <summary>
        /// Runs once before the first use of any member of Updater, so Versions is complete and the
        /// phrases module is in update mode before Update or any other method starts.
        /// </summary>
        static Updater()
        {
            // Set for the whole process and not reset anywhere in this class.
            Modules.Phrases.UpdateMode = true;

            // Each key is the version a step upgrades to; Update invokes a step when the installed
            // version is lower than its key. Dictionary.Add throws on a repeated key, so
            // registering a version twice makes the type initializer fail.
            Versions.Add(new Version(2, 0, 0, 0), VersionUpdate200);
            Versions.Add(new Version(2, 1, 0, 0), VersionUpdate210);
            Versions.Add(new Version(2, 2, 0, 0), VersionUpdate220);
            Versions.Add(new Version(2, 3, 0, 0), VersionUpdate230);
            Versions.Add(new Version(2, 4, 0, 0), VersionUpdate240);
            Versions.Add(new Version(2, 5, 0, 0), VersionUpdate250);
            Versions.Add(new Version(2, 6, 0, 0), VersionUpdate260);
            Versions.Add(new Version(2, 7, 0, 0), VersionUpdate270);
            Versions.Add(new Version(2, 7, 1, 0), VersionUpdate271);
            Versions.Add(new Version(2, 8, 0, 0), VersionUpdate280);
            Versions.Add(new Version(2, 8, 0, 59), VersionUpdate28059);
            Versions.Add(new Version(2, 8, 0, 65), VersionUpdate28065);
            Versions.Add(new Version(2, 9, 0, 32), VersionUpdate29032);
            Versions.Add(new Version(2, 9, 0, 45), VersionUpdate29045);
            Versions.Add(new Version(2, 9, 0, 70), VersionUpdate29070);
            // Highest registered step; a call to Update with a null target runs every step above
            // the installed version up to this one.
            Versions.Add(new Version(2, 9, 0, 77), VersionUpdate29077);
        }

        /// <summary>
        /// Sprawdza, czy aktualizacja jest wymagana. Obecnie zawsze zwraca fałsz.
        /// </summary>
        /// <param name="oldVersion">Stara wersja.</param>
        /// <param name="newVersion">Nowa wersja.</param>
        /// <returns>Prawda, jeżeli aktualizacja jest potrzebna.</returns>
        public static bool IsUpdateNeeded(Version oldVersion, Version newVersion)
        {
            // Returns false for any input; neither argument is read.
            return false;
        }

        /// <summary>
        /// Metoda zwracająca wersję systemu zainstalowaną w bazie danych. Wersje są przechowywane w talicy[Version], która ma klucz automatycznie generowany.
        /// Dlatego też ostatnia wersja to wersja która została wtstawiona ostatnia.
        /// </summary>
        /// <returns>Wersja zainstalowana w bazie danych.</returns>
        public static Version GetInstalledDatabaseVersion()
        {
            // Called before the ORM query, the same first step Update takes.
            Initializer.DoNothing();
            var versions = new VersionCollection();
            // A null predicate loads every row of the Version table with no filter and no explicit
            // sort.
            versions.GetMulti(null);
            // Takes the final element of the loaded collection; Last() throws
            // InvalidOperationException when the table has no rows, so an empty Version table
            // makes this method throw.
            var lastVersion = versions.Last();
            // The four integer columns become a System.Version; the Version constructor throws
            // ArgumentOutOfRangeException for any negative component.
            return new Version(lastVersion.Major, lastVersion.Minor, lastVersion.Patch, lastVersion.Build);
        }

        /// <summary>
        /// Metoda zmieniająca hasło systemowego użytkownika - czyli jedynego użytkownika, poza gościem, który posiada uprawnienia administratora
        /// Login jest używany do znajdowania tego jedynego administratora, nie jest zmianiany.
        /// Nowe hasło zostaje zahashowane z solą i zapisane w bazie.
        /// Poza tym znacznik ResetPassword jest ustawiony na false, data modyfikacji hasła na datę bieżącą, a znacznik "powinno się zmienić hasło" na TRUE.
        /// </summary>
        /// <param name="newPassword">Nowe hasło systemowe.</param>
        public static void ChangeSysAdminPassword(string newPassword)
        {
            // Delegates with silent mode off, so failure messages are also printed to the console.
            ChangeSysAdminPassword(newPassword, false);
        }

        /// <summary>
        /// Metoda zmieniająca hasło systemowego użytkownika - czyli jedynego użytkownika, poza gościem, który posiada uprawnienia administratora
        /// Login jest używany do znajdowania tego jedynego administratora, nie jest zmianiany.
        /// Nowe hasło zostaje zahashowane z solą i zapisane w bazie.
        /// Poza tym znacznik ResetPassword jest ustawiony na false, data modyfikacji hasła na datę bieżącą, a znacznik "powinno się zmienić hasło" na TRUE.
        /// </summary>
        /// <param name="newPassword">Nowe hasło systemowe.</param>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        public static void ChangeSysAdminPassword(string newPassword, bool runInSilentMode)
        {
            // The hash and salt are computed before any connection is opened; the result supplies
            // the two VARBINARY parameter values below.
            var cryptographerResult = Cryptographer.HashAndSaltPassword(newPassword);

            Logger.Debug("Initialize database connection");

            // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
            String connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
            // Built on the main connection string and opened only inside the try below, so the
            // finally block closes it on every path.
            var dbConnection = new SqlConnection(connectionString);

            // Matches rows by the fixed login 'Admin'; besides the new hash and salt it stamps
            // PasswordModificationDate with the server's GETDATE(), sets ShouldChangePassword to 1
            // and clears ResetPassword.
            var updateQuery =
@"
UPDATE
    [dbo].[User]
SET
    [HashedPassword] = @hashedPassword,
    [Salt] = @salt,
    [PasswordModificationDate] = GETDATE(),
    [ShouldChangePassword] = 1,
    [ResetPassword] = 0
WHERE
    [Login] = 'Admin';
";

            // The command text carries no password; both secret values travel only as typed
            // parameters.
            var cmd = new SqlCommand(updateQuery, dbConnection);

            // SqlClient matches a parameter named without the @ prefix to @salt in the text, and
            // likewise for hashedPassword.
            var saltParam = new SqlParameter("salt", System.Data.SqlDbType.VarBinary);
            saltParam.Value = cryptographerResult.salt;
            cmd.Parameters.Add(saltParam);

            var hashedPasswordParam = new SqlParameter("hashedPassword", System.Data.SqlDbType.VarBinary);
            hashedPasswordParam.Value = cryptographerResult.hashedSaltedPassword;
            cmd.Parameters.Add(hashedPasswordParam);

            try
            {
                // Opening inside the try means connection failures also reach the catch, which
                // logs them as fatal and rethrows.
                dbConnection.Open();
                // The transaction lets the update be undone when the affected-row count shows that
                // something other than exactly one user was changed.
                var transaction = dbConnection.BeginTransaction();
                cmd.Transaction = transaction;

                // Metoda zwraca ilość zmienionych wierszy. Update powinien zmienić 1 wiersz w tabeli "użytkownikcy".
                int numberOfUpdatedRows = cmd.ExecuteNonQuery();

                // Jeżeli udało się zmienić hasło
                if (numberOfUpdatedRows == 1)
                {
                    // commitujemy zmiany
                    transaction.Commit();
                }
                else
                {
                    // Reached when the count is 0, for instance no Admin row, or above 1; the
                    // message is printed, the error is logged and the change is rolled back, yet
                    // the method returns normally, so the caller sees no exception.
                    if (!runInSilentMode) System.Console.WriteLine("Nie udalo sie zmienic hasla uzytkownikowi systemowemu. Zapytanie zmieniło błędną ilosć uzytkowników(" +
                        numberOfUpdatedRows + "). Powinno zmienić tylko dane administratora systemowego! Zapytanie zostało cofnięte.");
                    Logger.Error("System admin password change faild! Wrong afected rows count. Affected rows count: " + numberOfUpdatedRows + ", and update query should afect only 1 row!");

                    // Rollback discards whatever the update touched, so with three matching rows
                    // none of the three keeps the new password.
                    transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with its stack trace and rethrows it unchanged for the
                // caller.
                Logger.Fatal(ex.Message, ex);
                throw;
            }
            finally
            {
                // Runs on success, on rollback and on exception alike.
                dbConnection.Close();
            }
        }

        /// <summary>
        /// Depth-first walk: the phrase is registered with Reporter before its children, and
        /// recursion goes as deep as the phrase tree.
        /// </summary>
        public static void AddPhraseToReporter(PhraseVO phrase)
        {
            Modules.Reporter.AddResource(phrase);
            // Each child is processed with its whole subtree before the next sibling starts.
            foreach (var child in phrase.Children)
            {
                AddPhraseToReporter(child);
            }
        }

        /// <summary>
        /// Renames the phrase returned for an empty filter to "Hasła", calls Reporter.TalreRixFix,
        /// then links every document without phrases to the unassigned phrase, reporting each one
        /// to the log and console.
        /// </summary>
        public static void FixTalreRixDatabase()
        {
            // An empty FilterCarrierVO selects the phrase that is then renamed; EditPhrase
            // receives the new name "Hasła" and null as its third argument.
            var phrase = Phrases.GetPhrase(new FilterCarrierVO());
            Phrases.EditPhrase(phrase, "Hasła", null);

            // Runs between the rename and the document pass, so the document pass starts only
            // after TalreRixFix has returned.
            Reporter.TalreRixFix();

            // All meta documents for an empty filter; a null or empty result skips the whole
            // document pass.
            var metaDocumentVOs = Modules.Documents.GetMetaDocuments(new FilterCarrierVO());
            // The guard means no unassigned phrase is fetched when there are no documents.
            if (metaDocumentVOs != null && metaDocumentVOs.Count > 0)
            {
                // Fetched once, outside the loop, and reused as the target for every unassigned
                // document.
                var nieprzypisanePhrase = Phrases.GetUnassignedPhrase();
                foreach (var metaDocument in metaDocumentVOs)
                {
                    // A document with a null or empty phrase list counts as unassigned; documents
                    // with at least one phrase are left untouched.
                    var phrases = metaDocument.GetPhrasesList();
                    if (phrases == null || phrases.Count == 0)
                    {
                        // Builds a bracketed description from type, next internal number and
                        // publication place, used only in the log and console messages.
                        var str = "[Rodzaj dokumentu = " + metaDocument.Type + ", ";
                        str = str + "Numer wewnętrzny = " + metaDocument.GetDocumentNextNumber() + ", ";
                        str = str + "Miejsce publikacji = " + metaDocument.GetPublicationPlace();
                        str += "]";
                        Logger.Info("Dokument nie przypisany do żadnego hasła: " + str);
                        Console.WriteLine("Dokument nie przypisany do żadnego hasła: " + str);
                        // Links the document to the unassigned phrase after it has been reported.
                        Phrases.AssignDocumentToPhrases(nieprzypisanePhrase, metaDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Metoda Updatująca bazę danych do wersji podanej w parametrze newVersion wykorzystuje kolejkę wersji do aktualizacji
        /// oraz bieżącą wersję z bazy danych. Metoda wykorzystuje delegaty do update-u specjalnego dla danej 
        /// wersji.
        /// </summary>
        /// <param name="oldVersion">Bieżąca wersja bazy danych.</param>
        /// <param name="newVersion">Wersja do jakiej baza będzie updatowana.</param>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        public static bool Update(Version oldVersion, Version newVersion, bool runInSilentMode = false)
        {
            // Same initialisation call as GetInstalledDatabaseVersion, made before any step
            // touches the ORM.
            Initializer.DoNothing();

            // Copies the keys and sorts them by Version comparison, so steps run in ascending
            // order regardless of the order they were registered.
            var versionsQueue = Versions.Keys.ToList();
            versionsQueue.Sort();

            bool needToUpdate = false;

            // Walks the sorted versions from lowest to highest; each iteration either stops the
            // walk, runs one step, or skips a version already installed.
            for (int i = 0; i < versionsQueue.Count; i++)
            {
                if (newVersion != null && oldVersion.CompareTo(newVersion) <= 0 && versionsQueue[i].CompareTo(newVersion) > 0)
                {
                    break;
                }

                if (versionsQueue[i].CompareTo(oldVersion) > 0)
                {
                    needToUpdate = true;
                    Logger.Debug("> Aktualizacja bazy danych");
                    if (!runInSilentMode) System.Console.WriteLine("> Aktualizacja bazy danych");

                    var versionToUpdate = versionsQueue[i];
                    if (Versions.ContainsKey(versionToUpdate))
                    {
                        // A step that throws ends Update at once: later steps are not invoked and
                        // the exception reaches the caller instead of a return value.
                        Versions[versionsQueue[i]].Invoke(runInSilentMode);
                    }
                }
            }

            // Only when no step was invoked does the "no update needed" message appear.
            if (!needToUpdate)
            {
                Logger.Debug("> Nowa wersja nie wymaga aktualizacji bazy danych.");
                if (!runInSilentMode) System.Console.WriteLine("> Nowa wersja nie wymaga aktualizacji bazy danych.");
            }

            // True when at least one step was invoked, including steps such as VersionUpdate200
            // that change nothing.
            return needToUpdate;
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.0.
        /// Brak zmian.
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate200(bool runInSilentMode)
        {
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.1.
        /// Update2.1 wykonuje: 
        /// - wstawienie pól systemowych: Nieoceniony co do obowiązywania, Opublikowany w PSI, Data opublikowania w PSI, Opublikowany w PSI przez,
        /// Data ostatniej modyfikacji, Ostatnio modyfikowany przez, Data dodania, Dodany przez
        /// - przypisanie nowo dodanych pól do wszystkich rodzajów dokumentów
        /// - ponowny zapis wszystkich dokumentów
        /// Wersja odpowiada wersji 2.1 lub niższej - GARRIZA 2.1.XXX
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate210(bool runInSilentMode)
        {
            // Every failure inside the step passes through EndUpdateFunction with the exception
            // and is then rethrown to Update.
            try
            {
                // Runs the schema checks and cache refresh before any entity is saved, so the
                // columns and tables added by KeepDatabaseCompatibilWithEntities exist when the
                // ORM writes.
                InitUpdateFunction("2.0.0.X", "2.1.0.X", runInSilentMode);
                // For an application type other than SOLLALOR or BIP the list is empty and the
                // loop body never runs, so the step only logs its start and success.
                var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

                foreach (var connectionString in connectionStrings)
                {
                    // Repoints the static ORM connection strings, so every entity and module call
                    // in this iteration works on this database; the setting stays in place after
                    // the loop ends.
                    ChangeOrmDb(connectionString);

                    // The eight prototypes are built in memory only; none is saved until the name
                    // check below.
                    var definedFieldsPrototypes = new List<DefinedFieldPrototypeEntity>();

                    // Each prototype gets an empty default, IsSystemField 1, and a Type string
                    // taken from the DefinedFieldType enum name.
                    var unevaluatedForBindingDfp = new DefinedFieldPrototypeEntity();
                    unevaluatedForBindingDfp.Name = "Nieoceniony co do obowiązywania";
                    unevaluatedForBindingDfp.Type = DefinedFieldType.Boolean.ToString();
                    unevaluatedForBindingDfp.DefaultValue = "";
                    unevaluatedForBindingDfp.IsSystemField = 1;
                    // Only an alias; the same object is added to the list.
                    DefinedFieldPrototypeEntity definedFieldPrototypeEntity = unevaluatedForBindingDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var publishedInBipDfp = new DefinedFieldPrototypeEntity();
                    publishedInBipDfp.Name = "Opublikowany w PSI";
                    publishedInBipDfp.Type = DefinedFieldType.Boolean.ToString();
                    publishedInBipDfp.DefaultValue = "";
                    publishedInBipDfp.IsSystemField = 1;
                    definedFieldPrototypeEntity = publishedInBipDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var dateOfpublicationInBipDfp = new DefinedFieldPrototypeEntity();
                    dateOfpublicationInBipDfp.Name = "Data opublikowania w PSI";
                    dateOfpublicationInBipDfp.Type = DefinedFieldType.Date.ToString();
                    dateOfpublicationInBipDfp.DefaultValue = "";
                    dateOfpublicationInBipDfp.IsSystemField = 1;
                    definedFieldPrototypeEntity = dateOfpublicationInBipDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var publishedInBipByDfp = new DefinedFieldPrototypeEntity();
                    publishedInBipByDfp.Name = "Opublikowany w PSI przez";
                    publishedInBipByDfp.Type = DefinedFieldType.MultilineText.ToString();
                    publishedInBipByDfp.DefaultValue = "";
                    publishedInBipByDfp.IsSystemField = 1;
                    definedFieldPrototypeEntity = publishedInBipByDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var dateOfLastModifyDfp = new DefinedFieldPrototypeEntity();
                    dateOfLastModifyDfp.Name = "Data ostatniej modyfikacji";
                    dateOfLastModifyDfp.Type = DefinedFieldType.ModificationDate.ToString();
                    dateOfLastModifyDfp.DefaultValue = "";
                    dateOfLastModifyDfp.IsSystemField = 1;
                    definedFieldPrototypeEntity = dateOfLastModifyDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var modifiedByDfp = new DefinedFieldPrototypeEntity();
                    modifiedByDfp.Name = "Ostatnio modyfikowany przez";
                    modifiedByDfp.Type = DefinedFieldType.ModificationUser.ToString();
                    modifiedByDfp.DefaultValue = "";
                    modifiedByDfp.IsSystemField = 1;
                    definedFieldPrototypeEntity = modifiedByDfp;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var dateOfAddition = new DefinedFieldPrototypeEntity();
                    dateOfAddition.Name = "Data dodania";
                    dateOfAddition.Type = DefinedFieldType.CreationDate.ToString();
                    dateOfAddition.DefaultValue = "";
                    dateOfAddition.IsSystemField = 1;
                    definedFieldPrototypeEntity = dateOfAddition;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    var addedBy = new DefinedFieldPrototypeEntity();
                    addedBy.Name = "Dodany przez";
                    addedBy.Type = DefinedFieldType.CreationUser.ToString();
                    addedBy.DefaultValue = "";
                    addedBy.IsSystemField = 1;
                    definedFieldPrototypeEntity = addedBy;
                    definedFieldsPrototypes.Add(definedFieldPrototypeEntity);

                    // Collects the names of prototypes actually saved in this database; only these
                    // are assigned to document types below.
                    List<string> addedFieldsNames = new List<string>();
                    var collection = new DefinedFieldPrototypeCollection();
                    // Loads every existing prototype with no filter for the name comparison.
                    collection.GetMulti(null);
                    // When the table holds no prototypes at all, nothing is saved and
                    // addedFieldsNames stays empty, so no field is assigned either.
                    if (collection.Count > 0)
                    {
                        // Matches on exact Name: a prototype whose name already exists, such as
                        // "Data dodania", is skipped; any spelling difference makes it count as
                        // new and be saved.
                        foreach (var newField in definedFieldsPrototypes)
                        {
                            bool shouldBeAdded = true;
                            foreach (var oldField in collection)
                            {
                                if (newField.Name == oldField.Name)
                                {
                                    shouldBeAdded = false;
                                    break;
                                }
                            }

                            if (shouldBeAdded)
                            {
                                addedFieldsNames.Add(newField.Name);
                                // Saving inserts the prototype in the database the ORM currently
                                // points at.
                                newField.Save();
                            }
                        }
                    }

                    // Reloads the full prototype list through the module after the saves; only
                    // entries whose Name is in addedFieldsNames are assigned.
                    var fieldsPrototypes = Modules.Prototypes.GetDefinedFieldPrototypes().ToList();
                    var documentTypes = Modules.Prototypes.GetMetaDocumentTypes();
                    // Counts only the fields being assigned, giving them consecutive Index values
                    // in list order. Example: if only "Data dodania" and "Dodany przez" were
                    // added, they receive Index 0 and 1.
                    int index = 0;
                    for (int i = 0; i < fieldsPrototypes.Count; i++)
                    {
                        if (addedFieldsNames.Contains(fieldsPrototypes[i].Name))
                        {
                            // Visible is the default. Every listed name except Nieoceniony co do
                            // obowiązywania is set to Invisible, because those values are filled in by
                            // the system.
                            var fieldState = AssignedFieldState.Visible;
                            switch (fieldsPrototypes[i].Name)
                            {
                                case ("Ostatnio modyfikowany przez"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Data ostatniej modyfikacji"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Data dodania"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Dodany przez"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Opublikowany w PSI"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Data opublikowania w PSI"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Opublikowany w PSI przez"):
                                    fieldState = AssignedFieldState.Invisible;
                                    break;
                                case ("Nieoceniony co do obowiązywania"):
                                    fieldState = AssignedFieldState.Visible;
                                    break;
                            }

                            // One VO per added field, reused for every document type in the loop
                            // below; IsSystemAssigned stays false.
                            var fieldToAdd = new AssignedDefinedFieldPrototypeVO
                            {
                                Prototype = fieldsPrototypes[i],
                                DefaultValue = "",
                                Index = index,
                                State = fieldState,
                                IsSystemAssigned = false
                            };

                            // Each added field is offered to every meta-document type returned by
                            // GetMetaDocumentTypes.
                            foreach (var documentType in documentTypes)
                            {
                                try
                                {
                                    // A SollalorUserException is logged and that type is skipped,
                                    // so one refusing type does not stop the others; any other
                                    // exception is logged and rethrown, ending the whole step.
                                    Modules.Prototypes.AssignDefinedFieldPrototype(fieldToAdd, documentType);
                                }
                                catch (SollalorUserException ex)
                                {
                                    Logger.Fatal(ex.Message, ex);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Fatal(ex, ex);
                                    throw;
                                }
                            }

                            // Incremented once per assigned field, not once per document type.
                            index++;
                        }
                    }

                    // update danych w starych dokumentach
                    var docs = Modules.Documents.GetMetaDocuments();
                    // Every document is saved again after the new fields are assigned, so each
                    // save runs against the extended prototypes; the second argument is passed as
                    // false.
                    foreach (var doc in docs)
                    {
                        Modules.Documents.SaveMetaDocument(doc, false);
                    }
                }

                // Success is reported only after every database in the list has been processed.
                EndUpdateFunction("2.0.0.X", "2.1.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                // Logs the failed range with the exception before the rethrow below hands it to
                // Update.
                EndUpdateFunction("2.0.0.X", "2.1.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.2.
        /// Nowe pola systemowe: Słowa kluczowe, Lista grup powiadomienia
        /// Ustawienie sortowania pól, przebudowa struktury haseł oraz uprawnień do miejsc publikacji
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate220(bool runInSilentMode)
        {
            // Same outer pattern as VersionUpdate210: failures are reported through
            // EndUpdateFunction and rethrown.
            try
            {
                InitUpdateFunction("2.1.0.X", "2.2.0.X", runInSilentMode);
                // The same per-database list as in the 2.1 step, processed one connection at a
                // time.
                var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

                foreach (var connectionString in connectionStrings)
                {
                    // Points the ORM at this database before any entity is saved.
                    ChangeOrmDb(connectionString);

                    // Dodane systemowe pola
                    var keywordsDfp = new DefinedFieldPrototypeEntity();
                    // Saved with no prior name check, unlike the prototypes in VersionUpdate210.
                    keywordsDfp.Name = "Słowa kluczowe";
                    keywordsDfp.Type = DefinedFieldType.IntelligentTextList.ToString();
                    keywordsDfp.DefaultValue = "";
                    keywordsDfp.IsSystemField = 1;
                    keywordsDfp.Save();

                    // Second new system field, of type RoleList, saved the same way.
                    var notificationGroupsListDfp = new DefinedFieldPrototypeEntity();
                    notificationGroupsListDfp.Name = "Lista grup powiadomień";
                    notificationGroupsListDfp.Type = DefinedFieldType.RoleList.ToString();
                    notificationGroupsListDfp.DefaultValue = "";
                    notificationGroupsListDfp.IsSystemField = 1;
                    notificationGroupsListDfp.Save();

                    try
                    {
                        // ToDictionary keyed by Name throws ArgumentException when two prototypes
                        // share a name; a missing key such as "Tytuł" throws KeyNotFoundException,
                        // handled by the general catch.
                        var definedFieldsPrototypes = Modules.Prototypes.GetDefinedFieldPrototypes().ToDictionary(o => o.Name, o => o);
                        // Only "Tytuł" becomes the default sort; the four Sortable flags are set
                        // in memory and persisted by the EditDefinedFieldPrototype calls below.
                        definedFieldsPrototypes["Tytuł"].Sortable = true;
                        definedFieldsPrototypes["Tytuł"].DefaultSort = true;
                        definedFieldsPrototypes["Data dokumentu"].Sortable = true;
                        definedFieldsPrototypes["Autorzy"].Sortable = true;
                        definedFieldsPrototypes["Numer"].Sortable = true;

                        // Each edit writes one of the four changed prototypes back.
                        Modules.Prototypes.EditDefinedFieldPrototype(definedFieldsPrototypes["Tytuł"]);
                        Modules.Prototypes.EditDefinedFieldPrototype(definedFieldsPrototypes["Data dokumentu"]);
                        Modules.Prototypes.EditDefinedFieldPrototype(definedFieldsPrototypes["Autorzy"]);
                        Modules.Prototypes.EditDefinedFieldPrototype(definedFieldsPrototypes["Numer"]);
                    }
                    catch (ArgumentException ex)
                    {
                        // Matches the text of the duplicate-key ArgumentException; when it
                        // matches, continue moves to the next connection string and skips all
                        // remaining work for this database, including the phrase restructuring,
                        // publication places and Reporter registration.
                        if (ex.Message.Contains("Element o tym samym kluczu został już dodany"))
                        {
                            continue;
                        }
                        else
                        {
                            // Any other ArgumentException dumps every prototype's name, ID, type
                            // and system flag to the fatal log before rethrowing.
                            var defs = Modules.Prototypes.GetDefinedFieldPrototypes();
                            String x = "ELDETEC.SOLLALOR.Updater.Updater.VersionUpdate220() List to Dic: = \r\n";
                            foreach (var d in defs)
                            {
                                if (d != null)
                                    x += "    > Name == " + d.Name + ", ID == " + d.ID + ", Type == " + d.Type + ", IssystemField == " + d.IsSystemField + "\n";
                                else
                                    x += "    > null\n";
                            }
                            Logger.Fatal(x + "\r\n Exception Message:" + ex.Message, ex);
                            throw;
                        }
                    }
                    catch (Exception e)
                    {
                        // Same dump for every non-argument exception, so the log shows the
                        // prototype table as it was when the dictionary step failed.
                        var defs = Modules.Prototypes.GetDefinedFieldPrototypes();
                        String x = "ELDETEC.SOLLALOR.Updater.Updater.VersionUpdate220() List to Dic: = \r\n";
                        foreach (var d in defs)
                        {
                            if (d != null)
                                x += "    > Name == " + d.Name + ", ID == " + d.ID + ", Type == " + d.Type + ", IssystemField == " + d.IsSystemField + "\n";
                            else
                                x += "    > null\n";
                        }
                        Logger.Fatal(x + "\r\n Exception Message:" + e.Message, e);
                        throw;
                    }

                    //sortowanie hasel - PRIMARY HAS TO BE EQUAL NULL!
                    var allEffectiveStatuses = Modules.Phrases.GetPhrase(null, EffectStatus.All, new ELDETEC.Savant.Service.VO.DateVO(), false);
                    // A new phrase "Indeks zagadnień" is added under the phrase GetPhrase returns
                    // for a null first argument with EffectStatus.All.
                    var indeksZagadnien = new PhraseVO()
                    {
                        Name = "Indeks zagadnień"
                    };
                    Modules.Phrases.AddPhrase(allEffectiveStatuses, indeksZagadnien);


                    // Fetched again so that Children includes the phrase just added.
                    allEffectiveStatuses = Modules.Phrases.GetPhrase(null, EffectStatus.All, new ELDETEC.Savant.Service.VO.DateVO(), false);

                    // Stays null when no child carries the name, and the loop below then passes
                    // null as the move target.
                    PhraseVO newPhrase = null;
                    // The as cast yields null for a child that is not a PhraseVO, and reading Name
                    // on it then throws NullReferenceException.
                    foreach (var ph in allEffectiveStatuses.Children)
                    {
                        var phrase = ph as PhraseVO;
                        if (phrase.Name == "Indeks zagadnień")
                        {
                            newPhrase = phrase;
                            break;
                        }
                    }

                    // Every other top-level phrase is moved under the new one. Example: children
                    // A, B and "Indeks zagadnień" end with A and B beneath "Indeks zagadnień".
                    foreach (var phrase in allEffectiveStatuses.Children)
                    {
                        if (phrase.Name != "Indeks zagadnień")
                        {
                            Modules.Phrases.MovePhrase(phrase, newPhrase);
                        }
                    }

                    // Added after the move, so "Indeks zadań", "Struktura" and "*Nieprzypisane"
                    // stay at the top level beside "Indeks zagadnień".
                    indeksZagadnien = new PhraseVO()
                    {
                        Name = "Indeks zadań"
                    };
                    Modules.Phrases.AddPhrase(allEffectiveStatuses, indeksZagadnien);

                    indeksZagadnien = new PhraseVO()
                    {
                        Name = "Struktura"
                    };
                    Modules.Phrases.AddPhrase(allEffectiveStatuses, indeksZagadnien);

                    // unassigned pharese dla starych baz
                    var nieprzypisaneZagadnienie = new PhraseVO()
                    {
                        Name = "*Nieprzypisane"
                    };
                    // The unassigned phrase is added to the same root object used for the two
                    // additions above.
                    Modules.Phrases.AddPhrase(allEffectiveStatuses, nieprzypisaneZagadnienie);

                    //miejsca publikacji, ustawienie dafaultowych zmian w pwu bo mogą być wpisywane dane null do pola all (wszyscy uzytkownicy)
                    var placesPrototypes = Modules.PublicationPlaces.GetPublicationPlacePrototypes();

                    // Every publication place prototype is edited and registered with Reporter,
                    // whether or not its access list changed.
                    foreach (var placePrototype in placesPrototypes)
                    {
                        // A null access list is replaced by an empty one so the count check below
                        // cannot fail.
                        if (placePrototype.AccessList == null) placePrototype.AccessList = new List<AccessVO>();

                        // Only an empty list gets the single entry granting Write, Read and
                        // Execute to the group "Wszyscy"; lists that already have entries are kept
                        // as they are.
                        if (placePrototype.AccessList.Count == 0)
                            placePrototype.AccessList.Add(new AccessVO()
                            {
                                Allow = AccessType.Write | AccessType.Read | AccessType.Execute,
                                Group = "Wszyscy",
                            });

                        // Saves the prototype, then registers it with Reporter.
                        Modules.PublicationPlaces.EditPublicationPlacePrototype(placePrototype);
                        Modules.Reporter.AddResource(placePrototype);
                    }

                    // meta documents - puting informations on servieces
                    var metaDocuments = Modules.Documents.GetMetaDocuments();
                    // Each meta document is registered with Reporter in turn.
                    foreach (var document in metaDocuments)
                    {
                        Modules.Reporter.AddResource(document);
                    }

                    // phrases - puting informations on servieces
                    var rootPhrase = Modules.Phrases.GetPhrase(null, EffectStatus.All, new ELDETEC.Savant.Service.VO.DateVO(), false);
                    // Registers the whole phrase tree, root first, through the recursive walk.
                    AddPhraseToReporter(rootPhrase);
                }

                // Reports success once all listed databases have been processed.
                EndUpdateFunction("2.1.0.X", "2.2.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.1.0.X", "2.2.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.3.
        /// Zmiana sposobu przechowywania haseł w bazie danych.
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate230(bool runInSilentMode)
        {
            // Same outer reporting-and-rethrow pattern as the earlier steps.
            try
            {
                InitUpdateFunction("2.2.0.X", "2.3.0.X", runInSilentMode);

                var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

                // Each database is migrated with its own pair of connections, closed in the
                // finally block before the next one opens.
                foreach (var connectionString in connectionStrings)
                {
                    // The console line prints the full connection string, while the log line uses
                    // GetConnectionDescription, which keeps only server and database.
                    if (!runInSilentMode) System.Console.WriteLine("Ustawienie odpowiedniej bazy dla ORM-a: [" + connectionString + "]"); 
                    Logger.Debug("Ustawienie odpowiedniej bazy dla ORM-a: [" + GetConnectionDescription(connectionString) + "]");
                    
                    // The strong-password policy entity saved later in this iteration goes through
                    // the ORM connection set here.
                    Initializer.SetConnectionString(connectionString);

                    if (!runInSilentMode) System.Console.WriteLine("Inicjalizacja połączenia do bazy [" + connectionString + "]"); 
                    Logger.Debug("Inicjalizacja połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                    var dbConnection = new SqlConnection(connectionString);

                    if (!runInSilentMode) System.Console.WriteLine("Inicjalizacja połączenia do serwera bazy [" + connectionString + "]");
                    Logger.Debug("Inicjalizacja połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                    ServerConnection serverConnection = new ServerConnection(dbConnection);
                    try
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Otwieranie połączenia do bazy [" + connectionString + "]");
                        Logger.Debug("Otwieranie połączenia do bazy [" + GetConnectionDescription(connectionString) + "]"); 
                        // The SqlConnection is opened first, then the ServerConnection connects;
                        // the finally block disconnects and closes in reverse order.
                        dbConnection.Open();

                        if (!runInSilentMode) System.Console.WriteLine("Otwieranie połączenia do serwera bazy [" + connectionString + "]");
                        Logger.Debug("Otwieranie połączenia do serwera bazy [" + GetConnectionDescription(connectionString) + "]"); 
                        serverConnection.Connect();
                        try
                        {
                            if (!runInSilentMode) System.Console.WriteLine("Hashowanie haseł użytkowników");
                            Logger.Debug("Hashowanie haseł użytkowników");

                            // A typed dataset whose User table still exposes the plain Password
                            // column that this step removes.
                            var usersToHashPasswordsDataSet = new UserMigration22To23Dataset();
                            var usersToHashPasswordTable = usersToHashPasswordsDataSet.User;
                            var userTableAdapater = new UserMigration22To23DatasetTableAdapters.UserTableAdapter();

                            // The adapter reuses the already opened connection.
                            userTableAdapater.Connection = dbConnection;

                            if (!runInSilentMode) System.Console.WriteLine("Pobranie użytkowników z bazy");
                            Logger.Debug("Pobranie użytkowników z bazy");
                            // Fill loads every user row into memory before any hashing starts.
                            userTableAdapater.Fill(usersToHashPasswordTable);

                            if (!runInSilentMode) System.Console.WriteLine("Hashowanie haseł");
                            Logger.Debug("Hashowanie haseł");
                            // Rows are changed in memory only; nothing reaches the database until
                            // the adapter Update below.
                            foreach (UserMigration22To23Dataset.UserRow user in usersToHashPasswordTable.Rows)
                            {
                                var originalPassword = user.Password;

                                // Each user gets a new salt and hash from the plain password read
                                // from the row.
                                var hashResult = Cryptographer.HashAndSaltPassword(originalPassword);

                                user.Salt = hashResult.salt;
                                user.HashedPassword = hashResult.hashedSaltedPassword;
                                // A user whose password equals the login, for example login "abc"
                                // with password "abc", gets ResetPassword 1, except the login
                                // "Gosc".
                                if (user.Password == user.Login && user.Login != "Gosc") user.ResetPassword = 1;
                                // Stamped with the local machine time, unlike
                                // ChangeSysAdminPassword, which uses the server's GETDATE().
                                user.PasswordModificationDate = DateTime.Now;
                            }

                            if (!runInSilentMode) System.Console.WriteLine("Update danych w bazie");
                            Logger.Debug("Update danych w bazie");
                            // Writes every modified row back through the adapter in one call.
                            userTableAdapater.Update(usersToHashPasswordTable);


                            if (!runInSilentMode) System.Console.WriteLine("Dodanie w bazie informacji o polityce haseł");
                            Logger.Debug("Dodanie w bazie informacji o polityce haseł");
                            // Records one policy row with PreviousForceStrongPasswordsValue 0 and
                            // the current time; its table is created by
                            // CreateStrongPasswordPolicyTable during InitUpdateFunction.
                            var strongPasswordsPolicy = new StrongPasswordsPolicyEntity();
                            strongPasswordsPolicy.PreviousForceStrongPasswordsValue = 0;
                            strongPasswordsPolicy.ForceStrongPasswordsModificationDate = DateTime.Now;

                            strongPasswordsPolicy.Save();

                            if (!runInSilentMode) System.Console.WriteLine("Zakończono hashowanie haseł użytkowników");
                            Logger.Debug("Zakończono hashowanie haseł użytkowników");
                        }
                        catch (Exception ex)
                        {
                            if (!runInSilentMode) System.Console.WriteLine("Błąd w trakcie updatu schematu bazy danych do wersji 2.3\n" + ex.Message);
                            Logger.Fatal("Błąd w trakcie updatu schematu bazy danych do wersji 2.3\n" + ex.Message, ex);
                            throw;
                        }

                        try
                        {
                            if (!runInSilentMode) System.Console.WriteLine("Usunięcie z bazy niepotrzebnych kolumn zapytaniem:\n" + "ALTER TABLE [User] DROP COLUMN [Password];");
                            Logger.Debug("Usunięcie z bazy niepotrzebnych kolumn zapytaniem:\n" + "ALTER TABLE [User] DROP COLUMN [Password];");
                            // Dropping the column removes the plain-text passwords. It runs only
                            // after hashing succeeded, because a hashing failure is rethrown
                            // above.
                            var script = "ALTER TABLE [User] DROP COLUMN [Password];";
                            // Runs through the ServerConnection opened above, on the same database
                            // as the hashed rows.
                            serverConnection.ExecuteNonQuery(script);

                            if (!runInSilentMode) System.Console.WriteLine("Zakończenie usuwania z bazy nie potrzebnych kolumn");
                            Logger.Debug("Zakończenie usuwania z bazy nie potrzebnych kolumn");
                        }
                        catch (Exception ex)
                        {
                            // A failed DROP COLUMN is only logged and printed; it is not rethrown,
                            // so the step continues and finally reports success.
                            if (!runInSilentMode) System.Console.WriteLine("Błąd w trakcie updatu schematu bazy danych do wersji 2.3\n" + ex.Message);
                            Logger.Fatal("Błąd w trakcie updatu schematu bazy danych do wersji 2.3\n" + ex.Message, ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Anything else in this iteration is logged as fatal and rethrown to the
                        // outer handler.
                        Logger.Fatal(ex.Message, ex);
                        throw;
                    }
                    finally
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Zamykanie połączenia do serwera bazy [" + connectionString + "]");
                        Logger.Debug("Zamykanie połączenia do serwera bazy [" + GetConnectionDescription(connectionString) + "]"); 
                        // Runs on success and failure alike, before the SqlConnection is closed.
                        serverConnection.Disconnect();

                        if (!runInSilentMode) System.Console.WriteLine("Zamykanie połączenia do bazy [" + connectionString + "]");
                        Logger.Debug("Zamykanie połączenia do bazy [" + GetConnectionDescription(connectionString) + "]"); 
                        dbConnection.Close();
                    }
                }

                // Reached only when every listed database finished without a rethrown exception.
                EndUpdateFunction("2.2.0.X", "2.3.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.2.0.X", "2.3.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.4.
        /// Brak zmian - konserwacyjna wersja
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate240(bool runInSilentMode)
        {
            // Although no data changes, the step still runs InitUpdateFunction, so the schema
            // checks and cache refresh happen.
            try
            {
                InitUpdateFunction("2.3.0.0", "2.4.0.0", runInSilentMode);

                EndUpdateFunction("2.3.0.0", "2.4.0.0", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.3.0.0", "2.4.0.0", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.5.
        /// - dodanie szablonów powiadomień
        /// - zmiana nazw pól (BIP na PSI)
        /// - określenie typów istniejących użytkowników i ról
        /// - dodanie nowego pola systemowego Uchylenie z dniem do prototypów dokumentów i ustawienie jego wartości dla wszystkich dokumentów
        /// - ustawienie nowych separatorów miejsca publikacji
        /// - dodanie i usunięcie wzorców relacji
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate250(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.4.0.X", "2.5.0.X", runInSilentMode);

                // The same per-database list, with the ORM and a pair of connections set up for
                // each entry.
                var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

                foreach (var connectionString in connectionStrings)
                {
                    #region ORM DB Init

                    if (!runInSilentMode) System.Console.WriteLine("Ustawienie odpowiedniej bazy dla ORM-a: [" + connectionString + "]"); 
                    Logger.Debug("Ustawienie odpowiedniej bazy dla ORM-a: [" + GetConnectionDescription(connectionString) + "]");
                    
                    // Points the ORM at this database for the module calls later in the iteration.
                    Initializer.SetConnectionString(connectionString);

                    if (!runInSilentMode) System.Console.WriteLine("Inicjalizacja połączenia do bazy [" + connectionString + "]"); 
                    Logger.Debug("Inicjalizacja połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                    var dbConnection = new SqlConnection(connectionString);

                    if (!runInSilentMode) System.Console.WriteLine("Inicjalizacja połączenia do serwera bazy [" + connectionString + "]");
                    Logger.Debug("Inicjalizacja połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                    ServerConnection serverConnection = new ServerConnection(dbConnection);

                    #endregion

                    try
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Otwieranie połączenia do bazy [" + connectionString + "]");
                        Logger.Debug("Otwieranie połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                        dbConnection.Open();

                        if (!runInSilentMode) System.Console.WriteLine("Otwieranie połączenia do serwera bazy [" + connectionString + "]");
                        Logger.Debug("Otwieranie połączenia do serwera bazy [" + GetConnectionDescription(connectionString) + "]");
                        serverConnection.Connect();

                        #region Update field data for database

                        // Inserts and renames run in order; the first failure skips the remaining
                        // statements of this block only, because the catch below logs without
                        // rethrowing and the rest of the step still runs.
                        try
                        {
                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Witaj $Imię! do tabeli NotificationTemplates zapytaniem\n: " + ADD_WITAJ_IMIE_TO_NOTIFICATION_TEMMPLATES_TABLE_QUERY);
                            Logger.Debug("Dodawanie danych Witaj $Imię! do tabeli NotificationTemplates zapytaniem\n: " + ADD_WITAJ_IMIE_TO_NOTIFICATION_TEMMPLATES_TABLE_QUERY);

                            // NotificationTemplates exists here because InitUpdateFunction created
                            // it when absent.
                            serverConnection.ExecuteNonQuery(ADD_WITAJ_IMIE_TO_NOTIFICATION_TEMMPLATES_TABLE_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Witaj $Imię! do tabeli NotificationTemplates zakończone ");
                            Logger.Debug("Dodawanie danych Witaj $Imię! do tabeli NotificationTemplates zakończone ");

                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Szanowny Użytkowniku! do tabeli NotificationTemplates zapytaniem\n: " + ADD_SZANOWNY_UZYTKOWNIKU_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);
                            Logger.Debug("Dodawanie danych Szanowny Użytkowniku! do tabeli NotificationTemplates zapytaniem\n: " + ADD_SZANOWNY_UZYTKOWNIKU_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);

                            // Second seed row, inserted after the first.
                            serverConnection.ExecuteNonQuery(ADD_SZANOWNY_UZYTKOWNIKU_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Szanowny Użytkowniku! do tabeli NotificationTemplates zakończone ");
                            Logger.Debug("Dodawanie danych Szanowny Użytkowniku! do tabeli NotificationTemplates zakończone ");

                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Niestandardowy do tabeli NotificationTemplates zapytaniem\n: " + ADD_NIESTANDARDOWY_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);
                            Logger.Debug("Dodawanie danych Niestandardowy do tabeli NotificationTemplates zapytaniem\n: " + ADD_NIESTANDARDOWY_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);

                            // Third seed row; all three use the identity key, so no ID is
                            // supplied.
                            serverConnection.ExecuteNonQuery(ADD_NIESTANDARDOWY_TO_NOTIFICATION_TEMPLATES_TABLE_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Dodawanie danych Niestandardowy do tabeli NotificationTemplates zakończone ");
                            Logger.Debug("Dodawanie danych Niestandardowy do tabeli NotificationTemplates zakończone ");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);

                            // The three DefinedFieldPrototype renames run before the three
                            // MetaData renames.
                            serverConnection.ExecuteNonQuery(UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY + " zakończona.");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype opublikowania w BIP przez na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype opublikowania w BIP przez na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);

                            serverConnection.ExecuteNonQuery(UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype opublikowania w BIP przez na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype opublikowania w BIP przez na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY + " zakończona.");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY);

                            serverConnection.ExecuteNonQuery(UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli DefinedFieldPrototype Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli DefinedFieldPrototype Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_DEFINED_FIELD_PROTOTYPE_NAME_OPUBLIKOWANY_WBIP_QUERY + " zakończona.");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);

                            // From here the same renames are applied to the MetaData table.
                            serverConnection.ExecuteNonQuery(UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Data opublikowania w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_DATA_OPUBLIKOWANIA_WBIP_QUERY + " zakończona.");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Opublikowany w BIP przez na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Opublikowany w BIP przez na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);

                            serverConnection.ExecuteNonQuery(UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Opublikowany w BIP przez na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Opublikowany w BIP przez na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_PRZEZ_QUERY + " zakończona.");

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY);
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY);

                            serverConnection.ExecuteNonQuery(UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY);

                            if (!runInSilentMode) System.Console.WriteLine("Zmiana nazwy w tabeli MetaData Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY + " zakończona.");
                            Logger.Debug("Zmiana nazwy w tabeli MetaData Opublikowany w BIP na PSI zapytaniem\n: " + UPDATE_META_DATA_NAME_OPUBLIKOWANY_WBIP_QUERY + " zakończona.");
                        }
                        catch (Exception ex)
                        {
                            // Logs the failure and falls through to the user and role
                            // classification.
                            if (!runInSilentMode) System.Console.WriteLine("Błąd w trakcie updatu schematu bazy danych do wersji 2.5\n" + ex.Message);
                            Logger.Fatal("Błąd w trakcie updatu schematu bazy danych do wersji 2.5\n" + ex.Message, ex);
                        }

                        #endregion

                        #region Determine value in existing users and roles tables

                        if (!runInSilentMode) System.Console.WriteLine("Określanie kolumny Type do tabeli Role.");
                        Logger.Debug("Określanie kolumny Type do tabeli Role.");
                        // Roles are classified before users; both helpers update only rows whose
                        // Type is still undefined.
                        SpecifyExistingRoles();
                        if (!runInSilentMode) System.Console.WriteLine("Określanie kolumny Type do tabeli Role zakończone.");
                        Logger.Debug("Określanie kolumny Type do tabeli Role zakończone.");

                        if (!runInSilentMode) System.Console.WriteLine("Określanie wartości kolumny Type do tabeli User.");
                        Logger.Debug("Określanie wartości kolumny Type do tabeli User.");
                        // Users are classified by their stored password hash and login, as the
                        // helper's branches show.
                        SpecifyExistingUsers();
                        if (!runInSilentMode) System.Console.WriteLine("Określanie wartości kolumny Type do tabeli User zakończone.");
                        Logger.Debug("Określanie wartości kolumny Type do tabeli User zakończone.");

                        #endregion

                        #region Add new system prototype field: Uchylenie z dniem

                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie nowego pola systemowego Uchylenie z dniem.");
                        Logger.Debug("Dodawanie nowego pola systemowego Uchylenie z dniem.");
                        // The returned entity is the field assigned to every prototype below.
                        DefinedFieldPrototypeEntity v25DefinedFieldPrototypeEntityEntity = Modules.Prototypes.AddDefinedFieldPrototypeFinalEffectDate();
                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie nowego pola systemowego Uchylenie z dniem zakończone.");
                        Logger.Debug("Dodawanie nowego pola systemowego Uchylenie z dniem zakończone.");

                        #endregion

                        #region Add new system prototype field: Uchylenie z dniem for all document types and drafts

                        if (!runInSilentMode) System.Console.WriteLine("Pobieranie wszystkich rodzajów dokuemntów i wersji roboczych.");
                        Logger.Debug("Pobieranie wszystkich rodzajów dokuemntów i wersji roboczych.");
                        // Covers both document prototypes and draft prototypes.
                        MetaDocumentCollection allDocumentsPrototypes = Modules.Prototypes.GetAllSollalorProjectsAndSollalorDocumentsPrototypes();
                        if (!runInSilentMode) System.Console.WriteLine("Pobieranie wszystkich rodzajów dokuemntów i wersji roboczych zakończone.");
                        Logger.Debug("Pobieranie wszystkich rodzajów dokuemntów i wersji roboczych zakończone.");

                        if (!runInSilentMode) System.Console.WriteLine("Przypisanie nowego pola Uchylenie z dniem do wszystkich rodzajów dokuemntów i wersji roboczych.");
                        Logger.Debug("Przypisanie nowego pola Uchylenie z dniem do wszystkich rodzajów dokuemntów i wersji roboczych.");
                        // Each prototype receives the new field through AssignNewFieldToPrototype.
                        foreach (MetaDocumentEntity documentPrototype in allDocumentsPrototypes)
                        {
                            Modules.Prototypes.AssignNewFieldToPrototype(v25DefinedFieldPrototypeEntityEntity, documentPrototype); 
                        }
                        if (!runInSilentMode) System.Console.WriteLine("Przypisanie nowego pola Uchylenie z dniem do wszystkich rodzajów dokuemntów i wersji roboczych zakończone.");
                        Logger.Debug("Przypisanie nowego pola Uchylenie z dniem do wszystkich rodzajów dokuemntów i wersji roboczych zakończone.");

                        #endregion

                        #region Modify existed documents for adding new defined fields

                        if (!runInSilentMode) System.Console.WriteLine("Określanie wartości dla nowego pola systemowego Uchylenie z dniem dla wszystkich dokumentów.");
                        Logger.Debug("Określanie wartości dla nowego pola systemowego Uchylenie z dniem dla wszystkich dokumentów.");
                        // Fills the value of the new field on every document after the field has
                        // been assigned to the prototypes.
                        Modules.Documents.SetAllDocumentFinalEffectDate();
                        if (!runInSilentMode) System.Console.WriteLine("Określanie wartości dla nowego pola systemowego Uchylenie z dniem dla wszystkich dokumentów zakończone.");
                        Logger.Debug("Określanie wartości dla nowego pola systemowego Uchylenie z dniem dla wszystkich dokumentów zakończone.");

                        #endregion

                        #region Extend publication places with new fields, autoincrement and more separators

                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie nowych pól do miejsc publikacji: primarySeparator, secondarySeparator oraz isPublicationPlaceUnique.");
                        Logger.Debug("Dodawanie nowych pól do miejsc publikacji: primarySeparator, secondarySeparator oraz isPublicationPlaceUnique.");
                        // Loaded before the configuration file is read; the list is then passed
                        // with the three settings to the module.
                        List<PublicationPlacePrototypeVO> placesPrototypes = Modules.PublicationPlaces.GetPublicationPlacePrototypes().ToList();
                        // Throws ArgumentNullException when the path key is missing or empty,
                        // which ends this iteration through the outer catch.
                        String garrizaWebConfigPath = GetGarrizaWebConfigPath();
                        var configuration = CreateConfig(garrizaWebConfigPath);
                        // Both separators default to "." when the opened file lacks the key.
                        string primarySeparator = AppConfigManager.GetValueByKey(configuration, PUBLICATION_PLACE_PRIMARY_SEPARATOR_KEY, ".");
                        string secondarySeparator = AppConfigManager.GetValueByKey(configuration, PUBLICATION_PLACE_SECONDARY_SEPARATOR_KEY, ".");
                        // Boolean.Parse throws FormatException for text other than "true" or
                        // "false", ignoring case; that exception is not caught locally and aborts
                        // the step.
                        bool isPublicationPlaceUnique = Boolean.Parse(AppConfigManager.GetValueByKey(configuration, ASSERT_UNIQUE_PUBLICATION_PLACES_KEY, "true"));
                        // Applies both separators and the uniqueness flag to every prototype in
                        // the list.
                        Modules.PublicationPlaces.SetPublicationPlacesSeparatorsAndIsUniqueField(placesPrototypes, primarySeparator, secondarySeparator, isPublicationPlaceUnique);
                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie nowych pól do miejsc publikacji: primarySeparator, secondarySeparator oraz isPublicationPlaceUnique zakończone.");
                        Logger.Debug("Dodawanie nowych pól do miejsc publikacji: primarySeparator, secondarySeparator oraz isPublicationPlaceUnique zakończone.");

                        #endregion

                        #region Add 'uchyla i zmienia' relations between LEX document and GARRIZA draft and between LEX document and GARRIZA document

                        // Both relation prototypes are looked up by name with true as the second
                        // argument.
                        RelationPrototypeVO rodVO = Modules.Relations.GetRelationPrototype("uchylony przez", true);
                        RelationPrototypeVO rdVO = Modules.Relations.GetRelationPrototype("zmieniony przez", true);

                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Wersją roboczą GARRIZA.");
                        Logger.Debug("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Wersją roboczą GARRIZA.");
                        // Adds an edge prototype for both relations with LexDocument on the active
                        // side and SollalorProject on the passive side, passing false as the third
                        // argument.
                        Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorProject, false, rodVO, true);
                        Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorProject, false, rdVO, true);
                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Wersją roboczą GARRIZA zakończone.");
                        Logger.Debug("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Wersją roboczą GARRIZA zakończone.");

                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Dokumentem GARRIZA.");
                        Logger.Debug("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Dokumentem GARRIZA.");
                        // Same pair of relations for SollalorDocument, this time with true as the
                        // third argument.
                        Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorDocument, true, rodVO, true);
                        Modules.Relations.AddRelationEdgePrototype(MetaDocumentType.LexDocument, MetaDocumentType.SollalorDocument, true, rdVO, true);
                        if (!runInSilentMode) System.Console.WriteLine("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Dokumentem GARRIZA.");
                        Logger.Debug("Dodawanie relacji uchyla i zmienia pomiędzy Dokumentem LEXa a Dokumentem GARRIZA.");

                        #endregion

                        #region Remove relation patterns and remove leftover relations

                        //non-system relations for active projects
                        RelationPrototypeVO rod = Modules.Relations.GetRelationPrototype("uchylony przez", true);
                        // The four relation prototypes whose edges and edge prototypes are removed
                        // below; rod is fetched again by the same name as rodVO.
                        RelationPrototypeVO ruj = Modules.Relations.GetRelationPrototype("ujednolicany przez", true);
                        RelationPrototypeVO rzp = Modules.Relations.GetRelationPrototype("zastępowany przez", true);
                        RelationPrototypeVO rzm = Modules.Relations.GetRelationPrototype("zmieniony przez", true);
                        // Removes edges in the opposite direction, with SollalorDocument or SollalorProject on the
                        // active side and LexDocument on the passive side, for all four relation kinds.
                        var edgesToRemove = new List<List<RelationEdgeVO>>
                        {
                            Modules.Relations.GetRelationEdges(rod, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rod, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(ruj, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument).ToList(),
                            Modules.Relations.GetRelationEdges(ruj, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(rzp, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rzp, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(rzm, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rzm, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),
                        };
                        // For each edge to remove, both end documents are looked up only to
                        // describe the edge in the messages; the removal itself uses only edge.ID.
                        foreach (var list in edgesToRemove)
                        {
                            foreach (var edge in list)
                            {
                                // Int64.Parse throws FormatException if Active or Passive is not a
                                // numeric ID, which aborts the iteration.
                                var sollalorActiveDocument = Modules.Documents.GetMetaDocuments(new List<Int64> { Int64.Parse(edge.Active) }).ToList();
                                var sollalorPassiveDocument = Modules.Documents.GetMetaDocuments(new List<Int64> { Int64.Parse(edge.Passive) }).ToList();

                                // Null when the lookup finds nothing; concatenating null prints an
                                // empty string between the braces.
                                MetaDocumentVO activeMetaDocsVo = (sollalorActiveDocument != null && sollalorActiveDocument.Count > 0) ? sollalorActiveDocument[0] : null;
                                MetaDocumentVO pasiveMetaDocsVo = (sollalorPassiveDocument != null && sollalorPassiveDocument.Count > 0) ? sollalorPassiveDocument[0] : null;

                                // Fallback texts are used when the edge has no prototype or its
                                // prototype has no relation prototype.
                                bool isASystemEdge = (edge.RelationEdgePrototype != null) && edge.RelationEdgePrototype.IsSystemEdge;
                                String edgeActiveName = (edge.RelationEdgePrototype != null && edge.RelationEdgePrototype.RelationPrototype != null) ? edge.RelationEdgePrototype.RelationPrototype.ActiveName : "BRAK NAZWY AKTYWNEJ";
                                String edgePassiveName = (edge.RelationEdgePrototype != null && edge.RelationEdgePrototype.RelationPrototype != null) ? edge.RelationEdgePrototype.RelationPrototype.PassiveName : "BRAK NAZWY PASYWNEJ";

                                if (!runInSilentMode) System.Console.WriteLine("> Usuwanie relacji " +
                                                                    (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                                    " [" + edgeActiveName + " -> " + edgePassiveName + "]:  A{" + activeMetaDocsVo
                                                                    + "}, P{" + pasiveMetaDocsVo + "}");
                                Logger.Debug("Usuwanie relacji " +
                                                                    (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                                    " [" + edgeActiveName + " -> " + edgePassiveName + "]:  A{" + activeMetaDocsVo +
                                                                    "}, P{" + pasiveMetaDocsVo + "}");

                                // Edges are removed before their edge prototypes below.
                                Modules.Relations.RemoveRelationEdge(edge.ID);
                            }
                        }

                        //non-system relation patterns for active projects
                        var edgesPtrotoToRemove = new List<RelationEdgePrototypeVO>
                        {
                            Modules.Relations.GetRelationEdgePrototype(rod.ID, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument),
                            Modules.Relations.GetRelationEdgePrototype(rod.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(ruj.ID, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument),
                            Modules.Relations.GetRelationEdgePrototype(ruj.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(rzp.ID, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument),
                            Modules.Relations.GetRelationEdgePrototype(rzp.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(rzm.ID, MetaDocumentType.SollalorDocument, MetaDocumentType.LexDocument),
                            Modules.Relations.GetRelationEdgePrototype(rzm.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),
                        };
                        // GetRelationEdgePrototype can return null when no such prototype exists;
                        // null entries are skipped.
                        foreach (var ptotype in edgesPtrotoToRemove)
                        {
                            if (ptotype != null)
                            {
                                String ptotypeActiveName = (ptotype.RelationPrototype != null) ? ptotype.RelationPrototype.ActiveName : "BRAK NAZWY AKTYWNEJ";
                                String ptotypePassiveName = (ptotype.RelationPrototype != null) ? ptotype.RelationPrototype.PassiveName : "BRAK NAZWY PASYWNEJ";

                                if (!runInSilentMode) System.Console.WriteLine("> Usuwanie wzorca relacji[" + ptotypeActiveName + " -> " + ptotypePassiveName +
                                                                    "] dla połączenia A{" + ptotype.ActiveType + "}, P{" + ptotype.PassiveType + "}");
                                Logger.Debug("Usuwanie wzorca relacji[" + ptotypeActiveName + " -> " + ptotypePassiveName +
                                                                    "] dla połączenia A{" + ptotype.ActiveType + "}, P{" + ptotype.PassiveType + "}");

                                // Uses the private helper, which first resolves an empty ID by
                                // type lookup and then deletes any remaining edges before the
                                // prototype itself.
                                RemoveRelationEdgePrototype(ptotype);
                            }
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Any failure in this database's work is logged as fatal and rethrown
                        // after the finally block closes both connections.
                        Logger.Fatal(ex.Message, ex);
                        throw;
                    }
                    finally
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Zamykanie połączenia do serwera bazy [" + connectionString + "]");
                        Logger.Debug("Zamykanie połączenia do serwera bazy [" + GetConnectionDescription(connectionString) + "]");
                        // Disconnects SMO before the plain connection is closed, in reverse order
                        // of opening.
                        serverConnection.Disconnect();

                        if (!runInSilentMode) System.Console.WriteLine("Zamykanie połączenia do bazy [" + connectionString + "]");
                        Logger.Debug("Zamykanie połączenia do bazy [" + GetConnectionDescription(connectionString) + "]");
                        dbConnection.Close();
                    }
                }

                EndUpdateFunction("2.4.0.X", "2.5.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.4.0.X", "2.5.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Metoda aktualizująca dane dla wersji 2.6.
        /// - Usunięcie relacji UCHYLA, UJEDNOLICA, ZASTĘPUJE, ZMIENIA, dla HH oraz AA po stronie czynnej
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate260(bool runInSilentMode)
        {
            // Unlike steps 2.1 to 2.5, no per-connection loop runs: every call here goes to the
            // database the modules are currently configured for.
            try
            {
                InitUpdateFunction("2.5.0.X", "2.6.0.X", runInSilentMode);

                // Removal targets edges with SollalorProject on the active side.
                if (!runInSilentMode) System.Console.WriteLine("Usuwanie relacji Uchyla, Ujednolica, Zastępuje i Zmienia dla Wersji Roboczych będących po stronie czynnej.");
                Logger.Debug("Usuwanie relacji Uchyla, Ujednolica, Zastępuje i Zmienia dla Wersji Roboczych będących po stronie czynnej.");

                //non-system relations for active projects
                RelationPrototypeVO rod = Modules.Relations.GetRelationPrototype("uchylony przez", true);
                // The four relation prototypes are looked up by name, as in the 2.5 step.
                RelationPrototypeVO ruj = Modules.Relations.GetRelationPrototype("ujednolicany przez", true);
                RelationPrototypeVO rzp = Modules.Relations.GetRelationPrototype("zastępowany przez", true);
                RelationPrototypeVO rzm = Modules.Relations.GetRelationPrototype("zmieniony przez", true);
                // Twelve lists: for each of the four relations, SollalorProject as active with
                // SollalorDocument, SollalorProject and LexDocument as passive.
                var edgesToRemove = new List<List<RelationEdgeVO>>
                        {
                            Modules.Relations.GetRelationEdges(rod, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rod, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject).ToList(),
                            Modules.Relations.GetRelationEdges(rod, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(ruj, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument).ToList(),
                            Modules.Relations.GetRelationEdges(ruj, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject).ToList(),
                            Modules.Relations.GetRelationEdges(ruj, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(rzp, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rzp, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject).ToList(),
                            Modules.Relations.GetRelationEdges(rzp, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),

                            Modules.Relations.GetRelationEdges(rzm, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument).ToList(),
                            Modules.Relations.GetRelationEdges(rzm, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject).ToList(),
                            Modules.Relations.GetRelationEdges(rzm, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument).ToList(),
                        };
                // Same removal loop as in the 2.5 step; the document lookups only feed the
                // messages.
                foreach (var list in edgesToRemove)
                {
                    foreach (var edge in list)
                    {
                        var sollalorActiveDocument = Modules.Documents.GetMetaDocuments(new List<Int64> { Int64.Parse(edge.Active) }).ToList();
                        var sollalorPassiveDocument = Modules.Documents.GetMetaDocuments(new List<Int64> { Int64.Parse(edge.Passive) }).ToList();

                        MetaDocumentVO activeMetaDocsVo = (sollalorActiveDocument != null && sollalorActiveDocument.Count > 0) ? sollalorActiveDocument[0] : null;
                        MetaDocumentVO pasiveMetaDocsVo = (sollalorPassiveDocument != null && sollalorPassiveDocument.Count > 0) ? sollalorPassiveDocument[0] : null;

                        bool isASystemEdge = (edge.RelationEdgePrototype != null) && edge.RelationEdgePrototype.IsSystemEdge;
                        String edgeActiveName = (edge.RelationEdgePrototype != null && edge.RelationEdgePrototype.RelationPrototype != null) ? edge.RelationEdgePrototype.RelationPrototype.ActiveName : "BRAK NAZWY AKTYWNEJ";
                        String edgePassiveName = (edge.RelationEdgePrototype != null && edge.RelationEdgePrototype.RelationPrototype != null) ? edge.RelationEdgePrototype.RelationPrototype.PassiveName : "BRAK NAZWY PASYWNEJ";

                        if (!runInSilentMode) System.Console.WriteLine("> Usuwanie relacji " +
                                                            (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                            " [" + edgeActiveName + " -> " + edgePassiveName + "]:  A{" + activeMetaDocsVo
                                                            + "}, P{" + pasiveMetaDocsVo + "}");
                        Logger.Debug("Usuwanie relacji " +
                                                            (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                            " [" + edgeActiveName + " -> " + edgePassiveName + "]:  A{" + activeMetaDocsVo +
                                                            "}, P{" + pasiveMetaDocsVo + "}");

                        // Edges are removed before the edge prototypes that follow.
                        Modules.Relations.RemoveRelationEdge(edge.ID);
                    }
                }

                //non-system relation patterns for active projects
                var edgesPtrotoToRemove = new List<RelationEdgePrototypeVO>
                        {
                            Modules.Relations.GetRelationEdgePrototype(rod.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument),
                            Modules.Relations.GetRelationEdgePrototype(rod.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject),
                            Modules.Relations.GetRelationEdgePrototype(rod.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(ruj.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument),
                            Modules.Relations.GetRelationEdgePrototype(ruj.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject),
                            Modules.Relations.GetRelationEdgePrototype(ruj.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(rzp.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument),
                            Modules.Relations.GetRelationEdgePrototype(rzp.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject),
                            Modules.Relations.GetRelationEdgePrototype(rzp.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),

                            Modules.Relations.GetRelationEdgePrototype(rzm.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument),
                            Modules.Relations.GetRelationEdgePrototype(rzm.ID, MetaDocumentType.SollalorProject, MetaDocumentType.SollalorProject),
                            Modules.Relations.GetRelationEdgePrototype(rzm.ID, MetaDocumentType.SollalorProject, MetaDocumentType.LexDocument),
                        };
                // Null entries, for combinations with no edge prototype, are skipped.
                foreach (var ptotype in edgesPtrotoToRemove)
                {
                    if (ptotype != null)
                    {
                        // The system flag and type names are read only for the messages.
                        bool isASystemEdge = ptotype.IsSystemEdge;
                        String ptotypeActiveName = (ptotype.RelationPrototype != null) ? ptotype.RelationPrototype.ActiveName : "BRAK NAZWY AKTYWNEJ";
                        String ptotypeActiveType = Convert.ToString(ptotype.ActiveType);
                        String ptotypePassiveName = (ptotype.RelationPrototype != null) ? ptotype.RelationPrototype.PassiveName : "BRAK NAZWY PASYWNEJ";
                        String ptotypePassiveType = Convert.ToString(ptotype.PassiveType);

                        if (!runInSilentMode) System.Console.WriteLine("> Usuwanie prototypu relacji " +
                                                            (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                            " [" + ptotypeActiveName + "(" + ptotypeActiveType + ") -> " + ptotypePassiveName + "(" + ptotypePassiveType +
                                                            ")]");
                        Logger.Debug("Usuwanie prototypu relacji " +
                                                            (isASystemEdge ? "SYSTEMOWEJ" : "UŻYTKOWNIKA") +
                                                            " [" + ptotypeActiveName + "(" + ptotypeActiveType + ") -> " + ptotypePassiveName + "(" + ptotypePassiveType +
                                                            ")]");

                        // Here the module's RemoveSystemRelationEdgePrototype removes by ID,
                        // whereas the 2.5 step uses the private RemoveRelationEdgePrototype
                        // helper.
                        Modules.Relations.RemoveSystemRelationEdgePrototype(ptotype.ID);
                    }
                }

                if (!runInSilentMode) System.Console.WriteLine("Usuwanie relacji Uchyla, Ujednolica, Zastępuje i Zmienia dla Wersji Roboczych będących po stronie czynnej ZAKOŃCZONE.");
                Logger.Debug("Usuwanie relacji Uchyla, Ujednolica, Zastępuje i Zmienia dla Wersji Roboczych będących po stronie czynnej ZAKOŃCZONE.");

                #region Add 'Priority' field to PublicationPlacePrototype

                // Any failure here is printed, logged and rethrown, ending the step.
                try
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodanie pola Priority do prototypu miejsca publikacji.");
                    Logger.Debug("Dodanie pola Priority do prototypu miejsca publikacji.");

                    List<PublicationPlacePrototypeVO> placesPrototypes = Modules.PublicationPlaces.GetPublicationPlacePrototypes().ToList();
                    // Priorities follow the order the module returns. Example: three prototypes
                    // get 0, 1 and 2.
                    int index = 0;
                    foreach (var publicationPlacePrototypeVo in placesPrototypes)
                    {
                        publicationPlacePrototypeVo.Priority = index;
                        // Each prototype is saved with its new priority; true is passed as the
                        // second argument.
                        Modules.PublicationPlaces.EditPublicationPlacePrototype(publicationPlacePrototypeVo, true);
                        index++;
                    }

                    if (!runInSilentMode) System.Console.WriteLine("Dodanie pola Priority do prototypu miejsca publikacji ZAKOŃCZONE POWODZENIEM.");
                    Logger.Debug("Dodanie pola Priority do prototypu miejsca publikacji ZAKOŃCZONE POWODZENIEM.");
                }
                catch (Exception ex)
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodanie pola Priority do prototypu miejsca publikacji ZAKOŃCZONE Z BŁĘDAMI.");
                    Logger.Error("Dodanie pola Priority do prototypu miejsca publikacji ZAKOŃCZONE Z BŁĘDAMI. Błąd: " + ex.Message);
                    // The rethrow reaches the outer catch, which reports the failed range.
                    throw;
                }

                #endregion

                #region Disable sorting for field 'Relacje'

                // Failure here is also rethrown, so the steps after it do not run.
                try
                {
                    if (!runInSilentMode) System.Console.WriteLine("Próba wyłączenia sortowania po polu 'Relacje'.");
                    Logger.Debug("Próba wyłączenia sortowania po polu 'Relacje'.");

                    // Sets the prototype's DefaultValue to "false" and saves it directly.
                    var relationsPrototype = Modules.Prototypes.GetDefinedFieldPrototype("Relacje");
                    relationsPrototype.DefaultValue = "false";
                    relationsPrototype.Save();

                    if (!runInSilentMode) System.Console.WriteLine("Próba wyłączenia sortowania po polu 'Relacje' ZAKOŃCZONE POWODZENIEM.");
                    Logger.Debug("Próba wyłączenia sortowania po polu 'Relacje' ZAKOŃCZONE POWODZENIEM.");
                }
                catch (Exception ex)
                {
                    if (!runInSilentMode) System.Console.WriteLine("Próba wyłączenia sortowania po polu 'Relacje' ZAKOŃCZONE Z BŁĘDAMI.");
                    Logger.Error("Próba wyłączenia sortowania po polu 'Relacje' ZAKOŃCZONE Z BŁĘDAMI. Błąd: " + ex.Message, ex);
                    throw;
                }

                #endregion

                #region Add new field 'Lista haseł' to all documents

                // Adds the "Lista haseł" field to prototypes and documents; failure is logged as
                // fatal and rethrown.
                try
                {
                    if (!runInSilentMode) System.Console.WriteLine("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami.");
                    Logger.Debug("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami.");

                    // adding the new field to document prototype
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Próba stworzenia prototypu pola 'Lista haseł'");
                        Logger.Debug("Próba stworzenia prototypu pola 'Lista haseł'");

                        // A new system prototype of type PhrasesList with an empty default.
                        var newPrototype = new DefinedFieldPrototypeEntity();
                        newPrototype.Name = "Lista haseł";
                        newPrototype.Type = DefinedFieldType.PhrasesList.ToString();
                        newPrototype.DefaultValue = "";
                        newPrototype.IsSystemField = 1;
                        // Saved with no check for an existing prototype of the same name.
                        newPrototype.Save();

                        // trzeba refetchn'ac żeby prawidłowo pobrać id
                        newPrototype.Refetch();

                        // The VO is fetched by name, so the saved prototype must be findable by
                        // "Lista haseł".
                        var fieldVo = Modules.Prototypes.GetDefinedFieldPrototypeVO(newPrototype.Name);
                        fieldVo.Sortable = false;
                        fieldVo.DefaultSort = false;
                        // Sortable and DefaultSort are both false for this field.
                        Modules.Prototypes.EditDefinedFieldPrototype(fieldVo);

                        // trzeba refetchn'ac żeby prawidłowo pobrać id
                        newPrototype.Refetch();

                        if (!runInSilentMode) System.Console.WriteLine("Próba przypisania nowego pola do wszystkich typów dokumentów GARRIZA oraz ich wersji roboczych");
                        Logger.Debug("Próba przypisania nowego pola do wszystkich typów dokumentów GARRIZA oraz ich wersji roboczych");

                        //przypisanie prototypu do wszystkich dokumentow garriza
                        var allGarrizaMetadocumentPrototypes = Modules.Prototypes.GetAllSollalorProjectsAndSollalorDocumentsPrototypes();
                        // Every document and draft prototype receives the field, each assignment
                        // marked not obligatory and saved.
                        foreach (var sollalorDocumentPrototype in allGarrizaMetadocumentPrototypes)
                        {
                            // AssignNewFieldToPrototype returns the assignment, which is then
                            // changed and saved again.
                            var assignedField = Modules.Prototypes.AssignNewFieldToPrototype(newPrototype, sollalorDocumentPrototype);
                            assignedField.IsObligatory = 0;
                            assignedField.Save();
                        }
                    }

                    // updating assigned fields for all documents
                    {
                        if (!runInSilentMode) System.Console.WriteLine("Próba ustawienia wartości pola dla wszystkich dokumentów");
                        Logger.Debug("Próba ustawienia wartości pola dla wszystkich dokumentów");

                        // update assigned fields values
                        var basicPhrase = Modules.Phrases.GetPhrase(new FilterCarrierVO()); //getting all
                        // Called with null for both remaining arguments on the phrase returned for
                        // an empty filter.
                        Modules.Phrases.UpdateDocumentsPhrases(basicPhrase, null, null); // remove all affiliations

                        // the above does not work for diffrent sol-s, so workarrrrrround:
                        List<MetaDocumentVO> allDocuments = Proxy.ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(new FilterCarrierVO()).ToList();
                        // Goes through the unsecured proxy, so every document is listed; only
                        // SollalorDocument-typed documents without the field are changed.
                        foreach (var metaDocumentVo in allDocuments)
                        {
                            // A null Type skips the document; the ContainsField check keeps a
                            // rerun from adding the field twice.
                            if( metaDocumentVo.Type != null && 
                                metaDocumentVo.Type.PrimaryType == MetaDocumentType.SollalorDocument &&
                                !metaDocumentVo.ContainsField("Lista haseł"))
                            {
                                // The new field value starts as an empty list of strings, tied to
                                // the assigned field of this document's type.
                                var fieldToAdd = new DefinedFieldVO
                                {
                                    Value = new List<String>(),
                                    AssignedDefinedField = Modules.Prototypes.GetAssignedDefinedField(metaDocumentVo.Type, "Lista haseł")
                                };
                                metaDocumentVo.Fields.Add(fieldToAdd);
                                // Only documents that received the field are saved.
                                Modules.Documents.SaveMetaDocumentByAppAndCache(metaDocumentVo, null);
                            }
                        }
                    }

                    if (!runInSilentMode) System.Console.WriteLine("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami zakończona POWODZENIEM.");
                    Logger.Debug("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami zakończona POWODZENIEM.");
                }
                catch (Exception ex)
                {
                    if (!runInSilentMode) System.Console.WriteLine("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami zakończona NIEPOWODZENIEM.");
                    Logger.Fatal("Próba dodnie do dokumnetów pola 'Lista haseł' oraz wypełnienie ich wartościami zakończona NIEPOWODZENIEM. Błąd:\r\n" + ex.Message, ex);
                    // The rethrow reaches the outer catch, which reports the failed range.
                    throw;
                }

                #endregion

                EndUpdateFunction("2.5.0.X", "2.6.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.5.0.X", "2.6.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Dodanie systemowego hasła głównego nieprzyporządkowanego "*Nieprzypisane"
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate270(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.6.0.X", "2.7.0.X", runInSilentMode);

                #region Dodanie hasła głównego "*Nieprzypisane"

                if (!runInSilentMode) System.Console.WriteLine("Dodanie hasła głównego\"*Nieprzypisane\".");
                Logger.Debug("Dodanie hasła głównego\"*Nieprzypisane\".");

                // The phrase is fetched with two extra arguments, true and 1, compared with the
                // calls in the 2.2 step.
                var rootPrhrase = Modules.Phrases.GetPhrase(null, EffectStatus.All, new ELDETEC.Savant.Service.VO.DateVO(), false, true, 1);
                var nieprzypisanePhrase = new PhraseVO
                {
                    Name = "*Nieprzypisane"
                };
                // Adds "*Nieprzypisane" with no check for an existing phrase of that name;
                // VersionUpdate220 also adds one when it runs.
                Modules.Phrases.AddPhrase(rootPrhrase, nieprzypisanePhrase);

                if (!runInSilentMode) System.Console.WriteLine("Dodanie hasła głównego\"*Nieprzypisane\" zakończone POWODZENIEM.");
                Logger.Debug("Dodanie hasła głównego\"*Nieprzypisane\" zakończone POWODZENIEM.");

                #endregion

                EndUpdateFunction("2.6.0.X", "2.7.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.6.0.X", "2.7.0.X", runInSilentMode, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Dodaje pole anulowany do dokumentu
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate271(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.7.0.X", "2.7.1.X", runInSilentMode);

                #region DodajePole aAnulowany    

                // A Boolean system field with an empty default, saved without a name check and not
                // assigned to any document type in this step.
                DefinedFieldPrototypeEntity dgr = new DefinedFieldPrototypeEntity();

                dgr.Name = "Anulowany";
                dgr.Type = DefinedFieldType.Boolean.ToString();
                dgr.DefaultValue = "";
                dgr.IsSystemField = 1;

                // Saved in the database the ORM currently points at; this step has no
                // per-connection loop.
                dgr.Save();
                
                #endregion

                EndUpdateFunction("2.7.0.X", "2.7.1.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.7.0.X", "2.7.1.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Przejście na wersję 2.8.0.x - brak zmian w danych.
        /// </summary>
        /// <param name="runInSilentMode">Tryb silent domyślnie wyłączony</param>
        private static void VersionUpdate280(bool runInSilentMode)
        {
            // No data changes, but InitUpdateFunction still runs the schema checks and cache
            // refresh.
            try
            {
                InitUpdateFunction("2.7.1.X", "2.8.0.X", runInSilentMode);
                EndUpdateFunction("2.7.1.X", "2.8.0.X", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.7.1.X", "2.8.0.X", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateAssignedDefinedFields - to fetch previously unfetch'ed fields!
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate28059(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.8.0.0", "2.8.0.59", runInSilentMode);
                // Every kind is processed; a null or empty result skips the loop and the step
                // still reports success.
                var allKinds = Modules.Prototypes.GetAllKinds();
                // The guard avoids iterating a null list.
                if (allKinds != null && allKinds.Count > 0)
                {
                    foreach (var kindVO in allKinds)
                    {
                        // Both field lists are sorted, and each is written to its own type: the
                        // document list to the document type, the prototype list to the project type.
                        kindVO.DocumentFields = Modules.Prototypes.SortAssignedDefinedFields(kindVO.DocumentFields);
                        kindVO.PrototypeFields = Modules.Prototypes.SortAssignedDefinedFields(kindVO.PrototypeFields);

                        // The document type and project type are resolved by the kind's Name each
                        // time.
                        Modules.Prototypes.SaveAssignedDefinedFields(kindVO.DocumentFields, Modules.Prototypes.GetSollalorDocumentType(kindVO.Name));
                        Modules.Prototypes.SaveAssignedDefinedFields(kindVO.PrototypeFields, Modules.Prototypes.GetSollalorProjectType(kindVO.Name));
                    }
                }
                EndUpdateFunction("2.8.0.0", "2.8.0.59", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.8.0.0", "2.8.0.59", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Fix for old Kind descriptors.
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate28065(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.8.0.59", "2.8.0.65", runInSilentMode);
                var allKinds = Modules.Prototypes.GetAllKinds();
                if (allKinds != null && allKinds.Count > 0)
                {
                    foreach (var kindVO in allKinds)
                    {
                        kindVO.DocumentFields = Modules.Prototypes.SortAssignedDefinedFields(kindVO.DocumentFields);
                        kindVO.PrototypeFields = Modules.Prototypes.SortAssignedDefinedFields(kindVO.PrototypeFields);

                        Modules.Prototypes.SaveAssignedDefinedFields(kindVO.DocumentFields, Modules.Prototypes.GetSollalorDocumentType(kindVO.Name));
                        Modules.Prototypes.SaveAssignedDefinedFields(kindVO.PrototypeFields, Modules.Prototypes.GetSollalorProjectType(kindVO.Name));
                    }
                }
                EndUpdateFunction("2.8.0.59", "2.8.0.65", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.8.0.59", "2.8.0.65", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Default priority for document prototypes in sorting list
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate29032(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.8.0.65", "2.9.0.32", runInSilentMode);
                try
                {
                    // Both document and draft prototypes are grouped so that a pair sharing a
                    // secondary type gets one priority.
                    var documentsCollection = Modules.Prototypes.GetAllSollalorProjectsAndSollalorDocumentsPrototypes();
                    if (documentsCollection != null && documentsCollection.Count > 0)
                    {
                        // Keyed by SecondaryType; each entry holds up to one document prototype
                        // and one draft prototype.
                        var documentsPrototypes = new Dictionary<String, MetaDocumentPair>();
                        foreach (var document in documentsCollection)
                        {
                            // Prototypes without a primary or secondary type get no priority.
                            if (document.PrimaryType == null || document.SecondaryType == null) continue;

                            // The first prototype of a secondary type creates the pair; later ones
                            // fill the other slot or replace the earlier one of the same kind.
                            if (!documentsPrototypes.ContainsKey(document.SecondaryType))
                                documentsPrototypes.Add(document.SecondaryType, MetaDocumentPair.Create(document));
                            else
                                documentsPrototypes[document.SecondaryType].Fill(document);
                        }

                        // Keys are sorted with the default string comparer, so priorities follow
                        // the secondary type names. Example: "B" and "A" become A = 1, B = 2.
                        var ordered = documentsPrototypes.Keys.ToList();
                        ordered.Sort();
                        // Priorities start at 1; both members of a pair get the same value.
                        var index = 1;
                        foreach (var key in ordered)
                        {
                            var metaDcoumentPair = documentsPrototypes[key];

                            // A pair may hold only one side, so each side is checked before
                            // saving.
                            if (metaDcoumentPair.DocumentPrototype != null)
                            {
                                metaDcoumentPair.DocumentPrototype.Priority = index;
                                metaDcoumentPair.DocumentPrototype.Save();
                            }

                            if (metaDcoumentPair.ProjectPrototype != null)
                            {
                                metaDcoumentPair.ProjectPrototype.Priority = index;
                                metaDcoumentPair.ProjectPrototype.Save();
                            }

                            // Incremented once per secondary type, not once per saved prototype.
                            index++;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logged as an error and rethrown to the outer catch.
                    Logger.Error(e.Message, e);
                    throw;
                }

                EndUpdateFunction("2.8.0.65", "2.9.0.32", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.8.0.65", "2.9.0.32", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Stare typy dokuemntów maja zerowy priorytet - trzeba je uzupełnić
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate29045(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.9.0.32", "2.9.0.45", runInSilentMode);
                // Maps primary prototype type to a map of secondary type to priority, built from
                // the prototypes and then used to copy priorities onto documents.
                var mdTypePriorityMap = new Dictionary<MetaDocumentType, Dictionary<String, int>>();
                
                // tworzenie tabelki priorytetów
                var documentTypes = Modules.Prototypes.GetMetaDocumentsPrototypes();
                // A null or empty prototype list leaves the map empty, so no document is updated.
                if ( documentTypes!= null && documentTypes.Count > 0)
                {
                    foreach (var mdType in documentTypes)
                    {
                        // Each primary-and-secondary pair must occur once: when both keys are
                        // already present, the else branch calls Add with the existing primary key
                        // and throws ArgumentException.
                        if (mdTypePriorityMap.ContainsKey(mdType.PrimaryType) &&
                            !mdTypePriorityMap[mdType.PrimaryType].ContainsKey(mdType.SecondaryType))
                        {
                            mdTypePriorityMap[mdType.PrimaryType].Add(mdType.SecondaryType, mdType.Priority);
                        }
                        else
                        {
                            mdTypePriorityMap.Add(mdType.PrimaryType, new Dictionary<String, int> { { mdType.SecondaryType, mdType.Priority } });
                        }
                    }
                }

                // Documents are read as entities and saved one by one.
                var documents = Modules.Documents.GetAllGarrizaMetaDocuments();
                if (documents != null && documents.Count > 0)
                {
                    foreach (var document in documents)
                    {
                        // Documents without a primary type are skipped.
                        if (!document.PrimaryType.HasValue) continue;

                        // Turns the stored integer into the MetaDocumentType enum value.
                        var primaryDocType = (MetaDocumentType)Enum.ToObject(typeof(MetaDocumentType), document.PrimaryType);
                        // Converts the document type into its prototype type, because the map is
                        // keyed by prototype types.
                        var primaryPrototype = Modules.Prototypes.DocumentToPrototype(primaryDocType);

                        // Documents whose prototype type or secondary type is not in the map keep
                        // their current priority.
                        if (mdTypePriorityMap.ContainsKey(primaryPrototype) &&
                             mdTypePriorityMap[primaryPrototype].ContainsKey(document.SecondaryType))
                        {
                            document.Priority = mdTypePriorityMap[primaryPrototype][document.SecondaryType];
                            // Only documents with a match are saved.
                            document.Save();
                        }
                    }
                }

                EndUpdateFunction("2.9.0.32", "2.9.0.45", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.9.0.32", "2.9.0.45", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Updating views.
        /// Compatibility for views defined in SQL 2005.
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate29070(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction("2.9.0.69", "2.9.0.70", runInSilentMode);
                
                // Uses only the main connection string, not the list from
                // CollectConnectionStringsToUpdate.
                var connectionString = AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY);
                // The using block disposes the connection on every path, including the rethrow
                // below.
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    try
                    {
                        // One command is reused, with its text replaced before each execution.
                        SqlCommand command = new SqlCommand();
                        command.Connection = connection;

                        // UserToResourceViaRoleAccess
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToResourceViaRoleAccess z bazy danych.");
                        Logger.Debug("Usunięcie widoku UserToResourceViaRoleAccess z bazy danych.");
                        // Each view is dropped and then created in separate executions, because
                        // SQL Server requires CREATE VIEW to be the only statement in its batch.
                        command.CommandText = DROP_USER_TO_RESOURCE_VIA_ROLE_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToResourceViaRoleAccess z bazy danych zakończone.");
                        Logger.Debug("Usunięcie widoku UserToResourceViaRoleAccess z bazy danych zakończone.");
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToResourceViaRoleAccess w bazie danych.");
                        Logger.Debug("Przedefiniowanie widoku UserToResourceViaRoleAccess w bazie danych.");
                        // Runs only after the guarded drop has removed any earlier definition of
                        // the view.
                        command.CommandText = DEFINE_USER_TO_RESOURCE_VIA_ROLE_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToResourceViaRoleAccess w bazie danych zakończone.");
                        Logger.Debug("Przedefiniowanie widoku UserToResourceViaRoleAccess w bazie danych zakończone.");

                        // UserToResourceViaTaskAccess
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToResourceViaTaskAccess z bazy danych.");
                        Logger.Debug("Usunięcie widoku UserToResourceViaTaskAccess z bazy danych.");
                        command.CommandText = DROP_USER_TO_RESOURCE_VIA_TASK_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToResourceViaTaskAccess z bazy danych zakończone.");
                        Logger.Debug("Usunięcie widoku UserToResourceViaTaskAccess z bazy danych zakończone.");
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToResourceViaTaskAccess w bazie danych.");
                        Logger.Debug("Przedefiniowanie widoku UserToResourceViaTaskAccess w bazie danych.");
                        command.CommandText = DEFINE_USER_TO_RESOURCE_VIA_TASK_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToResourceViaTaskAccess w bazie danych zakończone.");
                        Logger.Debug("Przedefiniowanie widoku UserToResourceViaTaskAccess w bazie danych zakończone.");

                        // UserToTaskAccess
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToTaskAccess z bazy danych.");
                        Logger.Debug("Usunięcie widoku UserToTaskAccess z bazy danych.");
                        command.CommandText = DROP_USER_TO_TASK_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Usunięcie widoku UserToTaskAccess z bazy danych zakończone.");
                        Logger.Debug("Usunięcie widoku UserToTaskAccess z bazy danych zakończone.");
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToTaskAccess w bazie danych.");
                        Logger.Debug("Przedefiniowanie widoku UserToTaskAccess w bazie danych.");
                        command.CommandText = DEFINE_USER_TO_TASK_ACCESS_VIEW_QUERY;
                        command.ExecuteNonQuery();
                        if (!runInSilentMode) System.Console.WriteLine("Przedefiniowanie widoku UserToTaskAccess w bazie danych zakończone.");
                        Logger.Debug("Przedefiniowanie widoku UserToTaskAccess w bazie danych zakończone.");
                    }
                    catch (Exception)
                    {
                        // Closes before rethrowing; the using block would also dispose it.
                        connection.Close();
                        throw;
                    }
                }

                EndUpdateFunction("2.9.0.69", "2.9.0.70", runInSilentMode);
            }
            catch (Exception ex)
            {
                EndUpdateFunction("2.9.0.69", "2.9.0.70", runInSilentMode, ex);
                throw;
            }
        }

        /// <summary>
        /// Usuwanie pustych plików
        /// </summary>
        /// <param name="runInSilentMode"></param>
        private static void VersionUpdate29077(bool runInSilentMode)
        {
            try
            {
                InitUpdateFunction( "2.9.0.76", "2.9.0.77", runInSilentMode );
                {
                    // remove empty field values
                    var predicate = new PredicateExpression();
                    // Comparing the field to DBNull.Value makes the predicate an IS NULL test, the
                    // same rows the DELETE below removes.
                    predicate.Add( FileFields.Name == DBNull.Value );
                    var emptyFiles = new FileCollection();
                    // Loads every File row with a null Name; their IDs are matched against
                    // document field values.
                    emptyFiles.GetMulti( predicate );

                    if( !runInSilentMode ) Console.WriteLine( "Usuwanie pustych plików z pola FILE i FILELIST." );
                    Logger.Debug( "Usuwanie pustych plików z pola FILE i FILELIST." );

                    // The unsecured proxy lists every document for an empty filter.
                    List<MetaDocumentVO> allDocuments =
                        Proxy.ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments( new FilterCarrierVO() ).ToList();

                    foreach( var metaDocumentVo in allDocuments )
                    {
                        // Set when any field of this document lost a file; only then is the
                        // document saved.
                        bool wasRemoved = false;
                        if( metaDocumentVo.Type != null &&
                            metaDocumentVo.Type.PrimaryType == MetaDocumentType.SollalorDocument )
                        {
                            // Only File and FileList fields are checked, and only on documents
                            // proper.
                            foreach( var field in metaDocumentVo.Fields )
                            {
                                // The outer test admits both file types; the two inner branches
                                // then handle each one.
                                if( field.AssignedDefinedField.Prototype.Type == DefinedFieldType.File || field.AssignedDefinedField.Prototype.Type == DefinedFieldType.FileList )
                                {
                                    if( field.AssignedDefinedField.Prototype.Type == DefinedFieldType.File )
                                    {
                                        var fieldName = field.AssignedDefinedField.Prototype.Name;
                                        // The value is cast to List<FileInfoVO>; a value of
                                        // another type throws InvalidCastException.
                                        var fieldValue = (List<FileInfoVO>)field.Value;
                                        if( fieldValue != null && fieldValue.Count > 0 )
                                        {
                                            // For a single-file field only the first element is
                                            // compared with each empty file.
                                            foreach( var fileEntity in emptyFiles )
                                            {
                                                if( fieldValue[ 0 ].ID == fileEntity.Id )
                                                {
                                                    // A match clears the whole field value.
                                                    metaDocumentVo.SetDocumentFieldValue( fieldName, null );
                                                    wasRemoved = true;

                                                    if( !runInSilentMode ) Console.WriteLine( "Usuwanie pustego pliku o GUID: " + fileEntity.Id + " z dokumentu o numerze: " + metaDocumentVo.GetDocumentNumber() + " i miejscu publikacji: " + metaDocumentVo.GetPublicationPlace() + " z pola: " + fieldName );
                                                    Logger.Debug( "Usuwanie pustego pliku o GUID: " + fileEntity.Id + " z dokumentu numer: " + metaDocumentVo.GetDocumentNumber() + " i miejscu publikacji: " + metaDocumentVo.GetPublicationPlace() + " z pola: " + fieldName );
                                                    // Stops after the first match, since the field value
                                                    // has been cleared.
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    if( field.AssignedDefinedField.Prototype.Type == DefinedFieldType.FileList )
                                    {
                                        var fieldName = field.AssignedDefinedField.Prototype.Name;
                                        // A file list may hold several empty files; their
                                        // positions are gathered first and removed afterwards.
                                        var fieldValues = (List<FileInfoVO>)field.Value;
                                        if( fieldValues != null && fieldValues.Count > 0 )
                                        {
                                            var indecesToRemove = new List<int>();
                                            // Each empty file is compared with every position in
                                            // the list.
                                            foreach( var fileEntity in emptyFiles )
                                            {
                                                for( int i = 0; i < fieldValues.Count; i++ )
                                                {
                                                    if( fieldValues[ i ].ID == fileEntity.Id )
                                                    {
                                                        indecesToRemove.Add( i );
                                                        wasRemoved = true;

                                                        if( !runInSilentMode ) Console.WriteLine( "Usuwanie pustego pliku o GUID: " + fileEntity.Id + " z dokumentu o numerze: " + metaDocumentVo.GetDocumentNumber() + " i miejscu publikacji: " + metaDocumentVo.GetPublicationPlace() + " z pola: " + fieldName );
                                                        Logger.Debug( "Usuwanie pustego pliku o GUID: " + fileEntity.Id + " z dokumentu numer: " + metaDocumentVo.GetDocumentNumber() + " i miejscu publikacji: " + metaDocumentVo.GetPublicationPlace() + " z pola: " + fieldName );
                                                    }
                                                }
                                            }

                                            if( indecesToRemove.Count > 0 )
                                            {
                                                // Sorted, then removed from the highest index down,
                                                // so earlier removals do not shift later positions.
                                                // Example: positions [3, 1] become [1, 3], and 3 is
                                                // removed before 1.
                                                indecesToRemove.Sort();
                                                for( int i = ( indecesToRemove.Count - 1 ); i >= 0; --i )
                                                {
                                                    fieldValues.RemoveAt( indecesToRemove[ i ] );
                                                }
                                            }
                                            // The list is written back even when nothing was
                                            // removed; only wasRemoved decides whether the
                                            // document is saved.
                                            metaDocumentVo.SetDocumentFieldValue( fieldName, fieldValues );
                                        }
                                    }
                                }
                            }

                            // Document references are cleared before the File rows are deleted
                            // below.
                            if (wasRemoved) Modules.Documents.SaveMetaDocumentByAppAndCache( metaDocumentVo, null );
                        }
                    }

                    if( !runInSilentMode ) Console.WriteLine( "Usuwanie pustych plików z pola FILE i FILELIST zakończone." );
                    Logger.Debug( "Usuwanie pustych plików z pola FILE i FILELIST zakończone." );
                }  
      
                // remove empty files
                {
                    // The delete runs only on the main database, not on the list from
                    // CollectConnectionStringsToUpdate.
                    var connectionString = AppConfigManager.GetValueByKeyOrTwrowException( SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY );
                    using( var connection = new SqlConnection( connectionString ) )
                    {
                        connection.Open();
                        try
                        {
                            SqlCommand command = new SqlCommand();
                            command.Connection = connection;

                            if( !runInSilentMode ) Console.WriteLine( "Usunięcie z tabeli [File] pustych wpisów." );
                            Logger.Debug( "Usunięcie z tabeli [File] pustych wpisów." );
                            // Deletes every File row with a NULL Name, the same rows matched by
                            // the predicate above.
                            command.CommandText = DELETE_EMPTY_FILES_QUERY;
                            command.ExecuteNonQuery();
                            if( !runInSilentMode ) Console.WriteLine( "Usunięcie z tabeli [File] pustych wpisów - zakończone." );
                            Logger.Debug( "Usunięcie z tabeli [File] pustych wpisów - zakończone." );
                        }
                        catch( Exception )
                        {
                            // Closes before rethrowing; the using block would also dispose it.
                            connection.Close();
                            throw;
                        }
                    }
                }

                EndUpdateFunction( "2.9.0.76", "2.9.0.77", runInSilentMode );
            }
            catch( Exception ex )
            {
                EndUpdateFunction( "2.9.0.76", "2.9.0.77", runInSilentMode, ex );
                throw;
            }
        }

        /// <summary>
        /// Resolves a missing ID before deleting: with Guid.Empty it searches by active type,
        /// passive type and relation prototype ID, which needs RelationPrototype to be set.
        /// </summary>
        private static void RemoveRelationEdgePrototype(RelationEdgePrototypeVO edgePrototype)
        {
            // Only an empty ID triggers the lookup; any other ID is used as given.
            if (edgePrototype.ID == Guid.Empty)
            {
                var commboPredicate = new PredicateExpression();
                commboPredicate.AddWithAnd(RelationEdgePrototypeFields.ActiveType == edgePrototype.ActiveType);
                commboPredicate.AddWithAnd(RelationEdgePrototypeFields.PassiveType == edgePrototype.PassiveType);
                commboPredicate.AddWithAnd(RelationEdgePrototypeFields.RelationPrototypeId == edgePrototype.RelationPrototype.ID);

                var collection = new RelationEdgePrototypeCollection();
                collection.GetMulti(commboPredicate);

                // No match throws a user exception; more than one match throws a system exception.
                if (collection.Count == 0)
                {
                    throw new SollalorUserException(ErrorMessage.VIS_REL_EDGE_PROTOTYPE_DOESNT_EXIST);
                }
                else if (collection.Count > 1)
                {
                    throw new SollalorSystemExcpetion(ErrorMessage.FOUND_MORE_THEN_ONE_RELATION_EDGE);
                }

                // Writes the found ID back into the caller's VO before deletion.
                edgePrototype.ID = collection.First().Id;
            }

            // Deletion always goes through the GUID overload.
            RemoveRelationEdgePrototype(edgePrototype.ID);
        }

        /// <summary>
        /// Deletes an edge prototype after removing every relation edge that uses it.
        /// </summary>
        private static void RemoveRelationEdgePrototype(Guid edgePrototypeGuid)
        {
            // In LLBLGen self-servicing, constructing with a primary key fetches the row; IsNew
            // remains true when no row was found.
            var entity = new RelationEdgePrototypeEntity(edgePrototypeGuid);
            // A missing prototype throws a user exception before anything is removed.
            if (entity.IsNew)
            {
                throw new SollalorUserException(ErrorMessage.VIS_REL_EDGE_PROTOTYPE_DOESNT_EXIST);
            }

            // Edges are removed first, so no edge is left pointing at the deleted prototype.
            foreach (var relationEdgeEntity in entity.RelationEdge)
            {
                Modules.Relations.RemoveRelationEdge(Modules.Relations.GetRelationEdge(relationEdgeEntity.Id));
            }

            // Deletes the prototype row once its edges are gone.
            entity.Delete();
        }

        /// <summary>
        /// Reads the path from the application's own configuration, not from the file it points to.
        /// </summary>
        private static String GetGarrizaWebConfigPath()
        {
            String lbDwebConfigPath = AppConfigManager.GetValueByKey( SOLLALOR_WEB_CONFIG_PATH_KEY );
            // An empty value counts as missing and throws with the key name as the parameter name.
            if ( String.IsNullOrEmpty( lbDwebConfigPath ) ) throw new ArgumentNullException( SOLLALOR_WEB_CONFIG_PATH_KEY );

            return lbDwebConfigPath;
        }

        /// <summary>
        /// Opens an arbitrary configuration file so its appSettings can be read with
        /// AppConfigManager.
        /// </summary>
        private static System.Configuration.Configuration CreateConfig(String lbDwebConfigPath)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap {ExeConfigFilename = lbDwebConfigPath};
            // ConfigurationUserLevel.None reads the mapped file without any user-level
            // configuration.
            var configuration = ConfigurationManager.OpenMappedExeConfiguration( map, ConfigurationUserLevel.None );
            
            return configuration;
        }

        /// <summary>
        /// Assigns a type to users that still have the undefined type, then saves them together.
        /// </summary>
        private static void SpecifyExistingUsers()
        {
            var usersCollection = new UserCollection();
            // Users that already have a type are not loaded and so are not changed.
            var predicate = new PredicateExpression(UserFields.Type == UserTypes.Undefined); // tylko uzytkownicy o zerowym typie - id, admin i guest nie sa modyfikowani
            usersCollection.GetMulti(predicate);
            if (usersCollection.Count > 0)
            {
                // Checks run in order: a stored hash matching the fixed string "ActiveDirectory
                // Password" gives LDAP, then the logins "Admin" and "Gosc" give SYS, and every
                // other user gets the GARRIZA type. The first test wins, so a matching Admin
                // becomes LDAP.
                foreach (var user in usersCollection)
                {
                    // jeżeli użytkownik jest h ldap to ustawiamy mu typ LDAP
                    if (Cryptographer.IsPasswordCorrect("ActiveDirectory Password", user.HashedPassword, user.Salt))
                    {
                        user.Type = (int)UserTypes.LDAP;
                    }
                    // w przeciwnym wypadku jeżeli to administrator lub gosc to ustawiamy mu typ powiązany
                    else if (user.Login == "Admin" || user.Login == "Gosc")
                    {
                        user.Type = (int)UserTypes.SYS;
                    }
                    // a w przypimadku pozostałych jest typu normalnego
                    else
                    {
                        user.Type = (int)UserTypes.GARRIZA;
                    }
                }
                // Saves all changed users in one call.
                usersCollection.SaveMulti();
            }
        }

        /// <summary>
        /// Assigns a type to roles that still have the undefined type, then saves them together.
        /// </summary>
        private static void SpecifyExistingRoles()
        {
            var rolesCollection = new RoleCollection();
            // tylko role o zerowym typie - id, admin i guest nie sa modyfikowani
            var predicate = new PredicateExpression(RoleFields.Type == RoleTypes.Undefined);
            rolesCollection.GetMulti(predicate);
            if (rolesCollection.Count > 0)
            {
                // The Description test runs first, then the five role names listed; any other role
                // gets the GARRIZA type.
                foreach (var role in rolesCollection)
                {
                    // jeżeli jest to rola z active katalogiem to ustawiamy mu typ LDAPa
                    if (role.Description == "Active Directory Role") role.Type = (int)RoleTypes.LDAP;
                    // w przeciwnym wypadku jeżeli to gosc, administrator, redaktor, wszyscy lub system admin to typ relacyjny
                    else if (role.Name == "Administrator" || role.Name == "Redaktor" || role.Name == "Wszyscy" || role.Name == "Użytkownik" || role.Name == "Administrator systemowy")
                        role.Type = (int)RoleTypes.SYS;
                    // w przeciwnym wypadku jest to role zwykla
                    else
                        role.Type = (int)RoleTypes.GARRIZA;
                }
                // Saves all changed roles in one call.
                rolesCollection.SaveMulti();
            }
        }

        /// <summary>
        /// Zwraca listę nazw połączeń na których powinno odbyć się dopasowanie do nowej wersji
        /// </summary>
        /// <param name="runInSilentMode">silent mode</param>
        /// <returns>lista stringówz nazwami połączeń do baz</returns>
        private static List<String> CollectConnectionStringsToUpdate(bool runInSilentMode)
        {
            // Returns the databases each update step and schema helper iterates; for an
            // application type other than SOLLALOR or BIP the list is empty.
            var connectionStrings = new List<string>();

            // jeżeli aplikacja jest guardem to pobieramy po prostu wzystkie BAWy
            if (CurrentApplication.Type == ApplicationType.SOLLALOR)
            {
                // The SOLLALOR main string is trimmed and added without an existence check.
                connectionStrings.Add(AppConfigManager.GetValueByKeyOrTwrowException(SollalorConfigParamsKeys.MAIN_CONNECTION_STRING_KEY).Trim());
            }
            // ...a w przypadku BIPa alerta wszystkie BIPy
            else if (CurrentApplication.Type == ApplicationType.BIP)
            {
                // A missing key gives null, turned into an empty string; the entry is added only
                // when the trimmed string is not empty and DataBaseExist confirms the database.
                var connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.PRIMARY_BIP_CONNECTION_STRING_KEY, null) ?? String.Empty).Trim();                
                if (!String.IsNullOrEmpty(connectionString) && DatabaseUtils.DataBaseExist(connectionString))
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodanie bazy [" + connectionString + "] do baz aktualizowanych");
                    Logger.Debug("Dodanie bazy [" + GetConnectionDescription(connectionString) + "] do baz aktualizowanych");
                    
                    connectionStrings.Add(connectionString);
                }
                
                // The secondary key follows the same rules, so an absent database is skipped
                // rather than failing.
                connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.SECONDARY_BIP_CONNECTION_STRING_KEY, null) ?? String.Empty).Trim();                
                if (!String.IsNullOrEmpty(connectionString) && DatabaseUtils.DataBaseExist(connectionString))
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodanie bazy [" + connectionString + "] do baz aktualizowanych");
                    Logger.Debug("Dodanie bazy [" + GetConnectionDescription(connectionString) + "] do baz aktualizowanych");

                    connectionStrings.Add(connectionString);
                }

                // The local key is the third and last candidate, checked the same way.
                connectionString = (AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.LOCAL_BIP_CONNECTION_STRING_KEY, null) ?? String.Empty).Trim();                
                if (!String.IsNullOrEmpty(connectionString) && DatabaseUtils.DataBaseExist(connectionString))
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodanie bazy [" + connectionString + "] do baz aktualizowanych");
                    Logger.Debug("Dodanie bazy [" + GetConnectionDescription(connectionString) + "] do baz aktualizowanych");

                    connectionStrings.Add(connectionString);
                }   
            }
            // Order is primary, secondary, local; callers process databases in that order.
            return connectionStrings;
        }

        /// <summary>
        /// Zwraca opis połączenia (serwer i baza) bez danych logowania - do użycia w logach.
        /// </summary>
        /// <param name="connectionString">Connection string do bazy</param>
        private static String GetConnectionDescription(String connectionString)
        {
            // Keeps only server and database so credentials never reach the log. Example: "Data
            // Source=srv;Initial Catalog=db;User ID=u;Password=p" gives "srv/db".
            try
            {
                // SqlConnectionStringBuilder throws for a malformed string, which the catch turns
                // into "?".
                var builder = new SqlConnectionStringBuilder(connectionString);
                return builder.DataSource + "/" + builder.InitialCatalog;
            }
            catch (Exception)
            {
                // Logging never fails because of a bad connection string.
                return "?";
            }
        }

        /// <summary>
        /// Funkcja odpowiednio kiernuje modułem ORM-a na odpowiednią bazę.
        /// </summary>
        /// <param name="connectionString">Connection string do właściwej bazy</param>
        private static void ChangeOrmDb(String connectionString)
        {
            // Sets the SQL Server 2005 compatibility level on every call, before the connection
            // strings change.
            Logger.Debug("ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005)");
            DbUtils.SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel.SqlServer2005);
            Logger.Debug("ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtils.ActualConnectionString = connectionString");
            // Both DbUtils and DbUtilsComPlus receive the string, so either path uses the same
            // database.
            DbUtils.ActualConnectionString = connectionString;
            Logger.Debug("ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.DbUtilsComPlus.ActualConnectionString = connectionString");
            // This is global state; it stays set after the update step returns.
            DbUtilsComPlus.ActualConnectionString = connectionString;
        }

        /// <summary>
        /// Creates the Version table in each listed database that lacks it.
        /// </summary>
        private static void CreateVersionTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);
            foreach (var connectionString in connectionStrings)
            {
                // Existing tables are left untouched, so the helper can run before every step.
                if (!DatabaseUtils.TableExistsInDatabase(connectionString, "Version"))
                {
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                    var dbConnection = new SqlConnection(connectionString);
                    try
                    {
                        dbConnection.Open();

                        // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                        ServerConnection serverConnection = new ServerConnection(dbConnection);
                        try
                        {
                            serverConnection.Connect();

                            // The script contains GO lines; SMO ServerConnection.ExecuteNonQuery
                            // splits the script at GO separators and runs each batch, which a
                            // plain SqlCommand would reject.
                            serverConnection.ExecuteNonQuery(

@"SET ANSI_NULLS ON
GO

SET QUOTED_IDENTIFIER ON
GO

CREATE TABLE [dbo].[Version]
(
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [Major] [int] NOT NULL,
    [Minor] [int] NOT NULL,
    [Patch] [int] NOT NULL,
    [Build] [int] NOT NULL,
    [InstallationDate] [datetime] NOT NULL,
    CONSTRAINT [PK_Version_1] PRIMARY KEY CLUSTERED 
    ( [ID] ASC ) WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]

GO");
                        }
                        finally
                        {
                            // Disconnects even when the script fails; the exception still
                            // propagates.
                            if (serverConnection != null) serverConnection.Disconnect();
                        }
                    }
                    finally
                    {
                        // Disposing the SqlConnection also closes it.
                        if (dbConnection != null) dbConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Creates the table that VersionUpdate230 writes the strong-password policy row into, only
        /// where it is absent.
        /// </summary>
        private static void CreateStrongPasswordPolicyTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);
            foreach (var connectionString in connectionStrings)
            {
                if (!DatabaseUtils.TableExistsInDatabase(connectionString, "StrongPasswordsPolicy"))
                {
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                    var dbConnection = new SqlConnection(connectionString);
                    try
                    {
                        dbConnection.Open();

                        // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                        ServerConnection serverConnection = new ServerConnection(dbConnection);
                        try
                        {
                            serverConnection.Connect();

                            // Also split at GO lines by ServerConnection.
                            serverConnection.ExecuteNonQuery(@"SET ANSI_NULLS ON
GO

SET QUOTED_IDENTIFIER ON
GO

CREATE TABLE [dbo].[StrongPasswordsPolicy]
(
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [PreviousForceStrongPasswordsValue] [int] NOT NULL,
    [ForceStrongPasswordsModificationDate] [datetime] NOT NULL,
    CONSTRAINT [PK_StrongPasswordsPolicy] PRIMARY KEY CLUSTERED 
    ( [ID] ASC ) WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]

GO");
                        }
                        finally
                        {
                            if (serverConnection != null) serverConnection.Disconnect();
                        }
                    }
                    finally
                    {
                        if (dbConnection != null) dbConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Creates NotificationTemplates only where it is absent, so the VersionUpdate250 inserts
        /// have a table to write to.
        /// </summary>
        private static void CreateNotificationsTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);
            foreach (var connectionString in connectionStrings)
            {
                if (!DatabaseUtils.TableExistsInDatabase(connectionString, "NotificationTemplates"))
                {
                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                    var dbConnection = new SqlConnection(connectionString);
                    try
                    {
                        dbConnection.Open();

                        // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                        ServerConnection serverConnection = new ServerConnection(dbConnection);
                        try
                        {
                            serverConnection.Connect();

                            // Runs the single-batch create statement together with its default
                            // constraints.
                            serverConnection.ExecuteNonQuery(ADD_NOTIFICATION_TEMPLATES_TABLE_QUERY);
                        }
                        finally
                        {
                            if (serverConnection != null) serverConnection.Disconnect();
                        }
                    }
                    finally
                    {
                        if (dbConnection != null) dbConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Creates the table in each database that lacks it; if any database got the table, every
        /// publication place prototype is then extended once through the modules.
        /// </summary>
        private static void CreatePublicationPlaceSequentialsTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);
            // Becomes true when at least one database received the new table.
            bool wasAdded = false;
            foreach (var connectionString in connectionStrings)
            {
                try
                {
                    // Any failure while checking or creating, in any database, is printed, logged
                    // and rethrown.
                    if (!DatabaseUtils.TableExistsInDatabase(connectionString, "PublicationPlaceSequentials"))
                    {
                        // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                        var dbConnection = new SqlConnection(connectionString);
                        try
                        {
                            dbConnection.Open();

                            // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                            ServerConnection serverConnection = new ServerConnection(dbConnection);
                            try
                            {
                                serverConnection.Connect();

                                // The ID column defaults to newid(), so rows can be inserted
                                // without supplying a key.
                                serverConnection.ExecuteNonQuery(
@"/****** Object:  Table [dbo].[PublicationPlaceSequentials]    Script Date: 01/09/2014 10:33:47 ******/
SET ANSI_NULLS ON
GO

SET QUOTED_IDENTIFIER ON
GO

CREATE TABLE [dbo].[PublicationPlaceSequentials](
	[ID] [uniqueidentifier] NOT NULL,
	[PublicationPlacePrototypeName] [nvarchar](max) NOT NULL,
	[PublicationPlacePrototypeShortcut] [nvarchar](max) NOT NULL,
	[PublicationPlaceAutoincrementFieldName] [nvarchar](max) NOT NULL,
	[IndexCondition] [nvarchar](max) NOT NULL,
	[IndexValue] [bigint] NOT NULL,
    [IndexValueState] [nvarchar](50) NOT NULL,
	CONSTRAINT [PK_PublicationPlaceSequentials] PRIMARY KEY CLUSTERED
	(
		[ID] ASC
	) WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

GO

SET ANSI_PADDING OFF
GO

ALTER TABLE [dbo].[PublicationPlaceSequentials] ADD  CONSTRAINT [DF_PublicationPlaceSequentials_ID]  DEFAULT (newid()) FOR [ID]
GO");
                            }
                            finally
                            {
                                if (serverConnection != null) serverConnection.Disconnect();
                            }
                        }
                        finally
                        {
                            if (dbConnection != null) dbConnection.Dispose();
                        }

                        // Set only after the create script finished without an exception.
                        wasAdded = true;
                    }
                }
                catch (Exception ex)
                {
                    // The rethrow stops the remaining databases and the prototype extension.
                    if (!runInSilentMode) System.Console.WriteLine("Błąd w trakcie dodawanie nowej tabeli [PublicationPlaceSequentials] do bazy danych:\n" + ex.Message);
                    Logger.Fatal("Błąd w trakcie dodawanie nowej tabeli [PublicationPlaceSequentials] do bazy danych:\n" + ex.Message, ex);
                    throw;
                }
            }

            // Skipped entirely when every database already had the table.
            if (wasAdded)
            {
                try
                {
                    if (!runInSilentMode) System.Console.WriteLine("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów.");
                    Logger.Debug("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów.");
                    List<PublicationPlacePrototypeVO> placesPrototypes = Modules.PublicationPlaces.GetPublicationPlacePrototypes().ToList();
                    foreach (var placePrototype in placesPrototypes)
                    {
                        // Each prototype is extended through the module, which works on the
                        // database the ORM currently points at.
                        Modules.PublicationPlaces.ExtendPublicationPlacePrototypeWithFieldsAndSeparators(placePrototype);
                    }

                    placesPrototypes = Modules.PublicationPlaces.GetPublicationPlacePrototypes().ToList();
                    if (!runInSilentMode) System.Console.WriteLine("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów zakończone POWODZENIEM.");
                    Logger.Debug("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów zakończone POWODZENIEM.");
                }
                catch (Exception ex)
                {
                    if (!runInSilentMode) System.Console.WriteLine("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów zakończone błędem: [" + ex.Message + "]");
                    // A failure in the extension is only logged, so the calling step continues.
                    Logger.Error("Rozbudowywanie prototypu miejsca publikacji o nowe pola, ich typy, zasady autoinkrementacji oraz więcej separatorów zakończone błędem: [" + ex.Message + "]", ex);
                }
            }
        }

        /// <summary>
        /// Adds the password-related User columns one by one, each only when absent.
        /// </summary>
        private static void AddFieldsToUserTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

            foreach (var connectionString in connectionStrings)
            {
                // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                var dbConnection = new SqlConnection(connectionString);
                try
                {
                    dbConnection.Open();

                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                    ServerConnection serverConnection = new ServerConnection(dbConnection);
                    try
                    {
                        serverConnection.Connect();

                        // Each check asks for one column in this database before its ALTER runs.
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "PasswordModificationDate"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_PASSWORD_MODIFICATION_DATE_TO_USER_TABLE_QUERY);
                        
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "ShouldChangePassword"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_SHOULD_CHANGE_PASSWORD_TO_USER_TABLE_QUERY);
                        
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "Salt"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_SALT_TO_USER_TABLE_QUERY);
                        
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "HashedPassword"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_HASHED_PASSWORD_TO_USER_TABLE_QUERY);
                        
                        // ResetPassword is the last of the five; the order does not matter since
                        // each is independent.
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "ResetPassword"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_RESET_PASSWORD_TO_USER_TABLE_QUERY);
                    }
                    finally
                    {
                        if (serverConnection != null) serverConnection.Disconnect();
                    }
                }
                finally
                {
                    if (dbConnection != null) dbConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds MetaDocument.Priority where absent; any failure is printed, logged and rethrown.
        /// </summary>
        private static void AddPriorityColumnToMetaDataTable(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

            foreach (var connectionString in connectionStrings)
            {
                try
                {
                    // The connection is opened only when the column is missing.
                    if(!DatabaseUtils.ColumnExistsInTable(connectionString, "MetaDocument", "Priority"))
                    {
                        // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                        var dbConnection = new SqlConnection(connectionString);
                        try
                        {
                            dbConnection.Open();

                            // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                            ServerConnection serverConnection = new ServerConnection(dbConnection);
                            try
                            {
                                serverConnection.Connect();

                                if (!runInSilentMode) System.Console.WriteLine("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument]");
                                Logger.Debug("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument] zapytaniem\r\n: " + ADD_COLUMN_PRIORITY_TO_META_DOCUMENT_TABLE_QUERY);

                                serverConnection.ExecuteNonQuery(ADD_COLUMN_PRIORITY_TO_META_DOCUMENT_TABLE_QUERY);

                                if (!runInSilentMode) System.Console.WriteLine("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument] zakończone POWODZENIEM.");
                                Logger.Debug("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument] zakończone POWODZENIEM.");
                            }
                            finally
                            {
                                if (serverConnection != null) serverConnection.Disconnect();
                            }
                        }
                        finally
                        {
                            if (dbConnection != null) dbConnection.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (!runInSilentMode) System.Console.WriteLine("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument] zakończone NIEPOWODZENIEM\r\n" + ex.Message);
                    Logger.Error("Dodawanie kolumny [Priority] do tabeli [dbo].[Metadocument] zakończone NIEPOWODZENIEM\r\n" + ex.Message, ex);
                    // The rethrow ends the schema checks and the step that called them.
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the Type columns on User and Role and ClientInstanceID on Token, each only when
        /// absent.
        /// </summary>
        private static void AddTypeColumnToUsersAndRolesTables(bool runInSilentMode)
        {
            var connectionStrings = CollectConnectionStringsToUpdate(runInSilentMode);

            foreach (var connectionString in connectionStrings)
            {
                // inicjalizacja połączeń do tej samej bazy co sollalorAdmin
                var dbConnection = new SqlConnection(connectionString);
                try
                {
                    dbConnection.Open();

                    // inicjalizacja połączeń do tej samej bazy co sollalorAdmin, za serwer służy obiekt dziedziczący po Connection ale zmodyfikowany dla ułatwienia - to jest globalne połączenie dla obiektu
                    ServerConnection serverConnection = new ServerConnection(dbConnection);
                    try
                    {
                        serverConnection.Connect();
                        
                        // przechowanie informacji na temat typów dla Usera i Role
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "User", "Type"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_TYPE_TO_USER_TABLE_QUERY);

                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "Role", "Type"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_TYPE_TO_ROLE_TABLE_QUERY);

                        // The Token column is added here too; its default fills existing rows with
                        // N'old'.
                        if (!DatabaseUtils.ColumnExistsInTable(connectionString, "Token", "ClientInstanceID"))
                            serverConnection.ExecuteNonQuery(ADD_COLUMN_CLIENT_INSTANCE_ID_TO_TOKEN_TABLE_QUERY);
                    }
                    finally
                    {
                        if (serverConnection != null) serverConnection.Disconnect();
                    }
                }
                finally
                {
                    if (dbConnection != null) dbConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Metoda dostosowująca strukturę bazy danych do bieżącej wersji GARRIZA - dodaje brakujące kolumny i tabele w schemacie.
        /// </summary>
        /// <param name="runInSilentMode">silent mode</param>
        private static void KeepDatabaseCompatibilWithEntities(bool runInSilentMode)
        {
            // Each helper below gathers its own connection list, so the databases are re-listed
            // for every helper on every call.
            Logger.Debug("START > KeepDatabaseCompatibilWithEntities(bool runInSilentMode) : runInSilentMode == " + runInSilentMode);

            // Runs column additions first, then table creations; a rethrown failure in an earlier
            // helper stops the later ones.
            AddPriorityColumnToMetaDataTable(runInSilentMode);
            AddFieldsToUserTable(runInSilentMode);
            AddTypeColumnToUsersAndRolesTables(runInSilentMode);
            CreateVersionTable(runInSilentMode);
            CreateStrongPasswordPolicyTable(runInSilentMode);
            CreateNotificationsTable(runInSilentMode);
            CreatePublicationPlaceSequentialsTable(runInSilentMode);
            
            Logger.Debug("END > KeepDatabaseCompatibilWithEntities(bool runInSilentMode) : runInSilentMode == " + runInSilentMode);
        }

        /// <summary>
        /// Called at the start of every update step, so schema checks and the cache refresh run
        /// once per step invoked.
        /// </summary>
        private static void InitUpdateFunction(String fromVersion, String toVersion, bool runInSilentMode)
        {
            if (!runInSilentMode) System.Console.WriteLine("Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion );
            Logger.Debug("Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion );

            // Schema checks run before the cache refresh.
            KeepDatabaseCompatibilWithEntities(runInSilentMode);

            Logger.Debug("Czyszczenie cache-a");
            // A new facade performs a full cache refresh after the schema is adjusted.
            var service = new ServiceFacade();
            service.FullRefreshCache();
        }

        /// <summary>
        /// With no exception the success message is written; otherwise the error is logged with its
        /// stack trace and the caller rethrows.
        /// </summary>
        private static void EndUpdateFunction(String fromVersion, String toVersion, bool runInSilentMode, Exception ex = null)
        {
            if (ex == null)
            {
                if (!runInSilentMode) System.Console.WriteLine( "Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion + " zakończona POWODZENIEM" );
                Logger.Debug("Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion + " zakończona POWODZENIEM");
            }
            else
            {
                // The console message includes only the exception text; the log gets the full
                // exception.
                if (!runInSilentMode) System.Console.WriteLine("Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion + " zakończona NIEPOWODZENIEM\r\n" + ex.Message );
                Logger.Error("Aktualizacja GARRIZA z wersji " + fromVersion + " do wersji " + toVersion + " zakończona NIEPOWODZENIEM\r\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Pairs the document prototype and the draft prototype that share a secondary type, so
        /// VersionUpdate29032 can give both the same priority.
        /// </summary>
        private class MetaDocumentPair
        {
            public MetaDocumentEntity DocumentPrototype { get; set; }
            public MetaDocumentEntity ProjectPrototype { get; set; }

            /// <summary>
            /// A null prototype leaves the pair unchanged.
            /// </summary>
            public void Fill(MetaDocumentEntity prototype)
            {
                if (prototype != null)
                {
                    // Any primary type other than SollalorDocumentPrototype counts as the draft prototype.
                    // A later prototype of the same kind replaces the earlier one.
                    if (prototype.PrimaryType == (int) MetaDocumentType.SollalorDocumentPrototype)
                        DocumentPrototype = prototype;
                    else
                        ProjectPrototype = prototype;
                }
            }

            /// <summary>
            /// Puts the first prototype in its slot; a null prototype returns null.
            /// </summary>
            public static MetaDocumentPair Create(MetaDocumentEntity prototype)
            {
                if (prototype != null)
                {
                    if (prototype.PrimaryType == (int)MetaDocumentType.SollalorDocumentPrototype)
                        return new MetaDocumentPair { DocumentPrototype = prototype };
                    else
                        return new MetaDocumentPair { ProjectPrototype = prototype };
                }
                else return null;
            }
        }

        /// <summary>
        /// Signature of every registered update step; the flag suppresses console output while
        /// logging continues.
        /// </summary>
        public delegate void VersionUpdate(bool runInSilentMode);
    }
}
