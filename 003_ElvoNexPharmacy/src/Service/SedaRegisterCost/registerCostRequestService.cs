#pragma warning disable 1591

namespace ElvoNex.Pharmacy.Service.SedaRegisterCost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="registerCostRequestSoap11", Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/registerCostService")]
    public partial class registerCostRequestService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback registerCostOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public registerCostRequestService() {
            this.Url = global::ElvoNex.Pharmacy.Service.Properties.Settings.Default.ElvoNex_HIX_Service_SedaRegisterCost_registerCostRequestService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event registerCostCompletedEventHandler registerCostCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("registerCostResponse", Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/registerCostService")]
        public registerCostResponse registerCost([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/registerCostService")] registerCostRequest registerCostRequest) {
            object[] results = this.Invoke("registerCost", new object[] {
                        registerCostRequest});
            return ((registerCostResponse)(results[0]));
        }
        
        /// <remarks/>
        public void registerCostAsync(registerCostRequest registerCostRequest) {
            this.registerCostAsync(registerCostRequest, null);
        }
        
        /// <remarks/>
        public void registerCostAsync(registerCostRequest registerCostRequest, object userState) {
            if ((this.registerCostOperationCompleted == null)) {
                this.registerCostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterCostOperationCompleted);
            }
            this.InvokeAsync("registerCost", new object[] {
                        registerCostRequest}, this.registerCostOperationCompleted, userState);
        }
        
        private void OnregisterCostOperationCompleted(object arg) {
            if ((this.registerCostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerCostCompleted(this, new registerCostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
