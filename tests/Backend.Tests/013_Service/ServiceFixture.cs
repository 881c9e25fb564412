using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Backend.Tests.Support;
using Lucene.Net.Analysis.Core;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Util;
using ELDETEC.Savant.Security;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>
    /// The service layer as the programs start it: 008 Setup installs the database
    /// (Initializer.Initialize: Clean, then Setup with relations, fields, types, users, roles,
    /// publication places and kinds), 016's Global.asax runs Initializer.DoNothing() and makes a
    /// ServiceFacade, and a client logs in (007 GatewayStarter) as the Admin the install creates.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public readonly ServiceFacade Service;

        public ServiceFixture()
        {
            var root = ConfigurationManager.AppSettings["RootPath"];
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(ConfigurationManager.AppSettings["TempPath"]);
            WriteSynonyms(ConfigurationManager.AppSettings["LuceneIndexDir"], new[] { "budżet", "budżetu", "budżetem" });
            InstallSchema();

            Initializer.Initialize();
            Initializer.DoNothing();
            Service = new ServiceFacade();
            Login("Admin", "Admin");
        }

        /// <summary>A new database as 008 Setup makes one: schema dbo from WK.SOLLALOR.sql (with its notification templates).</summary>
        private static void InstallSchema()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "WK.SOLLALOR.sql"))) dir = dir.Parent;
            using (var connection = new Npgsql.NpgsqlConnection(TestDatabase.ConnectionString))
            {
                connection.Open();
                var script = "DROP SCHEMA IF EXISTS dbo CASCADE;\n" + File.ReadAllText(Path.Combine(dir.FullName, "WK.SOLLALOR.sql"));
                using (var command = new Npgsql.NpgsqlCommand(script, connection)) command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The synonym index a deployment brings at LuceneIndexDir (020's FlexEngine reads it; nothing
        /// in the code builds it): one entry per word, its forms in LUC_SYN; it replaces the one there.
        /// </summary>
        internal static void WriteSynonyms(string directory, params string[][] words)
        {
            var config = new IndexWriterConfig(LuceneVersion.LUCENE_48, new KeywordAnalyzer()) { OpenMode = OpenMode.CREATE };
            using (var writer = new IndexWriter(Lucene.Net.Store.FSDirectory.Open(directory), config))
            {
                foreach (var forms in words)
                {
                    var entry = new Document();
                    foreach (var form in forms) entry.Add(new StringField("LUC_SYN", form, Field.Store.YES));
                    writer.AddDocument(entry);
                }
            }
        }

        public void Login(string login, string password)
        {
            new GatewayStarter().Login(login, password, 3600, false);
        }

        /// <summary>A new document of the type with the given field values (by field name); its yes/no fields are false, as the client sends them.</summary>
        public MetaDocumentVO NewDocument(MetaDocumentTypeVO type, Dictionary<string, object> values)
        {
            var document = new MetaDocumentVO { Type = type, Fields = new List<DefinedFieldVO>() };
            foreach (var field in Service.GetAssignedDefinedFields(type))
            {
                object value;
                if (values.TryGetValue(field.Prototype.Name, out value) || field.Prototype.Type == DefinedFieldType.Boolean)
                    document.Fields.Add(new DefinedFieldVO { AssignedDefinedField = field, Value = value ?? false });
            }
            return document;
        }

        public static readonly MetaDocumentTypeVO Resolution = new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, "Uchwała");

        /// <summary>Saves a resolution ("Uchwała", installed) in the place (default: the installed "Niepublikowane"), with any further field values.</summary>
        public MetaDocumentVO SaveResolution(string title, string year, string number, DateTime date, PublicationPlacePrototypeVO place = null, Dictionary<string, object> values = null)
        {
            var document = NewDocument(Resolution, new Dictionary<string, object>(values ?? new Dictionary<string, object>())
            {
                { "Tytuł", title },
                { "Miejsce publikacji", new PublicationPlaceVO { Prototype = place ?? Service.GetPublicationPlacePrototypes().Single(p => p.Name == "Niepublikowane"), FieldValue1 = year, FieldValue2 = number, FieldValue3 = "1" } },
                { "Data dokumentu", Date(date.Year, date.Month, date.Day) },
            });
            return Service.SaveMetaDocument(document, false);
        }

        public static IntervalVO Date(int year, int month, int day)
        {
            return new IntervalVO { From = new DateVO(new DateTime(year, month, day)) };
        }

        public void Dispose()
        {
            try { new GatewayStarter().Logout(); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
