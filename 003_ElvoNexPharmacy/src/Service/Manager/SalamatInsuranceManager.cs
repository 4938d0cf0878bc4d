/*
 * Sends prescriptions waiting in the NotSent state to the Salamat prescription web service, one
 * round per CheckRequest call on the shared Current instance. A round reads the HIO_ settings into
 * SalamatSetting and fetches a token through GetSalamatInsuranceToken when HIO_TokenRequest is "1"
 * or no token is stored. It then loads each new NotSent row's prescription and subscriptions
 * through a stored procedure into SalamatPrescriptionDic, a cache that outlives the round. Every
 * cached prescription is sent with doRecieptPrescription, and its row gets the status, result and
 * message. Entries that got an answer leave the cache, while entries whose call threw stay and are
 * sent again next round.
 */
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.Models;
using ElvoNex.Pharmacy.Service.PrescriptionManagementService;
using SSM.DatabaseManager;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace ElvoNex.Pharmacy.Service.Manager
{
    public class SalamatInsuranceManager : BaseManager
    {
        /// <summary>
        /// Created on first access to Current and reused afterwards, which is what lets the
        /// prescription cache survive between CheckRequest calls.
        /// </summary>
        private static SalamatInsuranceManager _current;
        public static SalamatInsuranceManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new SalamatInsuranceManager();
                }
                return _current;
            }
        }
        /// <summary>
        /// Keyed by the SalamatInsurancePrescriptions row Id and holding the payload to send; an
        /// entry stays until a send for it returns an answer.
        /// </summary>
        private Dictionary<long, PESTEDTOPrescriptionInfo> SalamatPrescriptionDic
        {
            get;
            set;
        }
        /// <summary>
        /// Keys answered during the current round, used after the send loop to prune the cache.
        /// </summary>
        private List<long> SalamatInsuranceDeletedItem;
        private SalamatInsuranceSetting SalamatSetting
        {
            get;
            set;
        }

        public SalamatInsuranceManager()
        {
            SalamatPrescriptionDic = new Dictionary<long, PESTEDTOPrescriptionInfo>();
        }

        public void CheckRequest()
        {
            // Kept outside the loop so the load error log can name the row that failed.
            long id = 0;
            try
            {
                var settings = GeneralSetting.GetByParameter("HIO_");
                // With no HIO_ settings at all the round sleeps 50 seconds and returns without
                // touching the cache.
                if (settings.Count > 0)
                {
                    // Single throws when a required key is missing or duplicated, which ends the
                    // round in the catch below before anything is loaded; only HIO_TokenId may be
                    // absent or empty.
                    SalamatSetting = new SalamatInsuranceSetting
                    {
                        MedicalNo = settings.Single(x => x.Parameter == "HIO_NezamNo").Value,
                        UserId = settings.Single(x => x.Parameter == "HIO_UserId").Value,
                        Password = settings.Single(x => x.Parameter == "HIO_Password").Value,
                        TerminalId = int.Parse(settings.Single(x => x.Parameter == "HIO_TerminalId").Value.ToString()),
                        AuthenticationServiceAddress = settings.Single(x => x.Parameter == "HIO_WS_AuthenticationService").Value,
                        PrescriptionManagementServiceAddress = settings.Single(x => x.Parameter == "HIO_WS_PrescriptionManagementService").Value,
                        TokenId = settings.Any(x => x.Parameter == "HIO_TokenId" && !string.IsNullOrEmpty(x.Value)) ? settings.Single(x => x.Parameter == "HIO_TokenId").Value : string.Empty,
                    };
                    // GetSalamatInsuranceToken stores the new token in the settings and in
                    // SalamatSetting.TokenId, so this round already sends with it.
                    if (settings.Any(x => x.Parameter == "HIO_TokenRequest" && x.Value == "1") || string.IsNullOrEmpty(SalamatSetting.TokenId))
                    {
                        GetSalamatInsuranceToken();
                    }
                    // A fixed 10 second pause on every configured round, whether or not a token
                    // was requested.
                    Thread.Sleep(10000);
                    // Without a token nothing is sent; the rows wait for a round that has one.
                    if (string.IsNullOrEmpty(SalamatSetting.TokenId))
                        return;
                }
                else
                {
                    Thread.Sleep(50000);
                    return;
                }
            }

            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Salamat Insurance Request Error : " + ex.Message, EventLogEntryType.Error, 1402);
                return;
            }

            try
            {
                SelectTransaction<SalamatInsurancePrescriptions> select = new SelectTransaction<SalamatInsurancePrescriptions>();
                // Rows already marked successful or unsuccessful are not selected again.
                select.AddFilter(c => c.SendStatus, PrescriptionStatus.NotSent, SearchOperators.Equal);
                select.Fetch();
                // Started fresh each round so it holds only this round's answered keys.
                SalamatInsuranceDeletedItem = new List<long>();
                // Rows already cached are not loaded again.
                foreach (var item in select.Entities.Where(x => !SalamatPrescriptionDic.ContainsKey(x.Id)))
                {
                    id = item.Id;
                    // Result1 holds the prescription rows and Result2 its subscription rows, both
                    // for the row's PrescriptionId.
                    var rs = Transactions.Current.Fetch<PESTEDTOPrescriptionInfo, PESTEDTOSubscriptionInfo>(
                        "sp_SIOGetPrescriptionByID", System.Data.CommandType.StoredProcedure, new System.Data.SqlClient.SqlParameter("@PrescriptionId", item.PrescriptionId));

                    // A row whose prescription the procedure does not return is skipped, so the
                    // rows after it still load.
                    var pres = rs.Result1.FirstOrDefault();
                    if (pres == null)
                        continue;
                    pres.subscriptions = rs.Result2.ToArray();
                    SalamatPrescriptionDic.Add(item.Id, pres);
                }
            }
            catch (Exception ex)
            {
                // A failure stops loading the remaining rows, but the send loop below still runs
                // over whatever is cached.
                EventLog.WriteEntry(ServiceName, "Salamat Insurance Add Prescriptions to Dictionary Error : " + ex.Message + "\n Id = " + id
                    , EventLogEntryType.Error, 1403);
            }

            PrescriptionManagementService.PrescriptionManagementService pm = null;
            SalamatInsurancePrescriptions obj = null;

            // Covers every cached entry, including ones left from earlier rounds whose send threw.
            foreach (var item in SalamatPrescriptionDic)
            {
                try
                {
                    // Built from the key alone; the fields set below are written to the row by
                    // Update in finally.
                    obj = new SalamatInsurancePrescriptions { Id = item.Key };
                    obj.SendDate = DateTime.Now;
                    pm = new PrescriptionManagementService.PrescriptionManagementService
                    {
                        Url = SalamatSetting.PrescriptionManagementServiceAddress
                    };
                    var res = pm.doRecieptPrescription("", SalamatSetting.TerminalId, true, SalamatSetting.TokenId, -1, true, item.Value);
                    // A negative result is an error code and anything else is kept as ResultId;
                    // for example -3 gives SendUnsuccessful with ErrorCode "-3".
                    if (res.result < 0)
                    {
                        obj.SendStatus = PrescriptionStatus.SendUnsuccessful;
                        obj.ErrorCode = res.result.ToString();
                        obj.ErrorMessage = res.resultMessage;
                        
                    }
                    else
                    {
                        obj.SendStatus = PrescriptionStatus.SendSuccessful;
                        obj.ResultId = res.result;
                        obj.ErrorMessage = res.resultMessage;
                    }
                    // Both a success and a reported failure count as answered and leave the cache.
                    SalamatInsuranceDeletedItem.Add(item.Key);
                }
                catch (Exception ex)
                {
                    // The key is not added to the answered list here, so the entry stays cached
                    // and is sent again next round even though its row is now marked unsuccessful.
                    obj.SendDate = DateTime.Now;
                    obj.SendStatus = PrescriptionStatus.SendUnsuccessful;
                    obj.ErrorMessage = ex.Message;
                    EventLog.WriteEntry(ServiceName, "Salamat Insurance Send Prescription to WebService Error  " + ex.Message,
                        EventLogEntryType.Error, 1404);
                }
                finally
                {
                    EventLog.WriteEntry(ServiceName, "PrescriptionManagementService URL Address has no error",
                        EventLogEntryType.Information, 1405);
                    // Runs for each entry whatever the outcome, so the row leaves NotSent after
                    // any attempt.
                    obj.Update();
                }

            }
            // Rebuilds the cache without the answered keys; with cached keys 5 and 6, where 5 was
            // answered and 6 threw, only 6 remains.
            SalamatPrescriptionDic = SalamatPrescriptionDic.Where(c => !SalamatInsuranceDeletedItem.Any(del => del == c.Key))
                .ToDictionary(c => c.Key, c => c.Value);
        }

        /// <summary>
        /// Stores a new token in HIO_TokenId. If getToken fails, the token is cleared, so the next
        /// round requests one again.
        /// </summary>
        public void GetSalamatInsuranceToken()
        {
            try
            {
                AuthenticationService.AuthenticationService authService = new AuthenticationService.AuthenticationService();
                authService.Url = SalamatSetting.AuthenticationServiceAddress;
                // The assignment puts the token in SalamatSetting.TokenId first, and the same
                // value is what gets written to HIO_TokenId.
                GeneralSetting.InsertOrUpdate("HIO_TokenId", SalamatSetting.TokenId =
                    authService.getToken(SalamatSetting.TerminalId, true, SalamatSetting.UserId, SalamatSetting.Password));

                EventLog.WriteEntry(ServiceName, "Get Salamat Token ID Successed  : ", EventLogEntryType.Information, 1406);
                return;
            }
            catch (Exception ex)
            {
                GeneralSetting.InsertOrUpdate("HIO_TokenId", SalamatSetting.TokenId = string.Empty);
                EventLog.WriteEntry(ServiceName, "Get Salamat Token ID Error  : " + ex.Message, EventLogEntryType.Error, 1407);
                return;
            }
            finally
            {
                EventLog.WriteEntry(ServiceName, "authenticateService URL Address has no error",
                    EventLogEntryType.Information, 1408);
                // Runs after success and failure alike, so the request flag is cleared and the
                // next round asks again only when TokenId is empty.
                SetStopWaitingSalamatInsurance();
            }
        }

        /// <summary>
        /// Resets the token request flag and the waiting flag to "0"; a failure here is only
        /// logged.
        /// </summary>
        private void SetStopWaitingSalamatInsurance()
        {
            try
            {
                GeneralSetting.InsertOrUpdate("HIO_TokenRequest", "0");
                GeneralSetting.InsertOrUpdate("HIO_WaitingStatus", "0");
            }

            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Set Stop Waiting Salamat Insurance Error : " + ex.Message, EventLogEntryType.Error, 1409);
            }
        }
    }
}
