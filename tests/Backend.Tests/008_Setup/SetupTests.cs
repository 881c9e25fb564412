/*
 * Runs the Setup program as a separate process with various switches. It checks the exit status,
 * the printed output, and what the program changed in the database and files shared with the
 * service fixture. Run installs the program once per process and copies the test settings into its
 * configuration for every key that both files have, then reuses that install. The helpers make
 * temporary folders, with or without a licence file, and save documents with stored files through
 * the fixture's service, so that the index and extension switches have data to find.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Backend.Tests.Service;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Management;
using ELDETEC.SOLLALOR.Service.VO;
using Xunit;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;

namespace Backend.Tests.Setup
{
    /// <summary>
    /// 008 Setup as an administrator runs it (with -s, silent, where the output is not read), on the
    /// database the service fixture has installed (Initializer.Initialize, as -i does after creating
    /// the database), with its App.config given the tests' settings (database, folders, Lucene index).
    /// </summary>
    [Collection("Service")]
    public class SetupTests
    {
        private const string Exe = "ELDETEC.SOLLALOR.Setup.exe";
        /// <summary>
        /// Null until the first Run. It is static, so every test in the process reuses one install
        /// and its configuration.
        /// </summary>
        private static string Dir;
        private readonly ServiceFixture fixture;

        public SetupTests(ServiceFixture fixture) { this.fixture = fixture; }

        private static string Root { get { return ConfigurationManager.AppSettings["RootPath"]; } }

        /// <summary>Runs Setup; on Linux its exit status is the result code &amp; 255.</summary>
        private static ProgramRunner.Result Run(string arguments)
        {
            if (Dir == null)
            {
                var dir = ProgramRunner.Install(Exe);
                var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Exe + ".config"));
                // Keys missing from the tests' configuration keep the program's own values.
                foreach (var setting in config.Root.Element("appSettings").Elements("add"))
                {
                    var value = ConfigurationManager.AppSettings[(string)setting.Attribute("key")];
                    if (value != null) setting.SetAttributeValue("value", value);
                }
                config.Save(Path.Combine(dir, Exe + ".config"));
                Dir = dir;
            }
            return ProgramRunner.Run(Dir, Exe, arguments);
        }

        private static void AssertCode(int code, ProgramRunner.Result result)
        {
            // Only the low eight bits of the code survive, so the code -1400 is expected as status
            // 136.
            Assert.True((code & 255) == result.ExitCode, "expected " + code + ", got status " + result.ExitCode + ":\n" + result.Output);
        }

        private static string Folder(string licence)
        {
            // Each call makes a new folder, so runs don't see each other's files, and a null
            // licence leaves the folder without license.xml.
            var dir = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (licence != null) File.WriteAllText(Path.Combine(dir, "license.xml"), licence);
            return dir;
        }

        /// <summary>A file as the upload page stores it (013 drops list entries without an extension), as a file field's value.</summary>
        private static List<FileInfoVO> StoredFile(string name, string text)
        {
            // The extension is stored without its dot and with its case kept, so "plan.PDF" gives
            // "PDF". Saving writes the file row, so its id can be referenced.
            var file = new FileEntity { Name = name, Extension = Path.GetExtension(name).TrimStart('.'), Data = System.Text.Encoding.UTF8.GetBytes(text), Date = DateTime.Now };
            file.Save();
            return new List<FileInfoVO> { new FileInfoVO { ID = file.Id, Name = name } };
        }

        private MetaDocumentVO SaveDocument(string title, string number, Dictionary<string, object> files)
        {
            var s = fixture.Service;
            var values = new Dictionary<string, object>
            {
                { "Tytuł", title },
                { "Miejsce publikacji", new PublicationPlaceVO { Prototype = s.GetPublicationPlacePrototypes().Single(p => p.Name == "Niepublikowane"), FieldValue1 = "2016", FieldValue2 = "8", FieldValue3 = number } },
                { "Data dokumentu", ServiceFixture.Date(2016, 8, 1) },
            };
            // The file fields are added to the fixed title, place and date, and a key that is
            // already present would make Add throw.
            foreach (var file in files) values.Add(file.Key, file.Value);
            return s.SaveMetaDocument(fixture.NewDocument(new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, "Uchwała"), values), false);
        }

        [Fact]
        public void Help_lists_the_switches()
        {
            // Without -s the output is printed, so the help text and the result code line can be
            // read.
            var result = Run("-h");
            Assert.Contains("Wykryto typ aplikacji: \"SOLLALOR\"", result.Output);
            Assert.Contains("-cap NewPassword", result.Output);
            Assert.Contains("-clv NewGarrizaVersion AppRoot", result.Output);
            Assert.Contains("Rezultat zwracany przez setup: 0", result.Output);
            AssertCode(0, result);
        }

        [Fact]
        public void A_drop_that_fails_ends_the_run_with_its_code()
        {
            // Here -d stops at the SqlClient connection on the PostgreSQL connection string: -i must not run.
            var result = Run("-d -i -s");
            // The expected status is the drop's code, not the code of a later step.
            AssertCode(-1400, result);
        }

        [Fact]
        public void Licence_check_refuses_bad_arguments_a_missing_and_a_damaged_licence()
        {
            // A two-part version is refused as a bad argument, a folder without a licence gives
            // -2300, and unreadable licence text gives -2400.
            AssertCode(-2200, Run("-clv 2.5 -s"));
            AssertCode(-2300, Run("-clv 2.5.1 " + Folder(null) + " -s"));
            AssertCode(-2400, Run("-clv 2.5.1 " + Folder("not a licence") + " -s"));

            // Without a folder the licence is RootPath's license.xml: the file checked is the file read.
            var licence = Path.Combine(Root, "license.xml");
            // The file is deleted first so the missing case is certain. It is deleted again in
            // finally so that later runs find no damaged licence.
            File.Delete(licence);
            AssertCode(-2300, Run("-clv 2.5.1 -s"));
            File.WriteAllText(licence, "not a licence");
            try { AssertCode(-2400, Run("-clv 2.5.1 -s")); }
            finally { File.Delete(licence); }
        }

        [Fact]
        public void Imported_users_log_in_with_their_login_as_password()
        {
            var file = Path.Combine(Folder(null), "users.txt");
            // The blank line is skipped and the spaces around the second login are dropped. The
            // role name is matched whatever its case, and a sixth field adds a second role.
            File.WriteAllText(file, "jan.kowalski;Jan;Kowalski;jan@example.com;Redaktor\n\n Łukasz Nowak ;Łukasz;Nowak;lukasz@example.com;redaktor;Kancelaria;\n");

            AssertCode(0, Run("-u " + file + " -s"));

            // Each imported user's password is its login.
            new GatewayStarter().Login("jan.kowalski", "jan.kowalski");
            Assert.Equal("jan.kowalski", AppContext.CurrentLoggedUserWithoutDomain);
            new GatewayStarter().Login("Lukasz_Nowak", "Lukasz_Nowak"); // the login without Polish letters and spaces
            Assert.Equal(new[] { "Kancelaria", "Redaktor", "Wszyscy" }, new GatewayInfo().GetUserRoles("Lukasz_Nowak").OrderBy(r => r));

            // A line with fewer than four fields stops the import; the users before it stay.
            File.WriteAllText(file, "anna;Anna;Nowak;anna@example.com\npiotr;Piotr;Nowak\newa;Ewa;Nowak;ewa@example.com\n");
            // The second line has only three fields, and -1100 is the status of that stop.
            AssertCode(-1100, Run("-u " + file + " -s"));
            var logins = new GatewayInfo().GetUsers().Select(u => u.Login).ToList();
            Assert.Contains("anna", logins);
            Assert.DoesNotContain("piotr", logins);
            Assert.DoesNotContain("ewa", logins);
            // The logins above changed the current user, so the fixture's administrator is logged
            // in again for the later tests.
            fixture.Login("Admin", "Admin");
        }

        [Fact]
        public void Rebuilt_index_finds_a_saved_document_by_its_text()
        {
            var saved = SaveDocument("Uchwała o kanalizacji", "21", new Dictionary<string, object> { { "Treść dokumentu", StoredFile("tresc.txt", "Budowa kanalizacji deszczowej na osiedlu Zielonym") } });
            var index = ConfigurationManager.AppSettings["LuceneSollalorIndexDir"];
            // Deleting the index first means that an index found after -l was rebuilt by that run.
            Directory.Delete(index, true);

            AssertCode(0, Run("-l -s"));

            Assert.True(Directory.Exists(index));
            // The synonym pair lets the query "deszczowy" match the word "deszczowej" in the
            // stored text.
            ServiceFixture.WriteSynonyms(ConfigurationManager.AppSettings["LuceneIndexDir"], new[] { "deszczowy", "deszczowej" });
            var found = fixture.Service.GetMetaDocuments(new FilterCarrierVO { FilesQuery = "deszczowy" });
            // Only the saved document is found, through the text of its stored file.
            Assert.Equal(new[] { saved.ID }, found.Select(d => d.ID));
        }

        [Fact]
        public void Documents_with_a_file_of_the_extension_are_listed()
        {
            // Three documents are saved: a PDF with an upper-case extension in the content field,
            // a PDF among the attachments, and a text file.
            SaveDocument("Uchwała z planem", "31", new Dictionary<string, object> { { "Treść dokumentu", StoredFile("plan.PDF", "plan") } });
            SaveDocument("Uchwała z mapą", "32", new Dictionary<string, object> { { "Załączniki", StoredFile("mapa.pdf", "mapa") } });
            SaveDocument("Uchwała z opisem", "33", new Dictionary<string, object> { { "Treść dokumentu", StoredFile("opis.txt", "opis") } });

            var result = Run("-ext .pdf");

            // Both PDF documents are listed, whatever the case of the extension and whichever file
            // field holds them, and the text document is not.
            Assert.Contains("[Uchwała z planem]", result.Output);
            Assert.Contains("[Uchwała z mapą]", result.Output);
            Assert.DoesNotContain("[Uchwała z opisem]", result.Output);
            AssertCode(0, result);
        }
    }
}
