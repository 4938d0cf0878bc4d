using ElvoNex.Pharmacy.Models;
using System;
using System.Diagnostics;

namespace ElvoNex.Pharmacy.Service.Manager
{
    /// <summary>
    /// Asks the ElvoNex sync server whether the pharmacy's support subscription is active.
    /// </summary>
    public class ElvoNexManager : BaseManager
    {
        private static ElvoNexManager _current;
        public static ElvoNexManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new ElvoNexManager();
                }
                return _current;
            }
        }

        public enum SupportStatus
        {
            NotContain,
            Contain
        }

        /// <summary>
        /// Contain only when the server says the support is active; an error counts as not
        /// supported.
        /// </summary>
        public SupportStatus CheckPharmacySupport()
        {
            try
            {
                return ElvoNexSyncService.CheckPharmacySupport() ? SupportStatus.Contain : SupportStatus.NotContain;
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Check Pharmacy Support Error : " + ex.Message, EventLogEntryType.Error, 1601);
                return SupportStatus.NotContain;
            }
        }
    }
}
