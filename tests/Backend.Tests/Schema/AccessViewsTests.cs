/*
 * Checks three database views that turn users, roles, tasks and resources into rights rows. The
 * test fills the tables directly with parameterised SQL, gives one active user three role
 * assignments (current, expired and not yet started) and gives one inactive user a current
 * assignment. It then reads each view as pipe-joined strings, where only the active user's current
 * assignment may appear; each role grants different allow bits, so any leaked row would show which
 * role it came from.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Support;
using Npgsql;
using Xunit;

namespace Backend.Tests.Schema
{
    /// <summary>The access views of WK.SOLLALOR.sql: what the Gateway reads to decide a user's rights.</summary>
    public class AccessViewsTests
    {
        /// <summary>
        /// Created once per process; the expected rows are built from these ids.
        /// </summary>
        private static readonly Guid Active = Guid.NewGuid(), Inactive = Guid.NewGuid();
        private static readonly Guid LiveRole = Guid.NewGuid(), ExpiredRole = Guid.NewGuid(), FutureRole = Guid.NewGuid();
        private static readonly Guid Task = Guid.NewGuid(), Resource = Guid.NewGuid();

        private static void Execute(NpgsqlConnection connection, string sql, params object[] values)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        private static List<string> Rows(NpgsqlConnection connection, string view, string columns)
        {
            var rows = new List<string>();
            // Each row becomes its column values joined with "|", in the order of the columns
            // list, so whole rows compare as strings.
            using (var command = new NpgsqlCommand("SELECT " + columns + " FROM \"dbo\".\"" + view + "\"", connection))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(string.Join("|", values));
                }
            return rows;
        }

        [Fact]
        public void AccessViewsGiveTheRightsOfActiveUsersThroughRolesWhoseAssignmentIsCurrent()
        {
            // Reset first so the views see only the rows inserted here.
            TestDatabase.Reset();
            // Assignment dates are relative to now: the live one began a day ago with no end, the
            // expired one ended a day ago, and the future one starts tomorrow.
            var now = DateTime.Now;
            using (var connection = new NpgsqlConnection(TestDatabase.ConnectionString))
            {
                connection.Open();
                foreach (var user in new[] { new object[] { Active, "alice", 1 }, new object[] { Inactive, "bob", 0 } })
                    Execute(connection, "INSERT INTO \"dbo\".\"User\" (\"ID\", \"Login\", \"IsActive\", \"IsAnonymous\") VALUES (@p0, @p1, @p2, 0)", user);
                Execute(connection, "INSERT INTO \"dbo\".\"Task\" (\"ID\", \"Name\") VALUES (@p0, 'Editing')", Task);
                Execute(connection, "INSERT INTO \"dbo\".\"Resource\" (\"ID\", \"Type\", \"SecondaryID\") VALUES (@p0, 'CUSTOM', 'doc-1')", Resource);
                // Links the single task to the single resource; the via-task row below carries
                // both of them.
                Execute(connection, "INSERT INTO \"dbo\".\"ResourcesInTasks\" VALUES (@p0, @p1)", Task, Resource);
                // Each role grants its own bits, so a row that leaks through shows which role it came from.
                var roles = new[] {
                    new object[] { LiveRole, 1, now.AddDays(-1), null },
                    new object[] { ExpiredRole, 2, now.AddDays(-2), now.AddDays(-1) },
                    new object[] { FutureRole, 4, now.AddDays(1), null } };
                foreach (var role in roles)
                {
                    Execute(connection, "INSERT INTO \"dbo\".\"Role\" (\"ID\", \"Name\") VALUES (@p0, 'role')", role[0]);
                    // Task grants carry deny value 8 and resource grants 16, so each expected row
                    // shows which table it came from.
                    Execute(connection, "INSERT INTO \"dbo\".\"TasksInRoles\" VALUES (@p0, @p1, @p2, 8)", role[0], Task, role[1]);
                    Execute(connection, "INSERT INTO \"dbo\".\"ResourcesInRoles\" VALUES (@p0, @p1, @p2, 16)", role[0], Resource, role[1]);
                    Execute(connection, "INSERT INTO \"dbo\".\"UsersInRoles\" VALUES (@p0, @p1, @p2, @p3)", role[0], Active, role[2], role[3]);
                }
                // The inactive user holds the live role as well, so its absence from every view
                // comes from IsActive being 0.
                Execute(connection, "INSERT INTO \"dbo\".\"UsersInRoles\" VALUES (@p0, @p1, @p2, NULL)", LiveRole, Inactive, now.AddDays(-1));

                // One row per view, with allow type 1 from LiveRole only; the expired role (2),
                // the future role (4) and the inactive user leave no row.
                Assert.Equal(new[] { "Editing|" + Active + "|1|8" },
                    Rows(connection, "UserToTaskAccess", "\"TaskName\", \"UserToken\", \"AllowType\", \"DenyType\""));
                Assert.Equal(new[] { Active + "|1|16|CUSTOM|doc-1" },
                    Rows(connection, "UserToResourceViaRoleAccess", "\"UserToken\", \"AllowType\", \"DenyType\", \"ResourceType\", \"ResourceSecondaryID\""));
                Assert.Equal(new[] { Active + "|Editing|1|8|CUSTOM|doc-1" },
                    Rows(connection, "UserToResourceViaTaskAccess", "\"UserToken\", \"TaskName\", \"AllowType\", \"DenyType\", \"ResourceType\", \"ResourceSecondaryID\""));
            }
        }
    }
}
