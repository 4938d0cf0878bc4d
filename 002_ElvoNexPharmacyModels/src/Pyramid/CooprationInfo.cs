/*
 * Reads the CooprationInfo table and returns its first row, or null when the table is empty.
 */
using SSM.DatabaseManager;
using System.Linq;

namespace ElvoNex.Pharmacy.Models.Pyramid
{
    [SelectTransaction("CooprationInfo")]
    public class CooprationInfo
    {
        public static CooprationInfo Get()
        {
            var trans = new SelectTransaction<CooprationInfo>();
            trans.Fetch();
            return trans.Entities.FirstOrDefault();
        }
    }
}
