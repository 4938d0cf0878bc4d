/*
 * Loads one dispensed prescription with its rows in two queries. The header is read by Id, then
 * every detail whose PrescriptionId equals that Id is attached to PrescriptionDetails. Both types
 * are read-only mappings with no edit transaction.
 */
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// A prescription dispensed in the pharmacy program, read to build the dispensing message.
    /// </summary>
    [SelectTransaction("PISPyramidPrescription")]
    public class PISPyramidPrescription
    {
        /// <summary>
        /// GetPrescription matches this decimal id against the PrescriptionId of the detail rows.
        /// </summary>
        public decimal Id { get; set; }
        public string HID { get; set; }
        public string NationalCode { get; set; }
        public int BirthYear { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string InsuranceCode { get; set; }
        public string InsuredNumber { get; set; }
        public string PrescriberCode { get; set; }
        public string PrescriberName { get; set; }
        public string PrescriberLastName { get; set; }
        public string CompositionUID { get; set; }
        public string PatientUID { get; set; }
        public DateTime AdmissionDateTime { get; set; }
        public decimal TechnicalCost { get; set; }
        /// <summary>
        /// TechnicalCost and TotalCost are header amounts, kept apart from the per-row costs of the
        /// details.
        /// </summary>
        public decimal TotalCost { get; set; }
        public string PharmacyTechniciansNationalCode { get; set; }
        public string PharmacyTechniciansFirstName { get; set; }
        public string PharmacyTechniciansLastName { get; set; }
        public string PrescribingPhysiciansId { get; set; }
        public string PrescribingPhysiciansFirstName { get; set; }
        public string PrescribingPhysiciansLastName { get; set; }

        /// <summary>
        /// Set by GetPrescription from a second query on the detail table.
        /// </summary>
        public List<PISPyramidPrescriptionDetail> PrescriptionDetails { get; set; }

        public static PISPyramidPrescription GetPrescription(decimal prescriptionId)
        {
            var trans = new SelectTransaction<PISPyramidPrescription>().AddFilter(x => x.Id, prescriptionId);
            trans.Fetch();
            // First throws InvalidOperationException when no header matches, so an unknown id
            // fails here before any details are read.
            var prescription = trans.Entities.First();
            // The same id is reused as the filter on PrescriptionId: prescription 1025 loads every
            // detail row whose PrescriptionId is 1025.
            var details = new SelectTransaction<PISPyramidPrescriptionDetail>().AddFilter(x => x.PrescriptionId, prescriptionId);
            details.Fetch();
            prescription.PrescriptionDetails = details.Entities;
            return prescription;
        }
    }

    /// <summary>
    /// One dispensed row; a row whose ParentId names another row replaces that row's drug.
    /// </summary>
    [SelectTransaction("PISPyramidPrescriptionDetail")]
    public class PISPyramidPrescriptionDetail
    {
        public decimal Id { get; set; }
        public decimal PrescriptionId { get; set; }
        public decimal ParentId { get; set; }
        public string RowNumber { get; set; }
        public string IRC { get; set; }
        public string Name { get; set; }
        public decimal TotalNumber { get; set; }
        public string FrequencyCode { get; set; }
        public string FrequencyTerm { get; set; }
        public string RouteCode { get; set; }
        public string RouteTerm { get; set; }
        /// <summary>
        /// PatientCost and InsuranceCost are separate per row, and nothing here adds them up.
        /// </summary>
        public decimal PatientCost { get; set; }
        public decimal InsuranceCost { get; set; }
        public string Description { get; set; }
    }
}
