namespace ElvoNex.Pharmacy.Service.Models
{
    /// <summary>
    /// An identifier as Iran Insurance's obligation inquiry service sends it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
    public class Identifier
    {
        public string value { get; set; }
    }

    /// <summary>
    /// A Shamsi date as Iran Insurance's obligation inquiry service sends it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
    public class Date
    {
        public int year { get; set; }
        public int month { get; set; }
        public int day { get; set; }
    }
}
