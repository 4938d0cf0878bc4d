/*
 * Static access to the MySQL year database that every test uses. Connect empties the named tables
 * and then points the application's Connection at the same server and database. Execute runs one
 * statement on a fresh connection and returns the first column of the first row. The assembly
 * attribute turns off parallel test runs because the tests share this database, the registry and
 * fixed ports.
 */
using ElvoNex.Pharmacy.Models;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElvoNex.Tests
{
    /// <summary>
    /// The year database the README's script creates, emptied of the tables a test names.
    /// </summary>
    public static class TestDatabase
    {
        public const string Server = "127.0.0.1";
        public const string Year = "ElvoNex1403";

        public static void Connect(params string[] emptyTables)
        {
            foreach (var table in emptyTables)
                Execute($"DELETE FROM `{table}`");
            Connection.Make(Server, Year);
        }

        public static object Execute(string sql, params (string, object)[] parameters)
        {
            using (var connection = new MySqlConnection($"Server={Server};Database={Year};User ID=sa;Password=<sa-password>"))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                foreach (var (name, value) in parameters)
                    command.Parameters.AddWithValue(name, value);
                // Returns null when no row comes back and DBNull for a NULL column.
                return command.ExecuteScalar();
            }
        }
    }
}
