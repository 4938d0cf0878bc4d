namespace ElvoNex.Pharmacy.Service.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/IranInsurance")]
        public string ElvoNex_HIX_Service_ObligationInquiry_obligationInquiryRequestService {
            get {
                return ((string)(this["ElvoNex_HIX_Service_ObligationInquiry_obligationInquiryRequestService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/IranInsuranceRegisterCost")]
        public string ElvoNex_HIX_Service_SedaRegisterCost_registerCostRequestService {
            get {
                return ((string)(this["ElvoNex_HIX_Service_SedaRegisterCost_registerCostRequestService"]));
            }
        }
    }
}
