/*
 * Replaces the local drug coding table with the list served by ElvoNexSyncService, fetching pages
 * from page 1 until a page comes back with no codings. The table is cleared only once the first
 * page has rows, so an empty service result leaves the existing codings in place. ERX codes are
 * left-padded with zeros to five characters, so "123" is stored as "00123".
 */
using System.Linq;
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.Models;

namespace ElvoNex.Pharmacy.Service.Manager
{
    class UpdateDrugCodingInformation : BaseManager
    {
        private static UpdateDrugCodingInformation _current;
        public static UpdateDrugCodingInformation Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new UpdateDrugCodingInformation();
                }
                return _current;
            }
        }

        public void GetDrugCoding()
        {
            var page = 1;
            while (true)
            {
                var codingPage = ElvoNexSyncService.GetDrugCoding(page);
                var codings = codingPage.DrugCodings.Select(d => new DrugCoding
                {
                    Id = d.Id,
                    IRCCode = d.IRCCode,
                    GTINCode = d.GTINCode,
                    GenericCode = d.GenericCode,
                    ERXCode = d.ERXCode.PadLeft(5, '0'),
                    ATCCode = d.ATCCode,
                    EnName = d.EnName,
                    FaName = d.FaName,
                    GenericName = d.GenericName,
                    ProduceCompanyId = d.ProduceCompanyId,
                    Scope = d.Scope
                }).ToList();
                if (!codings.Any())
                    break;
                if (page == 1)
                {
                    // Cleared only before saving page 1; each later page is added to what is
                    // already saved.
                    DrugCoding.DeleteAll();
                }
                ++page;
                DrugCoding.Save(codings);
            }
        }
    }
}
