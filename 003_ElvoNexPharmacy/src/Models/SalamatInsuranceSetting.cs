/*
 * Plain settings record holding login details, the medical number, terminal and token identifiers,
 * and the two addresses used for the authentication and prescription management services.
 */
namespace ElvoNex.Pharmacy.Models
{
    public class SalamatInsuranceSetting
    {
        public string UserId { get; set; }
        public string Password { get; set; }
        public string MedicalNo { get; set; }
        public int TerminalId { get; set; }
        public string TokenId { get; set; }
        public string AuthenticationServiceAddress { get; set; }
        public string PrescriptionManagementServiceAddress { get; set; }
    }
}
