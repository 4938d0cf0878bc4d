using SSM.DatabaseManager;
using System.Data.SqlClient;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// Points Transactions.Current at a financial year's database, or at the Manager database that
    /// lists the years.
    /// </summary>
    public static class Connection
    {
        private const string ManagerDatabase = "ElvoNexManager";

        public static void Make(string dataSource, string database)
        {
            Transactions.CreateCurrent(new SqlConnectionStringBuilder
            {
                DataSource = dataSource,
                InitialCatalog = database,
                UserID = "sa",
                Password = "<sa-password>"
            }.ConnectionString);
        }

        public static void MakeManager(string dataSource)
        {
            Make(dataSource, ManagerDatabase);
        }
    }
}
