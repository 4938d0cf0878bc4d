#pragma warning disable 1591

namespace ElvoNex.Pharmacy.Service.ObligationInquiry {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="obligationInquiryRequestSoap11", Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
    public partial class obligationInquiryRequestService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public obligationInquiryRequestService() {
            this.Url = global::ElvoNex.Pharmacy.Service.Properties.Settings.Default.ElvoNex_HIX_Service_ObligationInquiry_obligationInquiryRequestService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("obligationInquiryResponse", Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
        public obligationInquiryResponse obligationInquiry([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")] obligationInquiryRequest obligationInquiryRequest) {
            object[] results = this.Invoke("obligationInquiry", new object[] {
                        obligationInquiryRequest});
            return ((obligationInquiryResponse)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
    public partial class obligationInquiryRequest {
        
        /// <remarks/>
        public string nationalCode { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/obligationInquiryService")]
    public partial class obligationInquiryResponse {
        
        /// <remarks/>
        public Identifier insuranceNumber { get; set; }
        
        /// <remarks/>
        public Date insuranceBookletExpirationDate { get; set; }
        
        /// <remarks/>
        public int insuranceBookletPageNumber { get; set; }
        
        /// <remarks/>
        public int insuranceOrganizationCode { get; set; }
        
        /// <remarks/>
        public bool haveSupplementaryInsurance { get; set; }
    }
}

#pragma warning restore 1591
