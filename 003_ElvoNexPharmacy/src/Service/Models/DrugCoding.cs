/*
 * Maps the DrugCoding table, which holds drug codes under several coding schemes along with their
 * names. Every column is marked for insert only, so rows can be added in bulk or all removed, but
 * not edited.
 */
using SSM.DatabaseManager;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Service.Models
{
    [EditTransaction("DrugCoding", EditAction = EditAction.Insert)]
    [SelectTransaction("DrugCoding")]
    public class DrugCoding
    {
        [PrimaryKey]
        [EditAction(EditAction.Insert)]
        public int Id { get; set; }

        [EditAction(EditAction.Insert)]
        public string IRCCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string GTINCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string GenericCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string ERXCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string ATCCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string EnName { get; set; }

        [EditAction(EditAction.Insert)]
        public string FaName { get; set; }

        [EditAction(EditAction.Insert)]
        public string GenericName { get; set; }

        [EditAction(EditAction.Insert)]
        public int ProduceCompanyId { get; set; }

        [EditAction(EditAction.Insert)]
        public int Scope { get; set; }

        public static void DeleteAll()
        {
            // No filter is given, so every row of the table is removed through the current
            // transaction.
            Transactions.Current.Delete<DrugCoding>();
        }

        public static void Save(List<DrugCoding> codings)
        {
            // Inserts the whole list in one InsertRange call; Id is written as given, because it
            // is marked for insert.
            Transactions.Current.InsertRange(codings);
        }
    }
}
