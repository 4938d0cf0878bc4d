/*
 * Reads the Setting table and returns its first row, holding the two usernames, or null when the
 * table has no row.
 */
using SSM.DatabaseManager;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    [SelectTransaction("Setting")]
    public class Setting
    {
        public string CpartyUsername { get; set; }
        public string TaminUsername { get; set; }

        public static Setting Get()
        {
            var trans = new SelectTransaction<Setting>();
            trans.Fetch();
            return trans.Entities.FirstOrDefault();
        }
    }
}
