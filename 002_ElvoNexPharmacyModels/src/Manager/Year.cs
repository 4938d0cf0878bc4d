using SSM.DatabaseManager;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Models.Manager
{
    /// <summary>
    /// A financial year, listed in the Manager database; Code is the name of the year's database.
    /// </summary>
    [SelectTransaction("Year")]
    public class Year
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public static List<Year> GetAll()
        {
            var trans = new SelectTransaction<Year>();
            trans.Fetch();
            return trans.Entities;
        }

        public static bool CheckExistsManagerDB(string serverAddress)
        {
            Connection.MakeManager(serverAddress);
            try
            {
                GetAll();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
