using SSM.DatabaseManager;
using System;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("PISReceivedPrescriptionDetailIngredients", EditAction = EditAction.Insert)]
    [SelectTransaction("PISReceivedPrescriptionDetailIngredients")]
    public class PISReceivedPrescriptionDetailIngredients
    {
        /// <summary>
        /// Each instance gets a new Id, so every ingredient row has a distinct primary key without
        /// a database round trip.
        /// </summary>
        public PISReceivedPrescriptionDetailIngredients()
        {
            Id = Guid.NewGuid();
        }

        [EditActionAttribute(EditAction.Insert)]
        [PrimaryKeyAttribute]
        public Guid Id { get; set; }

        /// <summary>
        /// PISReceivedPrescriptionDetail.Save fills this with the owning detail's Id and overwrites
        /// any value set earlier.
        /// </summary>
        [EditActionAttribute(EditAction.Insert)]
        [KeyAttribute]
        [ForeignKeyAttribute("PISPrescription")]
        public Guid PrescriptionDetailId { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string eRxCode { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string FDOCode { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string Term { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public Double Amount { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string AmountUnit { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public Double AmountMax { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string AmountMaxUnit { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string RoleCode { get; set; }

        [EditActionAttribute(EditAction.Insert)]
        public string RoleTerm { get; set; }

        public PISReceivedPrescriptionDetail PISReceivedPrescriptionDetail { get; set; }


        /// <summary>
        /// The whole list is inserted in one call within Transactions.Current. No Ids or keys are
        /// assigned here.
        /// </summary>
        public static void Save(List<PISReceivedPrescriptionDetailIngredients> ingredient)
        {
            Transactions.Current.InsertRange(ingredient);
        }
    }
}
