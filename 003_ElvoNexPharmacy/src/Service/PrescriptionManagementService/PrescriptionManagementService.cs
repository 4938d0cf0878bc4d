#pragma warning disable 1591

namespace ElvoNex.Pharmacy.Service.PrescriptionManagementService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using ElvoNex.Pharmacy.Service.Models;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrescriptionManagementServiceSoapBinding", Namespace="http://prescription.salamat.gov.ir/")]
    public partial class PrescriptionManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://prescription.salamat.gov.ir/", ResponseNamespace="http://prescription.salamat.gov.ir/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PESTEDTOResult doRecieptPrescription([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string userName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int terminalId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool terminalIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tokenId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int receptionId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool receptionIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] PESTEDTOPrescriptionInfo prescriptionInfo) {
            object[] results = this.Invoke("doRecieptPrescription", new object[] {
                        userName,
                        terminalId,
                        terminalIdSpecified,
                        tokenId,
                        receptionId,
                        receptionIdSpecified,
                        prescriptionInfo});
            return ((PESTEDTOResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://prescription.salamat.gov.ir/")]
    public partial class PESTEDTOResult {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long result { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string resultMessage { get; set; }
    }
}

#pragma warning restore 1591
