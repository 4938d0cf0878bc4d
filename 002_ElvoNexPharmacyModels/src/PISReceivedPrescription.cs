/*
 * Tracks requests to receive prescriptions by HID. The manager reads every request not yet
 * received. It then either writes the whole received prescription with its details through Save,
 * or records only a new status and error through UpdateStatus. HID is not marked for update, so
 * neither write changes it. Details are inserted with their PrescriptionId set to the request's
 * Id, which links them to the row.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// A request to receive a prescription by its HID. The pharmacy program inserts the row with
    /// the HID; the PIS manager fills in the prescription and its status.
    /// </summary>
    [EditTransaction("PISReceivedPrescription", EditAction = EditAction.Update)]
    [SelectTransaction("PISReceivedPrescription")]
    public class PISReceivedPrescription
    {
        /// <summary>
        /// WAITING is the first member and so the default value of Status; every member except
        /// RECEIVED is picked up again by GetAllNotReceived.
        /// </summary>
        public enum ReceivedPrescriptionStatus
        {
            WAITING,
            RECEIVED,
            ERROR,
            VALIDATION_EXCEPTION
        }

        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public Guid Id { get; set; }

        public string HID { get; set; }

        [EditAction(EditAction.Update)]
        public ReceivedPrescriptionStatus Status { get; set; }
        [EditAction(EditAction.Update)]
        public string ErrorMessage { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime AdmissionDate { get; set; }
        [EditAction(EditAction.Update)]
        public string AdmissionTypeCode { get; set; }
        [EditAction(EditAction.Update)]
        public string InsurerCode { get; set; }
        [EditAction(EditAction.Update)]
        public string InsurerName { get; set; }
        [EditAction(EditAction.Update)]
        public string InsuranceBoxCode { get; set; }
        [EditAction(EditAction.Update)]
        public string InsuranceBoxName { get; set; }
        [EditAction(EditAction.Update)]
        public string InsuredNumber { get; set; }
        [EditAction(EditAction.Update)]
        public DateTime InsuranceExpirationDate { get; set; }
        [EditAction(EditAction.Update)]
        public string MedicalRecordNumber { get; set; }
        [EditAction(EditAction.Update)]
        public int Repeats { get; set; }
        [EditAction(EditAction.Update)]
        public string MedicalID { get; set; }
        [EditAction(EditAction.Update)]
        public string MedicalFirstName { get; set; }
        [EditAction(EditAction.Update)]
        public string MedicalLastName { get; set; }
        [EditAction(EditAction.Update)]
        public DateTime PrescriptionExpiryDate { get; set; }
        [EditAction(EditAction.Update)]
        public DateTime IssueDate { get; set; }
        [EditAction(EditAction.Update)]
        public string FirstName { get; set; }
        [EditAction(EditAction.Update)]
        public string LastName { get; set; }
        [EditAction(EditAction.Update)]
        public string FatherName { get; set; }
        [EditAction(EditAction.Update)]
        public DateTime BirthDate { get; set; }
        [EditAction(EditAction.Update)]
        public string IDCardNumber { get; set; }
        [EditAction(EditAction.Update)]
        public string NationalCode { get; set; }
        /// <summary>
        /// GenderCode is a short code kept as received; nothing here maps it to a name.
        /// </summary>
        [EditAction(EditAction.Update)]
        public short GenderCode { get; set; }
        [EditAction(EditAction.Update)]
        public string MobileNumber { get; set; }
        [EditAction(EditAction.Update)]
        public string FullAddress { get; set; }
        [EditAction(EditAction.Update)]
        public string HomeTel { get; set; }
        [EditAction(EditAction.Update)]
        public string JobCode { get; set; }
        [EditAction(EditAction.Update)]
        public string MaritalStatusCode { get; set; }
        [EditAction(EditAction.Update)]
        public string NationalityCode { get; set; }
        [EditAction(EditAction.Update)]
        public string PostalCode { get; set; }
        [EditAction(EditAction.Update)]
        public string EducationLevelCode { get; set; }

        /// <summary>
        /// Has no EditAction attribute; Save needs it to be non-null, because Select on a null list
        /// throws ArgumentNullException.
        /// </summary>
        public List<PISReceivedPrescriptionDetail> Details { get; set; }

        /// <summary>
        /// Every request not yet received, failed ones included, so they are tried again.
        /// </summary>
        public static List<PISReceivedPrescription> GetAllNotReceived()
        {
            // The status list is built from the enum at run time, so any new member other than
            // RECEIVED is included automatically. With the members shown, it holds WAITING, ERROR
            // and VALIDATION_EXCEPTION, matched with CompareToList.
            var trans = new SelectTransaction<PISReceivedPrescription>()
                .AddFilter(x => x.Status, Enum.GetValues(typeof(ReceivedPrescriptionStatus)).Cast<ReceivedPrescriptionStatus>()
                    .Where(x => x != ReceivedPrescriptionStatus.RECEIVED), SearchOperators.CompareToList);
            trans.Fetch();
            return trans.Entities;
        }

        /// <summary>
        /// Writes only the status and the error message of the row.
        /// </summary>
        public void UpdateStatus()
        {
            // Id must be the key of an existing request; the view copies just these three values.
            Transactions.Current.Update(new StatusView { Id = Id, Status = Status, ErrorMessage = ErrorMessage });
        }

        /// <summary>
        /// Writes the received prescription into its request row and inserts its details.
        /// </summary>
        public void Save()
        {
            // Writes every field marked for update first, then the details; an empty Details list
            // updates the row and inserts nothing.
            Transactions.Current.Update(this);
            // The projection sets PrescriptionId on each detail before ToList hands the list to
            // Save, so callers need not set it.
            PISReceivedPrescriptionDetail.Save(Details.Select(x =>
            {
                x.PrescriptionId = Id;
                return x;
            }).ToList());
        }

        /// <summary>
        /// Maps the same table with only the key, Status and ErrorMessage, so an update through it
        /// cannot overwrite the prescription fields filled by Save.
        /// </summary>
        [EditTransaction("PISReceivedPrescription", EditAction = EditAction.Update)]
        private class StatusView
        {
            [PrimaryKey]
            [EditAction(EditAction.Update)]
            public Guid Id { get; set; }
            [EditAction(EditAction.Update)]
            public ReceivedPrescriptionStatus Status { get; set; }
            [EditAction(EditAction.Update)]
            public string ErrorMessage { get; set; }
        }
    }
}
