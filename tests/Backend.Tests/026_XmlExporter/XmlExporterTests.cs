/*
 * Runs XmlExporter.exe as a separate process against the test database. Each test writes its rows
 * with plain SQL, installs the program with a config that points at the same connection string,
 * and checks the console output and the files it writes. The tests cover a full export that
 * appends when run again, the phrase tree printed with -p, and help printed with -h.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Backend.Tests.Support;
using Npgsql;
using Xunit;

namespace Backend.Tests.XmlExporter
{
    public class XmlExporterTests
    {
        private const string Exe = "XmlExporter.exe";
        private static readonly string ConnectionString = ConfigurationManager.AppSettings["MainConnectionString"];

        private static void Execute(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        // An Item Key/Value as 022's ComplexDictionary.Encode writes it: one char per BinaryFormatter byte.
        // PostgreSQL text cannot hold NUL: the ORM stand-in stores it as U+F000, which the exporter's (byte) cast reads as 0.
        private static string Encode(object value)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, value);
            return new string(stream.ToArray().Select(b => b == 0 ? '\uF000' : (char)b).ToArray());
        }

        /// <summary>
        /// Key and Value are stored exactly as given, so the caller decides whether they are
        /// encoded.
        /// </summary>
        private static Guid AddItem(Guid dictionary, string key, string value)
        {
            var id = Guid.NewGuid();
            Execute("INSERT INTO \"dbo\".\"Item\" (\"ID\", \"DictionaryID\", \"Key\", \"Value\") VALUES (@p0, @p1, @p2, @p3)", id, dictionary, key, value);
            return id;
        }

        private static Guid AddDictionary(string name)
        {
            var id = Guid.NewGuid();
            Execute("INSERT INTO \"dbo\".\"Dictionary\" (\"ID\", \"Name\", \"IsReadOnly\") VALUES (@p0, @p1, @p2)", id, name, 1);
            return id;
        }

        private static string Install()
        {
            var dir = ProgramRunner.Install(Exe);
            // The connection string is XML-escaped because characters such as & or quotes in it
            // would break the attribute.
            File.WriteAllText(Path.Combine(dir, Exe + ".config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <connectionStrings>\n" +
                "    <add name=\"XmlExporter.Properties.Settings.Sollalor20ConnectionString\" connectionString=\"" +
                System.Security.SecurityElement.Escape(ConnectionString) + "\" />\n  </connectionStrings>\n</configuration>\n");
            return dir;
        }

        [Fact]
        public void ExportsEveryTableAndAFileRunAgainAppendsToTheOutputFile()
        {
            // The database is reset so the export holds only the rows written below.
            TestDatabase.Reset();
            var dictionary = AddDictionary("Słownik");
            AddItem(dictionary, Encode("klucz"), Encode("wartosc"));
            // A key that is not encoded and a null value, which the export must still get through.
            AddItem(dictionary, "not encoded", null);
            // Text is escaped for XML, and a serialized value keeps its Polish letters.
            AddDictionary("Akty & <uchwały>");
            AddItem(dictionary, Encode("gmina"), Encode("zażółć"));
            var file = Guid.NewGuid();
            Execute("INSERT INTO \"dbo\".\"File\" (\"ID\", \"Name\", \"Data\", \"Date\") VALUES (@p0, @p1, @p2, @p3)", file, "a.txt", new byte[] { 1, 2, 3 }, new DateTime(2013, 7, 24));

            var dir = Install();
            var output = Path.Combine(dir, "database.xml");
            var result = ProgramRunner.Run(dir, Exe, "-f \"" + output + "\"");
            Assert.Contains("Eksport bazy danych zakończył się powodzeniem.", result.Output);
            Assert.Contains("<DictionaryList>", result.Output);
            Assert.Contains("<Name>\nSłownik\n</Name>", result.Output);
            Assert.Contains("<string>klucz</string>", result.Output);
            Assert.Contains("<string>wartosc</string>", result.Output);
            Assert.Contains("<Name>\nAkty &amp; &lt;uchwały&gt;\n</Name>", result.Output);
            Assert.Contains("<string>zażółć</string>", result.Output);
            // Expects a Key element whose content is an empty line followed by spaces only.
            Assert.Matches("<Key>\n\n *\n</Key>", result.Output);
            Assert.Contains("<VersionList>", result.Output);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(dir, file + "__a.txt")));

            // The second run meets the File.Data file it wrote before and still finishes, appending to the output.
            result = ProgramRunner.Run(dir, Exe, "-f \"" + output + "\"");
            Assert.Contains("Eksport bazy danych zakończył się powodzeniem.", result.Output);
            var text = File.ReadAllText(output);
            // Splitting on a marker and subtracting one counts its occurrences. Two copies show
            // the second run appended to the file instead of replacing it.
            Assert.Equal(2, text.Split(new[] { "<ItemList>" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, text.Split(new[] { "<string>klucz</string>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void PrintsThePhraseTreeOnlyWithP()
        {
            TestDatabase.Reset();
            var dictionary = AddDictionary("ELDETEC.SOLLALOR.Phrases");
            // Each key is the PhraseVO type name followed directly by a backslash path.
            foreach (var path in new[] { @"Hasła\Prawo\Karne", @"Hasła\Finanse", @"Hasła\Prawo\Cywilne" })
                AddItem(dictionary, Encode("ELDETEC.SOLLALOR.Service.VO.PhraseVO" + path), null);
            // A key without that prefix.
            AddItem(dictionary, Encode("no phrase"), null);

            var result = ProgramRunner.Run(Install(), Exe, "-p");
            Assert.Contains("> Export struktury haseł", result.Output);
            var lines = result.Output.Split('\n').Where(l => l.StartsWith("Hasła")).ToArray();
            // The tree is sorted and includes parent nodes ("Hasła", "Hasła\Prawo") that were
            // never stored as keys.
            Assert.Equal(new[] { "Hasła", @"Hasła\Finanse", @"Hasła\Prawo", @"Hasła\Prawo\Cywilne", @"Hasła\Prawo\Karne" }, lines);
            // With -p only the tree is printed and no export is made.
            Assert.DoesNotContain("<ItemList>", result.Output);
        }

        [Fact]
        public void PrintsHelpAndExportsNothingWithH()
        {
            // The database is not reset here, because with -h the program shows help and exports
            // nothing, even when -p is also given.
            var result = ProgramRunner.Run(Install(), Exe, "-p -h");
            Assert.Contains("Aplikacja służy do zrzucenia bazy danych do pliku xml.", result.Output);
            Assert.DoesNotContain("> Export", result.Output);
            Assert.Equal(0, result.ExitCode);
        }
    }
}
