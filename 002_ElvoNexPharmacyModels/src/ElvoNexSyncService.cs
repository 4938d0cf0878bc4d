/*
 * Exposes the sync server's web operations as static one-line calls, each forwarding its arguments
 * to a freshly built proxy and returning the proxy's result unchanged.
 */
using ElvoNex.Pharmacy.Service.ElvoNexSync;
using System.Configuration;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// The ElvoNex sync server's operations. Its address is the "ElvoNexSyncService" appSettings
    /// key of the running program, by default the local stand-in.
    /// </summary>
    public static class ElvoNexSyncService
    {
        /// <summary>
        /// Read once when the class is first used; assigning it later redirects every following
        /// call.
        /// </summary>
        public static string Address = ConfigurationManager.AppSettings["ElvoNexSyncService"] ?? "http://127.0.0.1:8731/ElvoNexSync";

        /// <summary>
        /// Built anew on each access, so no proxy is shared between calls.
        /// </summary>
        private static ElvoNexSync Proxy => new ElvoNexSync { Url = Address };

        public static bool CheckPharmacySupport() => Proxy.CheckPharmacySupport();

        public static InsuranceOrganizations[] GetOrganizationsList() => Proxy.GetOrganizationsList();

        public static DrugPriceDescriptions[] GetDrugPriceDescriptions(int orgCode) => Proxy.GetDrugPriceDescriptions(orgCode);

        public static DrugPrices[] GetDrugPrices(int orgCode, SelectedDrugCode selectedCode) => Proxy.GetDrugPrices(orgCode, selectedCode);

        public static DrugCodingPage GetDrugCoding(int page) => Proxy.GetDrugCoding(page);

        public static ElvoNex.Pharmacy.Service.ElvoNexSync.MedicationTerminology[] GetMedicationTerminology() => Proxy.GetMedicationTerminology();
    }
}
