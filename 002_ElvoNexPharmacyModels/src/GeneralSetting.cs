/*
 * Keeps named text settings as Parameter and Value rows keyed by Parameter. Settings are read as a
 * group by name prefix, written one at a time and deleted by name. InsertOrUpdate reads the group
 * first to choose between an update and an insert.
 */
using SSM.DatabaseManager;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("GeneralSetting", EditAction = EditAction.Update)]
    [SelectTransaction("GeneralSetting")]
    public class GeneralSetting
    {
        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public string Parameter { get; set; }

        [EditAction(EditAction.Update)]
        public string Value { get; set; }

        /// <summary>
        /// Every setting whose parameter starts with the given text.
        /// </summary>
        public static List<GeneralSetting> GetByParameter(string parameter)
        {
            var trans = new SelectTransaction<GeneralSetting>()
                .AddFilter(x => x.Parameter, parameter, SearchOperators.StartsWith);
            trans.Fetch();
            return trans.Entities;
        }

        public static void InsertOrUpdate(string parameter, string value)
        {
            var setting = new GeneralSetting { Parameter = parameter, Value = value };
            // The prefix search also returns longer names, so only an exact match counts: writing
            // "AB" when only "ABC" exists inserts a new row.
            if (GetByParameter(parameter).Any(x => x.Parameter == parameter))
                Transactions.Current.Update(setting);
            else
                Transactions.Current.Insert(setting);
        }

        public void Delete()
        {
            Transactions.Current.Delete<GeneralSetting>(x => x.Parameter, Parameter);
        }
    }
}
