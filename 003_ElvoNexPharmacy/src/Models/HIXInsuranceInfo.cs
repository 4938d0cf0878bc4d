/*
 * Plain data holder for an insurance record: number, booklet expiry date and page number,
 * organization code, and whether supplementary insurance exists.
 */
using ElvoNex.Pharmacy.Service.Models;

namespace ElvoNex.Pharmacy.Models
{
    public class HIXInsuranceInfo
    {
        public Identifier insuranceNumber { get; set; }
        public Date insuranceBookletExpirationDate { get; set; }
        public int insuranceBookletPageNumber { get; set; }
        public int insuranceOrganizationCode { get; set; }
        public bool haveSupplementaryInsurance { get; set; }

    }
}
