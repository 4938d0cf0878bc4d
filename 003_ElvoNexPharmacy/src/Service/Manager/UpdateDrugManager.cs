/*
 * Carries out one drug price update step requested through the UPD_UpdateDrugRequest setting.
 * CheckRequest turns that value into a Status and dispatches to refreshing the insurance
 * organization list, one organization's drug prices or its price descriptions. The price and
 * description steps take their organization code from UPD_InsuranceOrg, and all three steps get
 * their data from ElvoNexSyncService. Each step ends in SetStopWaiting, which resets the request
 * and waiting flags and removes UPD_InsuranceOrg, so a request runs once. Step errors are written
 * to the event log and swallowed.
 */
using ElvoNex.Pharmacy.Models;
using ElvoNex.Pharmacy.Service.Models;
using ElvoNex.Pharmacy.Service.ElvoNexSync;
using System;
using System.Diagnostics;
using System.Linq;
using InsuranceOrganizations = ElvoNex.Pharmacy.Service.Models.InsuranceOrganizations;
using DrugPriceDescriptions = ElvoNex.Pharmacy.Service.Models.DrugPriceDescriptions;
using DrugPrices = ElvoNex.Pharmacy.Service.Models.DrugPrices;

namespace ElvoNex.Pharmacy.Service.Manager
{
    public class UpdateDrugManager : BaseManager
    {
        private static UpdateDrugManager _current;
        public static UpdateDrugManager Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new UpdateDrugManager();
                }
                return _current;
            }
        }

        public void CheckRequest()
        {
            var settings = GeneralSetting.GetByParameter("UPD_");
            // Without UPD_ settings nothing happens; if UPD_UpdateDrugRequest itself is missing,
            // Single throws and, with no catch here, the exception leaves CheckRequest.
            if (settings.Count > 0)
            {
                // The number maps onto Status by position: 0 None, 1 OrgList, 2 UpdatePrice, 3
                // Description; for example "2" runs GetUpdateDrugPrices.
                var decision
                    = (Status)Convert.ToInt32(settings.Single(x => x.Parameter == "UPD_UpdateDrugRequest").Value);
                switch (decision)
                {
                    // None and unknown numbers leave the flags untouched, since only the three
                    // steps call SetStopWaiting.
                    case Status.None:
                        break;
                    case Status.OrgList:
                        GetOrgList();
                        break;
                    case Status.UpdatePrice:
                        GetUpdateDrugPrices();
                        break;
                    case Status.Description:
                        GetUpdatePriceDescriptions();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Member order fixes the numbers stored in UPD_UpdateDrugRequest, so reordering changes
        /// what stored values mean.
        /// </summary>
        public enum Status
        {
            None,
            OrgList,
            UpdatePrice,
            Description
        }

        private void GetOrgList()
        {
            try
            {
                // Any other support status skips the refresh, though finally still resets the
                // flags.
                if (ElvoNexManager.Current.CheckPharmacySupport() == ElvoNexManager.SupportStatus.Contain)
                {
                    var currentOrg = InsuranceOrganizations.Get();
                    var serviceOrg = ElvoNexSyncService
                        .GetOrganizationsList().Select(x => new InsuranceOrganizations
                        {
                            Id = x.Id,
                            Name = x.Name,
                            LastUpdate = x.LastUpdate,
                        }).ToList();

                    if (serviceOrg != null && serviceOrg.Count > 0)
                    {
                        // An organization counts as changed when its Id is known locally and its
                        // LastUpdateApplied differs from the service's LastUpdate.
                        var changedOrganizations = serviceOrg.Where(srv => currentOrg.Any(curr => curr.Id == srv.Id
                        && !DateTime.Equals(curr.LastUpdateApplied, srv.LastUpdate))).ToList();

                        // Ids not known locally are saved as new; local organizations missing from
                        // the service list are kept.
                        var newOrganizations = serviceOrg.Where(srv => !currentOrg.Any(curr => curr.Id == srv.Id)).ToList();

                        if (changedOrganizations.Count > 0)
                        {
                            InsuranceOrganizations.UpdateAll(changedOrganizations);
                        }
                        InsuranceOrganizations.Save(newOrganizations);
                    }
                    else if (serviceOrg == null || serviceOrg.Count == 0)
                    {
                        InsuranceOrganizations.Delete();
                    }
                }
            }

            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Get Organization List for Update Drug Prices Error : " + ex.Message,
                    EventLogEntryType.Error, 1201);
                return;
            }
            finally
            {
                SetStopWaiting();
            }
        }

        private void GetUpdatePriceDescriptions()
        {
            try
            {
                // First throws when UPD_InsuranceOrg is absent; the catch logs it and finally
                // still clears the flags.
                var orgCode = GeneralSetting.GetByParameter("UPD_InsuranceOrg").First().Value;

                if (!string.IsNullOrEmpty(orgCode))
                {
                    // Deletion happens before the fetch, so if the fetch returns null or throws,
                    // no descriptions remain.
                    DrugPriceDescriptions.Delete();

                    var serviceDesc = ElvoNexSyncService.GetDrugPriceDescriptions(Convert.ToInt32(orgCode));
                    if (serviceDesc != null)
                    {
                        var descriptions = serviceDesc.Select(desc => new DrugPriceDescriptions
                        {
                            Description = desc.Description,
                            Id = desc.Id,
                            InsuranceOrgCode = desc.InsuranceOrgCode
                        }).ToList();

                        DrugPriceDescriptions.Save(descriptions);

                    }
                }
            }

            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "GetUpdatePriceDescriptions : " + ex.Message, EventLogEntryType.Error, 1202);
                return;
            }
            finally
            {
                SetStopWaiting();
            }
        }

        private void GetUpdateDrugPrices()
        {
            try
            {
                var orgCode = GeneralSetting.GetByParameter("UPD_InsuranceOrg").First().Value;
                if (!string.IsNullOrEmpty(orgCode))
                {
                    var selected = InsuranceOrganizations.GetByCode(Convert.ToInt32(orgCode));
                    // Prices are refetched only when LastUpdate differs from LastUpdateApplied;
                    // equal dates mean this price list was already applied.
                    if (!DateTime.Equals(selected.LastUpdate, selected.LastUpdateApplied))
                    {
                        DrugPrices.DeleteOneOrgDrugPrices(Convert.ToInt32(orgCode));

                        // Enum.Parse takes the member name or its number from UPD_SelectedCode and
                        // throws on anything else, which is caught below.
                        var drugPrices = ElvoNexSyncService.GetDrugPrices(Convert.ToInt32(orgCode),
                            (SelectedDrugCode)Enum.Parse(typeof(SelectedDrugCode), GeneralSetting.GetByParameter("UPD_SelectedCode").First().Value));
                        if (drugPrices != null)
                        {
                            var prices = drugPrices.Select(price => new DrugPrices
                            {
                                Id = price.Id,
                                NationalCode = price.NationalCode,
                                DrugCode = price.DrugCode,
                                BrandCode = price.BrandCode,
                                OrgCode = price.OrgCode,
                                InsuranceOrgCode = price.InsuranceOrgCode,
                                Price = price.Price,
                                PatientPercent = price.PatientPercent,
                                GenericName = price.GenericName,
                                Condition = price.Condition,
                                Dosage = price.Dosage,
                                Form = price.Form
                            }).ToList();

                            DrugPrices.Save(prices);

                            // Marked applied only after saving, so a null result or an exception
                            // leaves the dates unequal and the next UpdatePrice request fetches
                            // again.
                            selected.LastUpdateApplied = selected.LastUpdate;
                            selected.Update();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "GetUpdateDrugPrices Error : " + ex.Message, EventLogEntryType.Error, 1203);
                return;
            }

            finally
            {
                SetStopWaiting();
            }
        }

        /// <summary>
        /// Setting UPD_UpdateDrugRequest back to "0" (None) is what stops CheckRequest from running
        /// the same step again.
        /// </summary>
        private void SetStopWaiting()
        {
            try
            {
                GeneralSetting.InsertOrUpdate("UPD_WaitingStatus", "0");
                GeneralSetting.InsertOrUpdate("UPD_UpdateDrugRequest", "0");
                // Removing the organization code means the next price or description request needs
                // a new one.
                new GeneralSetting { Parameter = "UPD_InsuranceOrg" }.Delete();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ServiceName, "Set Stop Waiting Error For Stop Waiting Update Drugs : " + ex.Message, EventLogEntryType.Error, 1204);
            }
        }
    }
}
