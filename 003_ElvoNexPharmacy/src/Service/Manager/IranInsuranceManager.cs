/*
 * Each call reads every IRN_ setting in one query and does nothing more unless the request flag is
 * set. It then builds the request from six named settings. It logs the response's resultCode as
 * event 1301, or the error as 1302. Finally it resets the request and waiting flags, so one
 * request is sent once whether it worked or not.
 */
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.SedaRegisterCost;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;

namespace ElvoNex.Pharmacy.Service.Manager
{
    /// <summary>
    /// Registers a cost with Iran Insurance when IRN_RegisterCostRequest is "1", from the IRN_
    /// settings, and keeps the answer in IRN_RegisterCostResult as JSON.
    /// </summary>
    public class IranInsuranceManager : BaseManager
    {
        private static IranInsuranceManager _current;
        public static IranInsuranceManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new IranInsuranceManager();
                }
                return _current;
            }
        }

        public void CheckRequest()
        {
            var settings = GeneralSetting.GetByParameter("IRN_");
            if (!settings.Any(x => x.Parameter == "IRN_RegisterCostRequest" && x.Value == "1"))
                return;
            try
            {
                // Looks up IRN_ plus the name, so "UserName" reads IRN_UserName; a missing setting
                // makes Single throw, which lands in the catch.
                Func<string, string> value = name => settings.Single(x => x.Parameter == "IRN_" + name).Value;
                // Convert.ToInt64 turns "125000" into 125000 and a null value into 0. It throws
                // FormatException on text such as "12.5", which is logged as event 1302.
                var res = new registerCostRequestService().registerCost(new registerCostRequest
                {
                    userName = value("UserName"),
                    password = value("Password"),
                    nationalCode = value("NationalCode"),
                    prescriptionDate = value("PrescriptionDate"),
                    totalCost = Convert.ToInt64(value("TotalCost")),
                    insuranceCost = Convert.ToInt64(value("InsuranceCost"))
                });
                GeneralSetting.InsertOrUpdate("IRN_RegisterCostResult", JsonConvert.SerializeObject(res));
                EventLog.WriteEntry(ServiceName, "Iran Insurance Register Cost Result : " + res.resultCode, EventLogEntryType.Information, 1301);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Iran Insurance Register Cost Error : " + ex.Message, EventLogEntryType.Error, 1302);
            }
            finally
            {
                SetStopWaiting();
            }
        }

        /// <summary>
        /// Has its own try, so a failed reset is logged as event 1303 instead of leaving the
        /// finally block with an exception.
        /// </summary>
        private void SetStopWaiting()
        {
            try
            {
                GeneralSetting.InsertOrUpdate("IRN_RegisterCostRequest", "0");
                GeneralSetting.InsertOrUpdate("IRN_WaitingStatus", "0");
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Set Stop Waiting Iran Insurance Error : " + ex.Message, EventLogEntryType.Error, 1303);
            }
        }
    }
}
