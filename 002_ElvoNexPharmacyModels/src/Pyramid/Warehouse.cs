/*
 * Reads every row of the Warehouse table, with no filter, into a list of Warehouse objects.
 */
using SSM.DatabaseManager;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Models.Pyramid
{
    [SelectTransaction("Warehouse")]
    public class Warehouse
    {
        public static List<Warehouse> Get()
        {
            var trans = new SelectTransaction<Warehouse>();
            trans.Fetch();
            return trans.Entities;
        }
    }
}
