/*
 * Holds one ingredient row of a received prescription detail, saved in bulk. Its Id is made on
 * construction. The detail's Save sets PrescriptionDetailId before the list reaches this class's
 * Save, which passes the whole list to a single InsertRange on the current transaction.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("PISReceivedPrescriptionDetailIngredients", EditAction = EditAction.Insert)]
    [SelectTransaction("PISReceivedPrescriptionDetailIngredients")]
    public class PISReceivedPrescriptionDetailIngredients
    {
        public PISReceivedPrescriptionDetailIngredients()
        {
            // A new Guid per instance gives each ingredient in a batch its own key before
            // InsertRange runs.
            Id = Guid.NewGuid();
        }

        [EditAction(EditAction.Insert)]
        [PrimaryKey]
        public Guid Id { get; set; }

        [EditAction(EditAction.Insert)]
        [Key]
        [ForeignKey("PISPrescription")]
        public Guid PrescriptionDetailId { get; set; }

        [EditAction(EditAction.Insert)]
        public string eRxCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string FDOCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string Term { get; set; }

        [EditAction(EditAction.Insert)]
        public double Amount { get; set; }

        [EditAction(EditAction.Insert)]
        public string AmountUnit { get; set; }

        [EditAction(EditAction.Insert)]
        public double AmountMax { get; set; }

        [EditAction(EditAction.Insert)]
        public string AmountMaxUnit { get; set; }

        [EditAction(EditAction.Insert)]
        public string RoleCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string RoleTerm { get; set; }

        public PISReceivedPrescriptionDetail PISReceivedPrescriptionDetail { get; set; }


        public static void Save(List<PISReceivedPrescriptionDetailIngredients> ingredients)
        {
            // Nothing here loops over the items or sets keys, so callers must pass ingredients
            // that are already linked to their detail.
            Transactions.Current.InsertRange(ingredients);
        }
    }
}
