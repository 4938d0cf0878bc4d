/*
 * Tracks outgoing prescriptions through a status lifecycle and records the result reported back
 * for each send. GetUnsent and CheckPrescription each select PISSenderPrescription rows by status
 * and fetch a single page. CheckPrescription runs the PISCheckPrescription stored procedure once
 * for each Unchecked row it got. Update writes both the record and its SendResult, and both
 * classes carry the same table name in their EditTransaction attribute.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    [EditTransaction("PISSenderPrescription", EditAction = EditAction.Update)]
    [SelectTransaction("PISSenderPrescription")]
    public class PISSenderPrescription
    {
        public enum SenderPrescriptionStatus
        {
            Unchecked,
            Unsent,
            Send,
            Error,
            /// <summary>
            /// SUCCESSFUL and FAILURE are aliases. SUCCESSFUL equals Send (2) and FAILURE equals
            /// Error (3), so a stored 2 matches both Send and SUCCESSFUL.
            /// </summary>
            SUCCESSFUL = Send,
            FAILURE = Error
        }

        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public Guid Id { get; set; }

        [EditAction(EditAction.Update)]
        public decimal PrescriptionId { get; set; }

        [EditAction(EditAction.Update)]
        public SenderPrescriptionStatus Status { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime SendDate { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime ResponseDate { get; set; }

        public SendDispensedPrescriptionResult SendResult { get; set; }

        public static List<PISSenderPrescription> GetUnsent()
        {
            var trans = new SelectTransaction<PISSenderPrescription>()
                .AddFilter(x => x.Status, PISSenderPrescription.SenderPrescriptionStatus.Unsent);
            // Fetch is called once with a page size of five; nothing here pages further.
            trans.PageSize = 5;
            trans.Fetch();
            return trans.Entities.ToList();
        }

        public static void CheckPrescription()
        {
            var trans = new SelectTransaction<PISSenderPrescription>()
                .AddFilter(x => x.Status, PISSenderPrescription.SenderPrescriptionStatus.Unchecked);
            trans.PageSize = 10;
            trans.Fetch();
            trans.Entities.ToList().ForEach(x =>
            {
                // The fetched entities are not kept. The work for each row is whatever the stored
                // procedure does with @PrescriptionId, which is passed the decimal PrescriptionId.
                Transactions.Current.Fetch<PISPyramidPrescription, PISPyramidPrescriptionDetail>("PISCheckPrescription",
                    System.Data.CommandType.StoredProcedure, new SqlParameter("@PrescriptionId", x.PrescriptionId));
            });
        }

        public void Update()
        {
            Transactions.Current.Update(this);
            // SendResult is written in a second Update after the record itself; each object uses
            // its own Id as primary key.
            Transactions.Current.Update(SendResult);
        }
    }

    [EditTransaction("PISSenderPrescription", EditAction = EditAction.Update)]
    public class SendDispensedPrescriptionResult
    {
        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public Guid Id { get; set; }

        [EditAction(EditAction.Update)]
        public string MessageUId { get; set; }

        [EditAction(EditAction.Update)]
        public string CompositionUID { get; set; }

        [EditAction(EditAction.Update)]
        public string PatientUID { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorCategoryCritical { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorCategoryType { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorDescription { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorMessage { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorSolution { get; set; }

        [EditAction(EditAction.Update)]
        public string NormalizedErrorMessage { get; set; }
    }

    public enum GetPrescriptionType
    {
        Unsent,
        Received,
        UndefinedCode,
        Error,
        /// <summary>
        /// FULFILLED, NOT_FOUND and ERROR are aliases for Received (1), UndefinedCode (2) and Error
        /// (3).
        /// </summary>
        FULFILLED = Received,
        NOT_FOUND = UndefinedCode,
        ERROR = Error
    }
}
