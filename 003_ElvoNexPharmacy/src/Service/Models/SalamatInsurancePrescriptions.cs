using SSM.DatabaseManager;
using System;

namespace ElvoNex.Pharmacy.Service.Models
{
    public enum PrescriptionStatus
    {
        NotSent,
        SendSuccessful,
        SendUnsuccessful
    }

    /// <summary>
    /// A prescription waiting to be sent to Salamat Insurance, and the result of sending it. Update
    /// writes only the send result.
    /// </summary>
    [EditTransaction("SalamatInsurancePrescriptions", EditAction = EditAction.Update)]
    [SelectTransaction("SalamatInsurancePrescriptions")]
    public class SalamatInsurancePrescriptions
    {
        [PrimaryKey]
        [EditAction(EditAction.Update)]
        public long Id { get; set; }

        public long PrescriptionId { get; set; }

        [EditAction(EditAction.Update)]
        public PrescriptionStatus SendStatus { get; set; }

        [EditAction(EditAction.Update)]
        public DateTime? SendDate { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorCode { get; set; }

        [EditAction(EditAction.Update)]
        public string ErrorMessage { get; set; }

        [EditAction(EditAction.Update)]
        public long? ResultId { get; set; }

        public void Update()
        {
            Transactions.Current.Update(this);
        }
    }

    /// <summary>
    /// The prescription as Salamat Insurance's prescription management service takes it; the rows
    /// of sp_SIOGetPrescriptionByID's first result set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://prescription.salamat.gov.ir/")]
    public class PESTEDTOPrescriptionInfo
    {
        public long prescriptionId { get; set; }
        public string nationalCode { get; set; }
        public string physicianMedicalNo { get; set; }
        public string prescriptionDate { get; set; }
        public PESTEDTOSubscriptionInfo[] subscriptions { get; set; }
    }

    /// <summary>
    /// One drug of a prescription; the rows of sp_SIOGetPrescriptionByID's second result set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://prescription.salamat.gov.ir/")]
    public class PESTEDTOSubscriptionInfo
    {
        public string drugCode { get; set; }
        public int count { get; set; }
        public long price { get; set; }
    }
}
