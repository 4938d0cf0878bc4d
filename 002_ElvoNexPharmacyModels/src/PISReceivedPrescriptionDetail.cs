/*
 * Saves a received prescription's detail rows together with their ingredient rows. Each detail
 * gets its own Guid when it is constructed. Save inserts every detail through the current
 * transaction, then stamps that detail's Id onto each of its ingredients before handing them to
 * the ingredient Save, so ingredient rows refer to a detail inserted just before them.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("PISReceivedPrescriptionDetail", EditAction = EditAction.Insert)]
    [SelectTransaction("PISReceivedPrescriptionDetail")]
    public class PISReceivedPrescriptionDetail
    {
        public PISReceivedPrescriptionDetail()
        {
            // Because the key is made here, a detail has its Id before Save runs, and its
            // ingredients can be linked to it ahead of the insert.
            Id = Guid.NewGuid();
        }

        [EditAction(EditAction.Insert)]
        [PrimaryKey]
        public Guid Id { get; set; }

        [EditAction(EditAction.Insert)]
        [Key]
        [ForeignKey("PISPrescription")]
        public Guid PrescriptionId { get; set; }

        [EditAction(EditAction.Insert)]
        public string Term { get; set; }

        [EditAction(EditAction.Insert)]
        public string eRxCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string FDOCode { get; set; }
        [EditAction(EditAction.Insert)]
        public string FrequencyCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string RouteCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string ShapeCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string Description { get; set; }

        [EditAction(EditAction.Insert)]
        public double TotalNumber { get; set; }

        [EditAction(EditAction.Insert)]
        public string PatientInstruction { get; set; }

        [EditAction(EditAction.Insert)]
        public string SiteCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string SiteTerm { get; set; }
        
        /// <summary>
        /// These child rows have no EditAction attribute; Save writes them through the ingredient
        /// class instead.
        /// </summary>
        public List<PISReceivedPrescriptionDetailIngredients> Ingredients { get; set; }
        public PISReceivedPrescription PISReceivedPrescription { get; set; }


        public static void Save(List<PISReceivedPrescriptionDetail> details)
        {
            foreach (var detail in details)
            {
                Transactions.Current.Insert(detail);
                if (detail.Ingredients != null)
                    PISReceivedPrescriptionDetailIngredients
                        .Save(detail.Ingredients.Select(x =>
                            {
                                // The projection changes the existing ingredient objects in place.
                                // ToList makes it run, so every ingredient holds the parent Id
                                // before the ingredient Save is called.
                                x.PrescriptionDetailId = detail.Id;
                                return x;
                            })
                            .ToList());
            }
        }
    }
}
