#pragma warning disable 1591

namespace ElvoNex.Pharmacy.Service.SedaRegisterCost {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/registerCostService")]
    public partial class registerCostRequest {
        
        /// <remarks/>
        public string userName { get; set; }
        
        /// <remarks/>
        public string password { get; set; }
        
        /// <remarks/>
        public string nationalCode { get; set; }
        
        /// <remarks/>
        public string prescriptionDate { get; set; }
        
        /// <remarks/>
        public long totalCost { get; set; }
        
        /// <remarks/>
        public long insuranceCost { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.iraninsurance.ir/demisco/ws/schema/outpatient/registerCostService")]
    public partial class registerCostResponse {
        
        /// <remarks/>
        public int resultCode { get; set; }
        
        /// <remarks/>
        public string resultMessage { get; set; }
        
        /// <remarks/>
        public string trackingCode { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void registerCostCompletedEventHandler(object sender, registerCostCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class registerCostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal registerCostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public registerCostResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((registerCostResponse)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
