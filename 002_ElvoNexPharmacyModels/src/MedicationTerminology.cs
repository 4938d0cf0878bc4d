/*
 * Holds the coded terms the sync server sends, one row per Code and Type pair, so one code may
 * appear under several types. Callers read all rows, the rows of one type, or the rows of one
 * TerminologyId, and write through Transactions.Current. A whole type can be cleared, and a list
 * can be inserted or updated.
 */
using SSM.DatabaseManager;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("MedicationTerminology", EditAction = EditAction.Update)]
    [SelectTransaction("MedicationTerminology")]
    public class MedicationTerminology
    {
        /// <summary>
        /// The numbers are the ones the sync server sends.
        /// </summary>
        public enum TerminologyType
        {
            /// <summary>
            /// Members take implicit values from zero in declaration order, IRC being 0 and
            /// IHIORoute 8, so inserting or reordering members changes which number each name
            /// stands for.
            /// </summary>
            IRC,
            Insurance,
            InsuranceBox,
            IHIOConsumption,
            IHIOConsumptionInstruction,
            IHIODropInEveryPeriod,
            IHIONumberOfPeriod,
            IHIOUnitInEveryPeriod,
            IHIORoute
        }

        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public string Code { get; set; }

        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public TerminologyType Type { get; set; }

        [EditAction(EditAction.Update)]
        public string Alias { get; set; }

        [EditAction(EditAction.Update)]
        public string Term { get; set; }

        [EditAction(EditAction.Update)]
        public string PersianMeaning { get; set; }

        [EditAction(EditAction.Update)]
        public string TerminologyId { get; set; }

        public static List<MedicationTerminology> GetAll()
        {
            var trans = new SelectTransaction<MedicationTerminology>();
            trans.Fetch();
            return trans.Entities;
        }

        public static List<MedicationTerminology> GetAll(TerminologyType type)
        {
            var trans = new SelectTransaction<MedicationTerminology>().AddFilter(x => x.Type, type);
            trans.Fetch();
            return trans.Entities;
        }

        public static List<MedicationTerminology> GetByTerminology(string terminologyId)
        {
            var trans = new SelectTransaction<MedicationTerminology>().AddFilter(x => x.TerminologyId, terminologyId);
            trans.Fetch();
            return trans.Entities;
        }

        /// <summary>
        /// Fetches every row of the type and counts them in memory, giving zero when the type has
        /// none.
        /// </summary>
        public static int getCountByType(TerminologyType type)
        {
            return GetAll(type).Count;
        }

        public static void deleteByType(TerminologyType type)
        {
            // Removes every row of the given type, whatever its code.
            Transactions.Current.Delete<MedicationTerminology>(x => x.Type, type);
        }

        public static void Save(List<MedicationTerminology> terminologies)
        {
            Transactions.Current.InsertRange(terminologies);
        }

        /// <summary>
        /// Each item is updated by its Code and Type key, one call per item; an empty list writes
        /// nothing.
        /// </summary>
        public static void Update(List<MedicationTerminology> terminologies)
        {
            terminologies.ForEach(x => Transactions.Current.Update(x));
        }
    }
}
