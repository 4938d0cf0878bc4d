#pragma warning disable 1591

namespace ElvoNex.Pharmacy.Service.ElvoNexSync {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ElvoNexSyncSoap", Namespace="http://tempuri.org/")]
    public partial class ElvoNexSync : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckPharmacySupport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckPharmacySupport() {
            object[] results = this.Invoke("CheckPharmacySupport", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrganizationsList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InsuranceOrganizations[] GetOrganizationsList() {
            object[] results = this.Invoke("GetOrganizationsList", new object[0]);
            return ((InsuranceOrganizations[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDrugPriceDescriptions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DrugPriceDescriptions[] GetDrugPriceDescriptions(int orgCode) {
            object[] results = this.Invoke("GetDrugPriceDescriptions", new object[] {
                        orgCode});
            return ((DrugPriceDescriptions[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDrugPrices", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DrugPrices[] GetDrugPrices(int orgCode, SelectedDrugCode selectedCode) {
            object[] results = this.Invoke("GetDrugPrices", new object[] {
                        orgCode,
                        selectedCode});
            return ((DrugPrices[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDrugCoding", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DrugCodingPage GetDrugCoding(int page) {
            object[] results = this.Invoke("GetDrugCoding", new object[] {
                        page});
            return ((DrugCodingPage)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMedicationTerminology", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicationTerminology[] GetMedicationTerminology() {
            object[] results = this.Invoke("GetMedicationTerminology", new object[0]);
            return ((MedicationTerminology[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SelectedDrugCode {
        NationalCode,
        DrugCode,
        BrandCode,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class InsuranceOrganizations {
        public int Id { get; set; }
        public string Name { get; set; }
        public System.DateTime LastUpdate { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DrugPriceDescriptions {
        public int Id { get; set; }
        public string Description { get; set; }
        public int InsuranceOrgCode { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DrugPrices {
        public long Id { get; set; }
        public string NationalCode { get; set; }
        public string DrugCode { get; set; }
        public string BrandCode { get; set; }
        public int OrgCode { get; set; }
        public int InsuranceOrgCode { get; set; }
        public decimal Price { get; set; }
        public decimal PatientPercent { get; set; }
        public string GenericName { get; set; }
        public string Condition { get; set; }
        public string Dosage { get; set; }
        public string Form { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DrugCodingPage {
        public DrugCoding[] DrugCodings { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DrugCoding {
        public int Id { get; set; }
        public string IRCCode { get; set; }
        public string GTINCode { get; set; }
        public string GenericCode { get; set; }
        public string ERXCode { get; set; }
        public string ATCCode { get; set; }
        public string EnName { get; set; }
        public string FaName { get; set; }
        public string GenericName { get; set; }
        public int ProduceCompanyId { get; set; }
        public int Scope { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MedicationTerminology {
        public string Code { get; set; }
        public string Alias { get; set; }
        public string Term { get; set; }
        public string PersianMeaning { get; set; }
        public string TerminologyId { get; set; }
        public int Type { get; set; }
    }
}

#pragma warning restore 1591
