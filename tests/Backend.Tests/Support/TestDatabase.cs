using System.Collections.Generic;
using System.Configuration;
using Npgsql;

namespace Backend.Tests.Support
{
    /// <summary>The PostgreSQL database that .ci/start-db creates and loads with WK.SOLLALOR.sql.</summary>
    public static class TestDatabase
    {
        /// <summary>The test App.config's Main.ConnectionString.</summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["Main.ConnectionString"]; }
        }

        /// <summary>Empties every table of schema dbo and restarts the identity columns, so a database test starts clean.</summary>
        public static void Reset()
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                var tables = new List<string>();
                using (var select = new NpgsqlCommand("SELECT tablename FROM pg_tables WHERE schemaname = 'dbo'", connection))
                using (var reader = select.ExecuteReader())
                    while (reader.Read())
                        tables.Add("\"dbo\".\"" + reader.GetString(0).Replace("\"", "\"\"") + "\"");
                if (tables.Count == 0)
                    return;
                using (var truncate = new NpgsqlCommand("TRUNCATE " + string.Join(", ", tables) + " RESTART IDENTITY CASCADE", connection))
                    truncate.ExecuteNonQuery();
            }
        }
    }
}
