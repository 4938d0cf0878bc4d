/*
 * Runs one national-code insurance inquiry per pending request. Each call reads every HIX_ setting
 * in one query and returns at once unless HIX_InquiryRequest is "1". It then calls the obligation
 * inquiry service and stores the answer as JSON. Once past the flag check, it always clears the
 * request and waiting flags, so the next call finds nothing to do.
 */
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.ObligationInquiry;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;

namespace ElvoNex.Pharmacy.Service.Manager
{
    /// <summary>
    /// Asks Iran Insurance for the insurance of the person in HIX_NationalCode when
    /// HIX_InquiryRequest is "1", and keeps the answer in HIX_InsuranceInfo as JSON.
    /// </summary>
    public class HIXManager : BaseManager
    {
        /// <summary>
        /// Created on first use and reused by later calls to Current.
        /// </summary>
        private static HIXManager _current;
        public static HIXManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new HIXManager();
                }
                return _current;
            }
        }

        public void CheckHIXRequest()
        {
            var settings = GeneralSetting.GetByParameter("HIX_");
            // The early return sits outside the try, so when there is no request there is no
            // service call and no flag reset.
            if (!settings.Any(x => x.Parameter == "HIX_InquiryRequest" && x.Value == "1"))
                return;
            try
            {
                var res = new obligationInquiryRequestService().obligationInquiry(new obligationInquiryRequest
                {
                    nationalCode = settings.Single(x => x.Parameter == "HIX_NationalCode").Value
                });
                GeneralSetting.InsertOrUpdate("HIX_InsuranceInfo", JsonConvert.SerializeObject(new HIXInsuranceInfo
                {
                    insuranceNumber = res.insuranceNumber,
                    insuranceBookletExpirationDate = res.insuranceBookletExpirationDate,
                    insuranceBookletPageNumber = res.insuranceBookletPageNumber,
                    insuranceOrganizationCode = res.insuranceOrganizationCode,
                    haveSupplementaryInsurance = res.haveSupplementaryInsurance
                }));
                EventLog.WriteEntry(ServiceName, "HIX Obligation Inquiry Successed", EventLogEntryType.Information, 1101);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "HIX Obligation Inquiry Error : " + ex.Message, EventLogEntryType.Error, 1102);
            }
            finally
            {
                // Clearing the flags here stops a failing inquiry from being repeated on every
                // later call.
                SetStopWaiting();
            }
        }

        private void SetStopWaiting()
        {
            try
            {
                GeneralSetting.InsertOrUpdate("HIX_InquiryRequest", "0");
                GeneralSetting.InsertOrUpdate("HIX_WaitingStatus", "0");
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Set Stop Waiting HIX Error : " + ex.Message, EventLogEntryType.Error, 1103);
            }
        }
    }
}
