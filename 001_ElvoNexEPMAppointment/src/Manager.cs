/*
 * Static helpers that fill shared `PublicInfo` state and manage the database connection.
 * `GetAllIHIOTerminology` splits one "IHIO" terminology lookup into per-type lists and adds two
 * fixed lists. The `ConnectDefault` and `ConnectManager` overloads open connections from explicit
 * arguments or from the persisted `Properties.Settings`. `TestConnection` builds on
 * `ConnectDefault` and probes with a `Warehouse` query. `CheckValidNationalCode` and
 * `LoadDBSetting` validate input with user alerts and cache the stored setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElvoNex.EPM.Appointment.PubliClass;
using ElvoNex.Pharmacy.Models;
using System.Configuration;
using ElvoNex.Pharmacy.Models.Pyramid;
using ElvoNex.EPM.Appointment.Domain;
using Setting = ElvoNex.EPM.Appointment.Domain.Setting;

namespace ElvoNex.EPM.Appointment
{
    public class Manager
    {
        public static void GetAllIHIOTerminology()
        {
            var terminologies = MedicationTerminology.GetByTerminology("IHIO");
            // If the lookup returns null, every per-type list below becomes null rather than
            // empty, so callers of these `PublicInfo` lists must handle null.
            PublicInfo.Consumption = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIOConsumption).ToList();
            PublicInfo.ConsumptionInstruction = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIOConsumptionInstruction).ToList();
            PublicInfo.Drop = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIODropInEveryPeriod).ToList();
            PublicInfo.NumberOfPeriod = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIONumberOfPeriod).ToList();
            PublicInfo.Unit = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIOUnitInEveryPeriod).ToList();
            PublicInfo.Route = terminologies?.Where(x => x.Type == MedicationTerminology.TerminologyType.IHIORoute).ToList();
            // Built in code, not loaded from the database. Puff has four entries (codes 101–104)
            // and Turn has five (101–105), and each `Term` equals the count.
            PublicInfo.Puff = new List<MedicationTerminology>()
            {
                new MedicationTerminology(){ PersianMeaning = "1 پاف",Code="101",Term="1"},
                new MedicationTerminology(){ PersianMeaning = "2 پاف",Code="102",Term="2"},
                new MedicationTerminology(){ PersianMeaning = "3 پاف",Code="103",Term="3"},
                new MedicationTerminology(){ PersianMeaning = "4 پاف",Code="104",Term="4"},
            };
            PublicInfo.Turn = new List<MedicationTerminology>()
            {
                new MedicationTerminology(){ PersianMeaning = "1 مرتبه",Code="101",Term="1"},
                new MedicationTerminology(){ PersianMeaning = "2 مرتبه",Code="102",Term="2"},
                new MedicationTerminology(){ PersianMeaning = "3 مرتبه",Code="103",Term="3"},
                new MedicationTerminology(){ PersianMeaning = "4 مرتبه",Code="104",Term="4"},
                new MedicationTerminology(){ PersianMeaning = "5 مرتبه",Code="105",Term="5"},
            };
        }

        /// <summary>
        /// A null or empty database falls back to `DefaultDatabase`, so `ConnectDefault("srv", "")`
        /// connects to srv with the default database. A single-string call binds to the
        /// `ConnectDefault(string database)` overload instead, because C# prefers the candidate
        /// that needs no default argument.
        /// </summary>
        public static void ConnectDefault(string dataSource, string database = null)
        {
            Pharmacy.Models.Connection.Make(dataSource ,String.IsNullOrEmpty(database)?  Properties.Settings.Default.DefaultDatabase: database  );
        }
        public static void ConnectDefault()
        {
            Pharmacy.Models.Connection.Make(Properties.Settings.Default.ServerAddress,Properties.Settings.Default.DefaultDatabase);
        }
        public static void ConnectDefault(string database)
        {
            Pharmacy.Models.Connection.Make(Properties.Settings.Default.ServerAddress, database);
        }
        public static void ConnectManager()
        {
            // Rereads the persisted settings first, so a recently saved server address is used.
            // The overload taking an address skips this.
            Properties.Settings.Default.Reload();
            Pharmacy.Models.Connection.MakeManager(Properties.Settings.Default.ServerAddress);
        }
        public static void ConnectManager(string serverAddress)
        {
            Pharmacy.Models.Connection.MakeManager(serverAddress);
        }
        public static bool TestConnection()
        {
            try
            {
                // Returns false without connecting when either setting is empty. Otherwise
                // `ConnectDefault` stays in effect after the call.
                if(!string.IsNullOrEmpty(Properties.Settings.Default.ServerAddress) && 
                    !string.IsNullOrEmpty(Properties.Settings.Default.DefaultDatabase))
                {
                    ConnectDefault();
                    // Used only as a probe: any exception from connecting or querying is caught
                    // below and reported as false.
                    Warehouse.Get();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks run in order and only the first failure alerts. Null or empty, then fewer than 10
        /// characters, then the `Extensions` check, so a 9-digit code is rejected before that check
        /// runs.
        /// </summary>
        public static bool CheckValidNationalCode(string nationalCode)
        {
            if (string.IsNullOrEmpty(nationalCode))
            {
                Extensions.Alert("کد ملي بیمه شده وارد نشده است", AlertType.Error, AlertSize.Large);
                return false;
            }
            if (nationalCode.Length < 10)
            {
                Extensions.Alert("طول کد ملي نمي تواند کمتر از 10 رقم باشد", AlertType.Error, AlertSize.Large);
                return false;
            }
            if (!Extensions.CheckValidNationalCode(nationalCode))
            {
                Extensions.Alert("کد ملي وارد شده معتبر نمي باشد", AlertType.Error, AlertSize.Large);
                return false;
            }
            return true;
        }

        public static void LoadDBSetting()
        {
            var dbSetting = Setting.Load();
            
            // A null load leaves any earlier `PublicInfo.DBSetting` in place instead of clearing
            // it.
            if (dbSetting == null)
                return;
          
            PublicInfo.DBSetting = dbSetting;
        }
    }
}
