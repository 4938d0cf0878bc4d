/*
 * Reads pending active-prescription lookups by status and records each lookup's outcome on its
 * row. The prescriptions found are inserted as detail rows, tied to the lookup by
 * ActivePrescriptionId. Only Status and ErrorMessage of a lookup are marked for update, and detail
 * rows are marked for insert only.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// A lookup of the active prescription ids of a person, by national code or, when
    /// IsPersonIdentifier is set, by the person identifier.
    /// </summary>
    [EditTransaction("PISGetActivePrescriptionId", EditAction = EditAction.Update)]
    [SelectTransaction("PISGetActivePrescriptionId")]
    public class PISGetActivePrescriptionId
    {
        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public Guid Id { get; set; }

        /// <summary>
        /// Code and IsPersonIdentifier carry no EditAction attribute, so they are read but are not
        /// among the columns marked for update.
        /// </summary>
        public string Code { get; set; }
        public bool IsPersonIdentifier { get; set; }

        [EditAction(EditAction.Update)]
        public GetPrescriptionType Status { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorMessage { get; set; }

        public static List<PISGetActivePrescriptionId> GetUnsent()
        {
            var trans = new SelectTransaction<PISGetActivePrescriptionId>().AddFilter(x => x.Status, GetPrescriptionType.Unsent);
            trans.Fetch();
            return trans.Entities;
        }

        public static void Update(PISGetActivePrescriptionId activePrescriptionId)
        {
            Transactions.Current.Update(activePrescriptionId);
        }
    }

    [EditTransaction("PISGetActivePrescriptionIdDetail", EditAction = EditAction.Insert)]
    public class PISGetActivePrescriptionIdDetail
    {
        public PISGetActivePrescriptionIdDetail()
        {
            // Each new detail gets its own key here, so a list built in one pass can go to
            // InsertRange without the caller setting Id.
            Id = Guid.NewGuid();
        }

        [PrimaryKey]
        [EditAction(EditAction.Insert)]
        public Guid Id { get; set; }

        /// <summary>
        /// Holds the Id of the lookup row this detail belongs to.
        /// </summary>
        [EditAction(EditAction.Insert)]
        public Guid ActivePrescriptionId { get; set; }

        [EditAction(EditAction.Insert)]
        public string HID { get; set; }

        [EditAction(EditAction.Insert)]
        public string InsuranceCode { get; set; }

        public static void Insert(List<PISGetActivePrescriptionIdDetail> details)
        {
            Transactions.Current.InsertRange(details);
        }
    }
}
