// Stand-in for SQL Server Management Objects' Microsoft.SqlServer.Management.Common.ServerConnection
// (the served SMO package takes another SqlClient's connection). It holds the
// System.Data.SqlClient connection it is given and runs a script's batches, separated by lines
// that hold only GO, one after another on that connection.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly SqlConnection _connection;

        public ServerConnection(SqlConnection sqlConnection)
        {
            _connection = sqlConnection;
        }

        public void Connect()
        {
            if (_connection.State != ConnectionState.Open)
                _connection.Open();
        }

        public void Disconnect()
        {
            _connection.Close();
        }

        /// <summary>Runs each GO-separated batch of the script; returns the rows the batches affected.</summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            Connect();
            int affected = 0;
            var batch = new StringBuilder();
            foreach (var line in (sqlCommand + "\nGO").Split('\n'))
            {
                if (!line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    batch.Append(line).Append('\n');
                    continue;
                }
                if (batch.ToString().Trim().Length > 0)
                {
                    using (var command = new SqlCommand(batch.ToString(), _connection))
                    {
                        int rows = command.ExecuteNonQuery();
                        if (rows > 0) affected += rows;
                    }
                }
                batch.Clear();
            }
            return affected;
        }
    }
}
