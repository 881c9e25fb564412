// Typed DataSet of the pre-2.3 [dbo].[User] table (the one that still has the plain [Password]
// column), used by Updater.VersionUpdate230 to hash the passwords before the column is dropped.
// Only the members that step uses: the User table, its rows and a table adapter that fills the
// table and writes the hashed passwords back on the SqlConnection the step gives it.
using System;
using System.Data;
using System.Data.SqlClient;

namespace ELDETEC.SOLLALOR.Updater.Datasets
{
    public partial class UserMigration22To23Dataset : DataSet
    {
        /// <summary>
        /// Created once in the constructor and added to Tables; the User property hands out this
        /// same instance.
        /// </summary>
        private UserDataTable tableUser;

        public UserMigration22To23Dataset()
        {
            DataSetName = "UserMigration22To23Dataset";
            tableUser = new UserDataTable();
            Tables.Add(tableUser);
        }

        public UserDataTable User
        {
            get { return tableUser; }
        }

        public partial class UserDataTable : TypedTableBase<UserRow>
        {
            public UserDataTable()
            {
                TableName = "User";
                // ID must be non-null and is the primary key; the update command matches rows on
                // its original value.
                var id = new DataColumn("ID", typeof(Guid)) { AllowDBNull = false };
                Columns.Add(id);
                Columns.Add(new DataColumn("Login", typeof(string)));
                Columns.Add(new DataColumn("Password", typeof(string)));
                Columns.Add(new DataColumn("Salt", typeof(byte[])));
                Columns.Add(new DataColumn("HashedPassword", typeof(byte[])));
                // ResetPassword is the other non-null column, so its getter can cast directly.
                Columns.Add(new DataColumn("ResetPassword", typeof(int)) { AllowDBNull = false });
                Columns.Add(new DataColumn("PasswordModificationDate", typeof(DateTime)));
                PrimaryKey = new[] { id };
            }

            /// <summary>
            /// These three overrides make the table create UserRow objects, so its rows and NewRow
            /// come back typed; CreateInstance also serves Clone and Copy.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new UserDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(UserRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserRow(builder);
            }
        }

        public partial class UserRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRowFromBuilder.
            /// </summary>
            internal UserRow(DataRowBuilder rb) : base(rb) { }

            public Guid ID
            {
                get { return (Guid)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string Login
            {
                get { return this["Login"] as string; }
                // Nullable columns store DBNull for null, and the as-cast reads DBNull back as
                // null.
                set { this["Login"] = (object)value ?? DBNull.Value; }
            }

            public string Password
            {
                get { return this["Password"] as string; }
                set { this["Password"] = (object)value ?? DBNull.Value; }
            }

            public byte[] Salt
            {
                get { return this["Salt"] as byte[]; }
                set { this["Salt"] = (object)value ?? DBNull.Value; }
            }

            public byte[] HashedPassword
            {
                get { return this["HashedPassword"] as byte[]; }
                set { this["HashedPassword"] = (object)value ?? DBNull.Value; }
            }

            public int ResetPassword
            {
                get { return (int)this["ResetPassword"]; }
                set { this["ResetPassword"] = value; }
            }

            public DateTime PasswordModificationDate
            {
                // The column allows DBNull; reading this property on such a row throws
                // InvalidCastException.
                get { return (DateTime)this["PasswordModificationDate"]; }
                set { this["PasswordModificationDate"] = value; }
            }
        }
    }
}

// The adapters' namespace is the one Updater.cs names from inside ELDETEC.SOLLALOR.Updater.
namespace ELDETEC.SOLLALOR.Updater.UserMigration22To23DatasetTableAdapters
{
    using ELDETEC.SOLLALOR.Updater.Datasets;

    public partial class UserTableAdapter
    {
        /// <summary>
        /// Reads every user, with no filter.
        /// </summary>
        private const string SELECT_QUERY =
@"SELECT [ID], [Login], [Password], [Salt], [HashedPassword], [ResetPassword], [PasswordModificationDate] FROM [dbo].[User]";

        /// <summary>
        /// Writes only the salt, hash, reset flag and modification date; Login and Password are
        /// left as they are.
        /// </summary>
        private const string UPDATE_QUERY =
@"UPDATE [dbo].[User] SET [Salt] = @Salt, [HashedPassword] = @HashedPassword, [ResetPassword] = @ResetPassword, [PasswordModificationDate] = @PasswordModificationDate WHERE [ID] = @Original_ID";

        public SqlConnection Connection { get; set; }

        /// <summary>
        /// Builds fresh commands on whatever Connection holds at call time, so Connection must be
        /// set first; Fill and Update open a closed connection and close it again, and leave an
        /// open one open.
        /// </summary>
        private SqlDataAdapter CreateAdapter()
        {
            var select = new SqlCommand(SELECT_QUERY, Connection);

            var update = new SqlCommand(UPDATE_QUERY, Connection);
            // Each parameter takes its value from the named column of the row; the VarBinary sizes
            // cap the bytes sent at 4 for the salt and 64 for the hash.
            update.Parameters.Add("@Salt", SqlDbType.VarBinary, 4, "Salt");
            update.Parameters.Add("@HashedPassword", SqlDbType.VarBinary, 64, "HashedPassword");
            update.Parameters.Add("@ResetPassword", SqlDbType.Int, 0, "ResetPassword");
            update.Parameters.Add("@PasswordModificationDate", SqlDbType.DateTime, 0, "PasswordModificationDate");
            // Uses the Original version, so the WHERE clause matches the ID as loaded even if the
            // row's ID was changed.
            update.Parameters.Add("@Original_ID", SqlDbType.UniqueIdentifier, 0, "ID").SourceVersion = DataRowVersion.Original;

            // Only an update command is set, so Update handles modified rows; added or deleted
            // rows make it throw InvalidOperationException.
            return new SqlDataAdapter(select) { UpdateCommand = update };
        }

        /// <summary>Fills the table with every row of [dbo].[User]; returns the number of rows.</summary>
        public virtual int Fill(UserMigration22To23Dataset.UserDataTable dataTable)
        {
            // Clearing first leaves only this query's rows; otherwise rows already gone from the
            // database would stay.
            dataTable.Clear();
            return CreateAdapter().Fill(dataTable);
        }

        /// <summary>Writes the changed rows' salt, hash, reset flag and modification date back.</summary>
        public virtual int Update(UserMigration22To23Dataset.UserDataTable dataTable)
        {
            // Sends one UPDATE per modified row and returns the number of rows affected; rows that
            // succeed are accepted and become Unchanged.
            return CreateAdapter().Update(dataTable);
        }
    }
}
