/*
 * Each CheckRequest call runs one drug coding sync through UpdateDrugCodingInformation.Current;
 * the manager holds no state besides its lazily created instance.
 */
using ElvoNex.Pharmacy.Models;

namespace ElvoNex.Pharmacy.Service.Manager
{
    /// <summary>
    /// The notify worker's round: the drug coding sync.
    /// </summary>
    public class NotifyManager : BaseManager
    {
        private static NotifyManager _current;
        public static NotifyManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new NotifyManager();
                }
                return _current;
            }
        }

        public void CheckRequest()
        {
            // Nothing here catches an exception from the sync, so it reaches the caller.
            UpdateDrugCodingInformation.Current.GetDrugCoding();
        }
    }
}
